/*
 * Carries a financing report between processes as one object. It holds a flat list of Parcela
 * installment rows with their amounts, dates and foreign keys, plus lookup lists of Empresa,
 * Fornecedor, UnidadeDeNegocio, Moeda, AnoAgricola and Imovel entries, and ContaContabilDTO
 * objects in a dictionary keyed by int. Every type uses the same pattern: a private field and a
 * property whose setter returns early on an equal value, otherwise stores the value and raises
 * PropertyChanged through its own OnPropertyChanged. The nested types are WCF data contracts with
 * short explicit contract and member names. Parcela also holds display fields marked
 * IgnoreDataMember, which exist only in memory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The container itself has no DataContract attribute and its properties have no DataMember,
    /// unlike the nested types. How it is serialized therefore depends on the serializer's rules
    /// for unattributed types. Its collections are plain List and Dictionary instances, so changes
    /// inside them are not announced by this class.
    /// </summary>
    public class RelatorioDeFinanciamentosDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// One installment row. Peers match on the contract Name "DC275" and the empty Namespace,
        /// and on each member's explicit Name, so changing any of these breaks compatibility with
        /// endpoints still on the old contract. Renaming a C# property is harmless because the
        /// DataMember Name stays fixed.
        /// </summary>
        [DataContract(Name = "DC275", Namespace = "")]
        public class Parcela : INotifyPropertyChanged
        {
            /// <summary>
            /// The three DateTime fields hold what their setters produced through ToUtc. All other
            /// fields hold exactly what was assigned. DataMember sits on the properties, so
            /// deserialization also writes through the setters and these conversions apply to
            /// incoming data as well.
            /// </summary>
            private DateTime dataDaContratacao;
            private DateTime dataVencimento;
            private DateTime? dataPagamento;
            private int idContrato;
            private int idContaAPagar;
            private int idEmpresa;
            private int idFornecedor;
            private int? idUnidadeDeNegocio;
            private int idAnoAgricola;
            private int idMoeda;
            private int? idImovelRural;
            private string numeroDoContrato;
            private int? idSituacaoDoCambio;
            private string objeto;
            private string nomeDaCategoria;
            private string nomeDaTaxaReferencial;
            private string tipoDeRecurso;
            private string garantia;
            /// <summary>
            /// Amounts are decimal, so sums of these fields keep exact cents. No field here is
            /// derived from another; each is filled independently.
            /// </summary>
            private decimal valorTomado;
            private decimal valorTotalDoInvestimento;
            private decimal? taxaDeCambioInicial;
            private decimal? taxaEfetivaDeJuros;
            private string numeroParcela;
            private decimal valorPrincipal;
            private decimal valorDosJuros;
            private decimal valorOutrosAcrescimosEDescontos;
            private decimal valorTotalDaContaAPagar;
            private decimal valorPago;
            private decimal? valorPrincipalEmMoedaEstrangeira;
            private decimal? valorDosJurosEmMoedaEstrangeira;
            private int? idContaCredito;
            private string cnpjDoFornecedor;
            private string cpfDoFornecedor;
            private string nomeDoFornecedor;
            private string nomeDoAnoAgricola;
            private string nomeDaEmpresa;
            private string nomeDaUnidadeDeNegocio;
            private string nomeDaMoeda;
            private string matriculaDoImovel;
            private string nomeDoImovel;
            /// <summary>
            /// Object reference for the credit account. It is not serialized, unlike the
            /// idContaCredito key kept beside it.
            /// </summary>
            private ContaContabilDTO contaCredito;
            /// <summary>
            /// With EmitDefaultValue = false, an IdContrato of 0 is left out of the message. The
            /// receiver still reads 0 because that is the int default, so the round trip is
            /// unchanged. The same holds for every non-nullable int, decimal and DateTime member in
            /// this file.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdContrato
            {
                get
                {
                    return idContrato;
                }
                set
                {
                    // Compare, store, then notify is the order every setter here follows. For
                    // example, setting IdContrato to 7 twice raises PropertyChanged once, and a
                    // handler that reads the property during the event already sees the new value.
                    if (idContrato == value) return;
                    idContrato = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContrato)));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdContaAPagar
            {
                get
                {
                    return idContaAPagar;
                }
                set
                {
                    if (idContaAPagar == value) return;
                    idContaAPagar = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaAPagar)));
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get
                {
                    return idEmpresa;
                }
                set
                {
                    if (idEmpresa == value) return;
                    idEmpresa = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdFornecedor
            {
                get
                {
                    return idFornecedor;
                }
                set
                {
                    if (idFornecedor == value) return;
                    idFornecedor = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFornecedor)));
                }
            }

            /// <summary>
            /// The nullable == is lifted, so assigning null over null returns early. For
            /// serialization, null is the default and is omitted, while 0 is not the default of
            /// int? and is written. A row with IdUnidadeDeNegocio = 0 therefore arrives as 0, and
            /// one with null arrives as null.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio
            {
                get
                {
                    return idUnidadeDeNegocio;
                }
                set
                {
                    if (idUnidadeDeNegocio == value) return;
                    idUnidadeDeNegocio = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUnidadeDeNegocio)));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdAnoAgricola
            {
                get
                {
                    return idAnoAgricola;
                }
                set
                {
                    if (idAnoAgricola == value) return;
                    idAnoAgricola = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAnoAgricola)));
                }
            }

            /// <summary>
            /// IdMoeda is a plain int, so a row always has a value here. A value of 0 is simply not
            /// written and reads back as 0.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdMoeda
            {
                get
                {
                    return idMoeda;
                }
                set
                {
                    if (idMoeda == value) return;
                    idMoeda = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMoeda)));
                }
            }

            /// <summary>
            /// Nullable like IdUnidadeDeNegocio, so a row can carry no property id at all. In that
            /// case MatriculaDoImovel and NomeDoImovel have nothing to be matched against.
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdImovelRural
            {
                get
                {
                    return idImovelRural;
                }
                set
                {
                    if (idImovelRural == value) return;
                    idImovelRural = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdImovelRural)));
                }
            }

            /// <summary>
            /// Strings compare by value with ==, so assigning a different instance with the same
            /// characters raises no event. Null and "" are different values: switching between them
            /// raises the event, and only null is omitted from the message.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NumeroDoContrato
            {
                get
                {
                    return numeroDoContrato;
                }
                set
                {
                    if (numeroDoContrato == value) return;
                    numeroDoContrato = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoContrato)));
                }
            }

            /// <summary>
            /// Nullable int, treated like IdUnidadeDeNegocio: null is omitted and 0 is sent.
            /// </summary>
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdSituacaoDoCambio
            {
                get
                {
                    return idSituacaoDoCambio;
                }
                set
                {
                    if (idSituacaoDoCambio == value) return;
                    idSituacaoDoCambio = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSituacaoDoCambio)));
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public DateTime DataDaContratacao
            {
                get
                {
                    return dataDaContratacao;
                }
                set
                {
                    // DateTime == compares ticks only and ignores Kind. Assigning a Local 10:00
                    // when a 10:00 value is already stored returns early, with no conversion and
                    // no event. The check uses the incoming value before ToUtc, so a value that
                    // only becomes equal to the stored one after ToUtc still passes and raises the
                    // event.
                    if (dataDaContratacao == value) return;
                    // The value is converted by the ToUtc extension from Infra.TypeExtension
                    // before storage, and the getter returns that stored result unchanged. A
                    // DataDaContratacao left at DateTime.MinValue is the default and is not
                    // written to the message.
                    dataDaContratacao = value.ToUtc();
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDaContratacao)));
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string Objeto
            {
                get
                {
                    return objeto;
                }
                set
                {
                    if (objeto == value) return;
                    objeto = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Objeto)));
                }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string NomeDaCategoria
            {
                get
                {
                    return nomeDaCategoria;
                }
                set
                {
                    if (nomeDaCategoria == value) return;
                    nomeDaCategoria = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaCategoria)));
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string NomeDaTaxaReferencial
            {
                get
                {
                    return nomeDaTaxaReferencial;
                }
                set
                {
                    if (nomeDaTaxaReferencial == value) return;
                    nomeDaTaxaReferencial = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaTaxaReferencial)));
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string TipoDeRecurso
            {
                get
                {
                    return tipoDeRecurso;
                }
                set
                {
                    if (tipoDeRecurso == value) return;
                    tipoDeRecurso = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TipoDeRecurso)));
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string Garantia
            {
                get
                {
                    return garantia;
                }
                set
                {
                    if (garantia == value) return;
                    garantia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Garantia)));
                }
            }

            /// <summary>
            /// decimal == ignores scale: 1.0m == 1.00m. Assigning 1.00m over a stored 1.0m
            /// therefore returns early, and the stored value keeps its single decimal digit. That
            /// matters only if the value is later formatted without an explicit format.
            /// </summary>
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal ValorTomado
            {
                get
                {
                    return valorTomado;
                }
                set
                {
                    if (valorTomado == value) return;
                    valorTomado = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTomado)));
                }
            }

            /// <summary>
            /// Stored independently of ValorTomado. No setter checks any relation between the
            /// borrowed amount and the total investment.
            /// </summary>
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal ValorTotalDoInvestimento
            {
                get
                {
                    return valorTotalDoInvestimento;
                }
                set
                {
                    if (valorTotalDoInvestimento == value) return;
                    valorTotalDoInvestimento = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotalDoInvestimento)));
                }
            }

            /// <summary>
            /// For decimal?, null is the default and is omitted, while an explicit 0m is written. A
            /// receiver can therefore tell an absent initial exchange rate (null) from a zero rate
            /// (0).
            /// </summary>
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal? TaxaDeCambioInicial
            {
                get
                {
                    return taxaDeCambioInicial;
                }
                set
                {
                    if (taxaDeCambioInicial == value) return;
                    taxaDeCambioInicial = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TaxaDeCambioInicial)));
                }
            }

            /// <summary>
            /// Stored exactly as assigned. Nothing in this class computes ValorDosJuros or any
            /// other amount from this rate.
            /// </summary>
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal? TaxaEfetivaDeJuros
            {
                get
                {
                    return taxaEfetivaDeJuros;
                }
                set
                {
                    if (taxaEfetivaDeJuros == value) return;
                    taxaEfetivaDeJuros = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TaxaEfetivaDeJuros)));
                }
            }

            /// <summary>
            /// The installment number is text. Any ordering by this property is string ordering,
            /// where "10" sorts before "2" under ordinal comparison.
            /// </summary>
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string NumeroParcela
            {
                get
                {
                    return numeroParcela;
                }
                set
                {
                    if (numeroParcela == value) return;
                    numeroParcela = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroParcela)));
                }
            }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get
                {
                    return dataVencimento;
                }
                set
                {
                    if (dataVencimento == value) return;
                    // Same compare-before-convert order as DataDaContratacao. Because DataMember
                    // is on the property, a value read from a message is also passed through ToUtc
                    // here.
                    dataVencimento = value.ToUtc();
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataVencimento)));
                }
            }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public DateTime? DataPagamento
            {
                get
                {
                    return dataPagamento;
                }
                set
                {
                    // Lifted == treats two nulls as equal, so clearing an already empty
                    // DataPagamento raises nothing. Here ToUtc is called on the DateTime? itself,
                    // so it resolves to an extension that accepts a nullable date. A null
                    // DataPagamento is omitted from the message.
                    if (dataPagamento == value) return;
                    dataPagamento = value.ToUtc();
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataPagamento)));
                }
            }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public decimal ValorPrincipal
            {
                get
                {
                    return valorPrincipal;
                }
                set
                {
                    if (valorPrincipal == value) return;
                    valorPrincipal = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPrincipal)));
                }
            }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public decimal ValorDosJuros
            {
                get
                {
                    return valorDosJuros;
                }
                set
                {
                    if (valorDosJuros == value) return;
                    valorDosJuros = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDosJuros)));
                }
            }

            /// <summary>
            /// A negative amount is accepted. No setter in this class checks the sign or range of
            /// any amount.
            /// </summary>
            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public decimal ValorOutrosAcrescimosEDescontos
            {
                get
                {
                    return valorOutrosAcrescimosEDescontos;
                }
                set
                {
                    if (valorOutrosAcrescimosEDescontos == value) return;
                    valorOutrosAcrescimosEDescontos = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorOutrosAcrescimosEDescontos)));
                }
            }

            /// <summary>
            /// Stored as given, not recomputed from ValorPrincipal, ValorDosJuros and
            /// ValorOutrosAcrescimosEDescontos. Keeping the total consistent with its parts is up
            /// to whoever fills the row; no setter enforces it.
            /// </summary>
            [DataMember(Name = "a", EmitDefaultValue = false)]
            public decimal ValorTotalDaContaAPagar
            {
                get
                {
                    return valorTotalDaContaAPagar;
                }
                set
                {
                    if (valorTotalDaContaAPagar == value) return;
                    valorTotalDaContaAPagar = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotalDaContaAPagar)));
                }
            }

            /// <summary>
            /// Independent of DataPagamento. A row can carry a paid amount with a null payment
            /// date, or the reverse; nothing here couples them.
            /// </summary>
            [DataMember(Name = "b", EmitDefaultValue = false)]
            public decimal ValorPago
            {
                get
                {
                    return valorPago;
                }
                set
                {
                    if (valorPago == value) return;
                    valorPago = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPago)));
                }
            }

            /// <summary>
            /// Held separately from ValorPrincipal and TaxaDeCambioInicial; no conversion between
            /// local and foreign amounts happens here. Null is omitted and 0 is sent, as with the
            /// other nullable decimals.
            /// </summary>
            [DataMember(Name = "c", EmitDefaultValue = false)]
            public decimal? ValorPrincipalEmMoedaEstrangeira
            {
                get
                {
                    return valorPrincipalEmMoedaEstrangeira;
                }
                set
                {
                    if (valorPrincipalEmMoedaEstrangeira == value) return;
                    valorPrincipalEmMoedaEstrangeira = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPrincipalEmMoedaEstrangeira)));
                }
            }

            [DataMember(Name = "d", EmitDefaultValue = false)]
            public decimal? ValorDosJurosEmMoedaEstrangeira
            {
                get
                {
                    return valorDosJurosEmMoedaEstrangeira;
                }
                set
                {
                    if (valorDosJurosEmMoedaEstrangeira == value) return;
                    valorDosJurosEmMoedaEstrangeira = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDosJurosEmMoedaEstrangeira)));
                }
            }

            /// <summary>
            /// This serialized key is the only link to the credit account that crosses the wire.
            /// The ContaCredito object reference below is ignored by the serializer.
            /// </summary>
            [DataMember(Name = "e", EmitDefaultValue = false)]
            public int? IdContaCredito
            {
                get
                {
                    return idContaCredito;
                }
                set
                {
                    if (idContaCredito == value) return;
                    idContaCredito = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaCredito)));
                }
            }

            /// <summary>
            /// Propriedade que indica o CNPJ do fornecedor na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string CnpjDoFornecedor
            {
                // IgnoreDataMember keeps this and the following display properties out of the
                // message. After deserialization they hold null until the receiving side assigns
                // them. The Fornecedores list on the outer DTO carries Cnpj, Cpf and Nome under
                // its own contract, and its entries can be matched through IdFornecedor.
                get
                {
                    return cnpjDoFornecedor;
                }
                set
                {
                    if (cnpjDoFornecedor == value) return;
                    cnpjDoFornecedor = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CnpjDoFornecedor)));
                }
            }

            /// <summary>
            /// Propriedade que indica o CPF do fornecedor na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string CpfDoFornecedor
            {
                get
                {
                    return cpfDoFornecedor;
                }
                set
                {
                    if (cpfDoFornecedor == value) return;
                    cpfDoFornecedor = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CpfDoFornecedor)));
                }
            }

            /// <summary>
            /// Propriedade que indica o nome do fornecedor na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoFornecedor
            {
                get
                {
                    return nomeDoFornecedor;
                }
                set
                {
                    if (nomeDoFornecedor == value) return;
                    nomeDoFornecedor = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoFornecedor)));
                }
            }

            /// <summary>
            /// Propriedade que indica o ano agrícola na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoAnoAgricola
            {
                // The name itself is not sent; the serialized AnoAgricola entries on the outer DTO
                // carry Id and Nome, which can be matched through IdAnoAgricola.
                get
                {
                    return nomeDoAnoAgricola;
                }
                set
                {
                    if (nomeDoAnoAgricola == value) return;
                    nomeDoAnoAgricola = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoAnoAgricola)));
                }
            }

            /// <summary>
            /// Propriedade que indica o nome da empresa na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresa
            {
                get
                {
                    return nomeDaEmpresa;
                }
                set
                {
                    if (nomeDaEmpresa == value) return;
                    nomeDaEmpresa = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaEmpresa)));
                }
            }

            /// <summary>
            /// Propriedade que indica o nome da unidade de negócio na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaUnidadeDeNegocio
            {
                get
                {
                    return nomeDaUnidadeDeNegocio;
                }
                set
                {
                    if (nomeDaUnidadeDeNegocio == value) return;
                    nomeDaUnidadeDeNegocio = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaUnidadeDeNegocio)));
                }
            }

            /// <summary>
            /// Propriedade que indica o nome da moeda na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaMoeda
            {
                get
                {
                    return nomeDaMoeda;
                }
                set
                {
                    if (nomeDaMoeda == value) return;
                    nomeDaMoeda = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaMoeda)));
                }
            }

            /// <summary>
            /// Propriedade que indica a matrícula do imóvel relacionado a conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string MatriculaDoImovel
            {
                // MatriculaDoImovel and NomeDoImovel mirror the Matricula and Nome members of
                // Imovel. They are reachable only when IdImovelRural is not null.
                get
                {
                    return matriculaDoImovel;
                }
                set
                {
                    if (matriculaDoImovel == value) return;
                    matriculaDoImovel = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MatriculaDoImovel)));
                }
            }

            /// <summary>
            /// Propriedade que indica o nome do imóvel relacionado a conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoImovel
            {
                get
                {
                    return nomeDoImovel;
                }
                set
                {
                    if (nomeDoImovel == value) return;
                    nomeDoImovel = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoImovel)));
                }
            }

            /// <summary>
            /// Propriedade que indica a conta contabil de crédito configurada na conta a pagar.
            /// </summary>
            [IgnoreDataMember]
            public ContaContabilDTO ContaCredito
            {
                get
                {
                    return contaCredito;
                }
                set
                {
                    // ContaContabilDTO defines no == operator, so this compares references. A
                    // different object with identical Id and Nome still counts as a change and
                    // raises the event. The outer ContasContabeis dictionary is keyed by int, so a
                    // receiver can look up the object for IdContaCredito there.
                    if (contaCredito == value) return;
                    contaCredito = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContaCredito)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            /// <summary>
            /// The body is empty, so a new Parcela starts with every field at its default.
            /// DataContractSerializer does not run constructors when it creates objects from a
            /// message, so initialization added here would not reach deserialized rows.
            /// </summary>
            public Parcela()
            { }
            #endregion

            /// <summary>
            /// The field: target puts NonSerialized on the compiler-generated delegate field behind
            /// the event. Formatters that serialize fields and honor that attribute then skip the
            /// subscriber list instead of trying to serialize it. The DataContract serializer
            /// ignores the event anyway because it has no DataMember.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The delegate is copied to a local before the null check, so an unsubscribe from
            /// another thread between the check and the call cannot cause a null invocation.
            /// Handlers run synchronously inside the setter. An exception thrown by a handler
            /// propagates out of the setter after the field has already changed.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// All eight collections start null and no constructor creates them. A fresh
        /// RelatorioDeFinanciamentosDTO returns null from every collection property until one is
        /// assigned, so readers must allow for null.
        /// </summary>
        private List<Parcela> parcelas;
        private List<Empresa> empresas;
        private List<Fornecedor> fornecedores;
        private List<UnidadeDeNegocio> unidadesDeNegocios;
        private List<Moeda> moedas;
        private List<AnoAgricola> anosAgricolas;
        private List<Imovel> imoveis;
        private Dictionary<int, ContaContabilDTO> contasContabeis;

        /// <summary>
        /// Lookup entry holding only Id and Nome. Id 0 and a null Nome are omitted from the message
        /// and read back as 0 and null.
        /// </summary>
        [DataContract(Name = "DC275a", Namespace = "")]
        public class Empresa : INotifyPropertyChanged
        {
            private int id;
            private string nome;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public Empresa()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Supplier lookup entry. Cnpj and Cpf are both optional strings, and nothing here requires
        /// one of them or forbids both being set.
        /// </summary>
        [DataContract(Name = "DC275b", Namespace = "")]
        public class Fornecedor : INotifyPropertyChanged
        {
            private int id;
            private string nome;
            private string cnpj;
            private string cpf;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Cnpj
            {
                get
                {
                    return cnpj;
                }
                set
                {
                    if (cnpj == value) return;
                    cnpj = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cnpj)));
                }
            }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cpf
            {
                get
                {
                    return cpf;
                }
                set
                {
                    if (cpf == value) return;
                    cpf = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cpf)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public Fornecedor()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Business unit lookup entry with Id and Nome. Parcela refers to it through the nullable
        /// IdUnidadeDeNegocio, so some rows may match no entry.
        /// </summary>
        [DataContract(Name = "DC275c", Namespace = "")]
        public class UnidadeDeNegocio : INotifyPropertyChanged
        {
            private int id;
            private string nome;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public UnidadeDeNegocio()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Currency lookup entry with Id and Nome, matched from Parcela through its non-nullable
        /// IdMoeda.
        /// </summary>
        [DataContract(Name = "DC275d", Namespace = "")]
        public class Moeda : INotifyPropertyChanged
        {
            private int id;
            private string nome;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public Moeda()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Agricultural year lookup entry. Its Nome is held as text, so a year label is whatever
        /// string the filler provides.
        /// </summary>
        [DataContract(Name = "DC275e", Namespace = "")]
        public class AnoAgricola : INotifyPropertyChanged
        {
            private int id;
            private string nome;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public AnoAgricola()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Property lookup entry. Its member C is Nome and B is Matricula, so the letters follow
        /// declaration order here, not alphabetical order of the C# names.
        /// </summary>
        [DataContract(Name = "DC275f", Namespace = "")]
        public class Imovel : INotifyPropertyChanged
        {
            private int id;
            private string matricula;
            private string nome;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Matricula
            {
                get
                {
                    return matricula;
                }
                set
                {
                    if (matricula == value) return;
                    matricula = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Matricula)));
                }
            }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public Imovel()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Ledger account with Id, nullable CodigoReduzido, Classificacao and Nome. Parcela points
        /// to it both through the serialized IdContaCredito and through the unserialized
        /// ContaCredito reference. The outer DTO indexes these objects by int in ContasContabeis.
        /// </summary>
        [DataContract(Name = "DC275b", Namespace = "")]
        public class ContaContabilDTO : INotifyPropertyChanged
        {
            private int id;
            private int? codigoReduzido;
            private string classificacao;
            private string nome;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value) return;
                    id = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }

            /// <summary>
            /// Nullable like the other optional ids: null is omitted and 0 is sent, so an account
            /// with reduced code 0 keeps that code across the wire.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? CodigoReduzido
            {
                get
                {
                    return codigoReduzido;
                }
                set
                {
                    if (codigoReduzido == value) return;
                    codigoReduzido = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoReduzido)));
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Classificacao
            {
                get
                {
                    return classificacao;
                }
                set
                {
                    if (classificacao == value) return;
                    classificacao = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Classificacao)));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (nome == value) return;
                    nome = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            #region criado explicitamente para comptar com o WCF
            public ContaContabilDTO()
            { }
            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, eventArgs);
            }
        }

        public List<Parcela> Parcelas
        {
            get
            {
                return parcelas;
            }
            set
            {
                // The static object.Equals returns true for the same reference or two nulls.
                // List<T> does not override Equals, so a new list with identical rows still counts
                // as a change. Adding or removing rows in the current list raises nothing here;
                // replacing the list is the only way this property announces new contents.
                if (Equals(parcelas, value)) return;
                parcelas = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Parcelas)));
            }
        }

        public List<Empresa> Empresas
        {
            get
            {
                return empresas;
            }
            set
            {
                if (Equals(empresas, value)) return;
                empresas = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Empresas)));
            }
        }

        public List<Fornecedor> Fornecedores
        {
            get
            {
                return fornecedores;
            }
            set
            {
                if (Equals(fornecedores, value)) return;
                fornecedores = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Fornecedores)));
            }
        }

        public List<UnidadeDeNegocio> UnidadesDeNegocios
        {
            get
            {
                return unidadesDeNegocios;
            }
            set
            {
                if (Equals(unidadesDeNegocios, value)) return;
                unidadesDeNegocios = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UnidadesDeNegocios)));
            }
        }

        public List<Moeda> Moedas
        {
            get
            {
                return moedas;
            }
            set
            {
                if (Equals(moedas, value)) return;
                moedas = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Moedas)));
            }
        }

        public List<AnoAgricola> AnosAgricolas
        {
            get
            {
                return anosAgricolas;
            }
            set
            {
                if (Equals(anosAgricolas, value)) return;
                anosAgricolas = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AnosAgricolas)));
            }
        }

        public List<Imovel> Imoveis
        {
            get
            {
                return imoveis;
            }
            set
            {
                if (Equals(imoveis, value)) return;
                imoveis = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Imoveis)));
            }
        }

        /// <summary>
        /// A dictionary keyed by int cannot hold duplicate keys. Nothing here checks that a key
        /// equals the Id of the ContaContabilDTO stored under it, so lookups by IdContaCredito
        /// depend on the filler using Id as the key.
        /// </summary>
        public Dictionary<int, ContaContabilDTO> ContasContabeis
        {
            get
            {
                return contasContabeis;
            }
            set
            {
                if (Equals(contasContabeis, value)) return;
                contasContabeis = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContasContabeis)));
            }
        }


        #region criado explicitamente para comptar com o WCF
        /// <summary>
        /// The body is empty, so all collections stay null; see the field declarations above.
        /// </summary>
        public RelatorioDeFinanciamentosDTO() 
        { }
        #endregion

        /// <summary>
        /// Subscribers to the outer object hear only about whole-collection replacement. Property
        /// changes on individual Parcela rows or lookup entries are raised by those objects' own
        /// events and do not bubble up to this one.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same local-copy pattern as in the nested types. It is protected, so a derived class can
        /// raise the event for other property names through it.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

    }
}
