/*
 * Holds a serializable accounts-payable entry with its installments, each of which may carry one
 * forecast record. Every settable property follows one pattern: compare the incoming value with
 * the backing field, return early when they are equal, and otherwise store it and raise
 * PropertyChanged with the property's name, so bound views refresh only on real changes. Date
 * setters pass the value through the ToUtc extension before storing it. The entry holds a list of
 * ParcelaDTO, and each ParcelaDTO holds a PrevisaoDTO. Each of the three types raises its own
 * events, so a listener on the entry hears nothing about edits inside its installments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataTransfer.DTO;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract name and the short DataMember names below are what appear on the wire. Renaming
    /// a C# property does not affect serialization, but changing any Name string breaks exchange
    /// with peers that still use the old one. Members of this outer type leave EmitDefaultValue at
    /// its default of true, so zeros, nulls and default dates are all written out.
    /// </summary>
    [DataContract(Name = "DC030")]
    public class LancamentoDeContasAPagarDTO : INotifyPropertyChanged
    {
        private DateTime dataEmissao;

        [DataMember(Name = "A")]
        public DateTime DataEmissao
        {
            get { return dataEmissao; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A value whose ticks match
                // the stored one therefore returns here without conversion or notification,
                // whatever its Kind.
                if (DateTime.Equals(dataEmissao, value)) return;

                // The field receives the result of the ToUtc extension, not the raw input, so
                // reading DataEmissao back may not give exactly what was assigned. The event fires
                // after the field is updated, so handlers read the new value.
                dataEmissao = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataEmissao)));
            }
        }

        private string origem;

        [DataMember(Name = "B")]
        public string Origem
        {
            get { return origem; }
            set
            {
                // Ordinal comparison treats strings as equal only when they match character for
                // character, so a change of letter case counts as a change and raises the event.
                // Null equals null, while null and an empty string differ.
                if (String.Equals(origem, value, StringComparison.Ordinal)) return;

                origem = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Origem)));
            }
        }

        private int idAnoAgricola;

        [DataMember(Name = "C")]
        public int IdAnoAgricola
        {
            get { return idAnoAgricola; }
            set
            {
                // Integer identifiers have no range check: zero, negative values and any other int
                // are stored as given.
                if (idAnoAgricola == value) return;

                idAnoAgricola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAnoAgricola)));
            }
        }

        private int idEmpresa;

        [DataMember(Name = "D")]
        public int IdEmpresa
        {
            get { return idEmpresa; }
            set
            {
                if (idEmpresa == value) return;

                idEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
            }
        }

        private int idFornecedor;

        [DataMember(Name = "E")]
        public int IdFornecedor
        {
            get { return idFornecedor; }
            set
            {
                if (idFornecedor == value) return;

                idFornecedor = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFornecedor)));
            }
        }

        private int? idUnidadeDeNegocio;

        [DataMember(Name = "F")]
        public int? IdUnidadeDeNegocio
        {
            get { return idUnidadeDeNegocio; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus any number as
                // different. Clearing the value from 5 to null raises the event; setting null
                // again does not.
                if (Nullable.Equals(idUnidadeDeNegocio, value)) return;

                idUnidadeDeNegocio = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUnidadeDeNegocio)));
            }
        }

        private decimal valorTotal;

        [DataMember(Name = "G")]
        public decimal ValorTotal
        {
            get { return valorTotal; }

            set
            {
                // Decimal equality ignores scale. With 1.0 stored, assigning 1.00 returns here, so
                // no event fires and the field keeps the scale of 1.0.
                if (decimal.Equals(valorTotal, value)) return;

                valorTotal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotal)));
            }
        }

        private string nomeDaEmpresa;

        [DataMember(Name = "H")]
        public string NomeDaEmpresa
        {
            get { return nomeDaEmpresa; }
            set
            {
                if (String.Equals(nomeDaEmpresa, value, StringComparison.Ordinal)) return;

                nomeDaEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaEmpresa)));
            }
        }

        private string nomeDoFornecedor;

        [DataMember(Name = "I")]
        public string NomeDoFornecedor
        {
            get { return nomeDoFornecedor; }
            set
            {
                if (String.Equals(nomeDoFornecedor, value, StringComparison.Ordinal)) return;

                nomeDoFornecedor = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoFornecedor)));
            }
        }

        private string nomeDaUnidadeDeNegocio;

        [DataMember(Name = "J")]
        public string NomeDaUnidadeDeNegocio
        {
            get { return nomeDaUnidadeDeNegocio; }
            set
            {
                if (String.Equals(nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal)) return;

                nomeDaUnidadeDeNegocio = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaUnidadeDeNegocio)));
            }
        }

        private string numeroDocumento;

        [DataMember(Name = "K")]
        public string NumeroDocumento
        {
            get { return numeroDocumento; }
            set
            {
                if (String.Equals(numeroDocumento, value, StringComparison.Ordinal)) return;

                numeroDocumento = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDocumento)));
            }
        }

        private string numeroDoPedido;

        /// <summary>
        /// K1 is a DataMember name of its own and must stay distinct from every other Name in this
        /// contract, since DataContractSerializer rejects a type with duplicate member names.
        /// </summary>
        [DataMember(Name = "K1")]
        public string NumeroDoPedido
        {
            get { return numeroDoPedido; }
            set
            {
                if (String.Equals(numeroDoPedido, value, StringComparison.Ordinal)) return;

                numeroDoPedido = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoPedido)));
            }
        }

        /// <summary>
        /// NumeroDeParcelas is set independently of the Parcelas list; nothing here ties the two
        /// together.
        /// </summary>
        private int numeroDeParcelas;

        [DataMember(Name = "L")]
        public int NumeroDeParcelas
        {
            get { return numeroDeParcelas; }
            set
            {
                if (numeroDeParcelas == value) return;

                numeroDeParcelas = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDeParcelas)));
            }
        }

        private string observacoes;

        [DataMember(Name = "M")]
        public string Observacoes
        {
            get { return observacoes; }
            set
            {
                if (String.Equals(observacoes, value, StringComparison.Ordinal)) return;

                observacoes = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Observacoes)));
            }
        }

        /// <summary>
        /// The debit and credit interest-provision accounts each appear as three separate members
        /// (id, code and name). These are set independently, and no setter keeps them in step with
        /// one another.
        /// </summary>
        private int idContaDeDebitoDaProvisaoDeJuros;

        [DataMember(Name = "N")]
        public int IdContaDeDebitoDaProvisaoDeJuros
        {
            get { return idContaDeDebitoDaProvisaoDeJuros; }
            set
            {
                if (idContaDeDebitoDaProvisaoDeJuros == value) return;

                idContaDeDebitoDaProvisaoDeJuros = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaDeDebitoDaProvisaoDeJuros)));
            }
        }

        private int idContaDeCreditoDaProvisaoDeJuros;

        [DataMember(Name = "O")]
        public int IdContaDeCreditoDaProvisaoDeJuros
        {
            get { return idContaDeCreditoDaProvisaoDeJuros; }
            set
            {
                if (idContaDeCreditoDaProvisaoDeJuros == value) return;

                idContaDeCreditoDaProvisaoDeJuros = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaDeCreditoDaProvisaoDeJuros)));
            }
        }

        private int codigoDaContaDeDebitoDaProvisaoDeJuros;

        [DataMember(Name = "P")]
        public int CodigoDaContaDeDebitoDaProvisaoDeJuros
        {
            get { return codigoDaContaDeDebitoDaProvisaoDeJuros; }
            set
            {
                if (codigoDaContaDeDebitoDaProvisaoDeJuros == value) return;

                codigoDaContaDeDebitoDaProvisaoDeJuros = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDaContaDeDebitoDaProvisaoDeJuros)));
            }
        }

        private int codigoDaContaDeCreditoDaProvisaoDeJuros;

        [DataMember(Name = "Q")]
        public int CodigoDaContaDeCreditoDaProvisaoDeJuros
        {
            get { return codigoDaContaDeCreditoDaProvisaoDeJuros; }
            set
            {
                if (codigoDaContaDeCreditoDaProvisaoDeJuros == value) return;

                codigoDaContaDeCreditoDaProvisaoDeJuros = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDaContaDeCreditoDaProvisaoDeJuros)));
            }
        }

        private string nomeDaContaDeDebitoDaProvisaoDeJuros;

        [DataMember(Name = "R")]
        public string NomeDaContaDeDebitoDaProvisaoDeJuros
        {
            get { return nomeDaContaDeDebitoDaProvisaoDeJuros; }
            set
            {
                // This setter uses the string == operator, which is also ordinal and handles null,
                // so it behaves the same as the String.Equals calls in the other string setters.
                if (nomeDaContaDeDebitoDaProvisaoDeJuros == value) return;

                nomeDaContaDeDebitoDaProvisaoDeJuros = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaContaDeDebitoDaProvisaoDeJuros)));
            }
        }

        private string nomeDaContaDeCreditoDaProvisaoDeJuros;

        [DataMember(Name = "S")]
        public string NomeDaContaDeCreditoDaProvisaoDeJuros
        {
            get { return nomeDaContaDeCreditoDaProvisaoDeJuros; }
            set
            {
                if (String.Equals(nomeDaContaDeCreditoDaProvisaoDeJuros, value, StringComparison.Ordinal)) return;

                nomeDaContaDeCreditoDaProvisaoDeJuros = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaContaDeCreditoDaProvisaoDeJuros)));
            }
        }

        private int idMoeda;

        [DataMember(Name = "T")]
        public int IdMoeda
        {
            get { return idMoeda; }
            set
            {
                if (idMoeda == value) return;

                idMoeda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMoeda)));
            }
        }

        private string nomeDaMoeda;

        [DataMember(Name = "U")]
        public string NomeDaMoeda
        {
            get { return nomeDaMoeda; }
            set
            {
                if (String.Equals(nomeDaMoeda, value, StringComparison.Ordinal)) return;

                nomeDaMoeda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaMoeda)));
            }
        }

        private string simboloDaMoeda;

        [DataMember(Name = "V")]
        public string SimboloDaMoeda
        {
            get { return simboloDaMoeda; }
            set
            {
                if (String.Equals(simboloDaMoeda, value, StringComparison.Ordinal)) return;

                simboloDaMoeda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SimboloDaMoeda)));
            }
        }

        /// <summary>
        /// Unlike ValorTotal, this amount is nullable, so an entry with no foreign-currency amount
        /// can hold null rather than zero.
        /// </summary>
        private decimal? valorEmMoedaEstrangeira;

        [DataMember(Name = "W")]
        public decimal? ValorEmMoedaEstrangeira
        {
            get { return valorEmMoedaEstrangeira; }
            set
            {
                if (Nullable.Equals(valorEmMoedaEstrangeira, value)) return;

                valorEmMoedaEstrangeira = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorEmMoedaEstrangeira)));
            }
        }

        private string formaDeCobranca;

        [DataMember(Name = "X")]
        public string FormaDeCobranca
        {

            get { return formaDeCobranca; }
            set
            {
                if (String.Equals(formaDeCobranca, value, StringComparison.Ordinal)) return;

                formaDeCobranca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormaDeCobranca)));
            }
        }

        private string tag1;

        [DataMember(Name = "Y")]
        public string Tag1
        {
            get { return tag1; }
            set
            {
                if (String.Equals(tag1, value, StringComparison.Ordinal)) return;

                tag1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tag1)));
            }
        }

        private string tag2;

        [DataMember(Name = "Z")]
        public string Tag2
        {
            get { return tag2; }
            set
            {
                if (String.Equals(tag2, value, StringComparison.Ordinal)) return;

                tag2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tag2)));
            }
        }

        private List<ParcelaDTO> parcelas;

        [DataMember(Name = "a")]
        public List<ParcelaDTO> Parcelas
        {
            get { return parcelas; }
            set
            {
                // List<T> does not override Equals, so this is a reference comparison. Assigning a
                // new list with the same items still raises the event, while adding or removing
                // items in the current list raises nothing.
                if (Object.Equals(parcelas, value)) return;

                parcelas = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Parcelas)));
            }
        }

        private DocumentoEmMoedaEstrangeiraDTO documentoEmMoedaEstrangeira;
        [DataMember(Name = "b")]
        public DocumentoEmMoedaEstrangeiraDTO DocumentoEmMoedaEstrangeira
        {
            get { return documentoEmMoedaEstrangeira; }
            set
            {
                // Whether two DocumentoEmMoedaEstrangeiraDTO instances count as equal depends on
                // that type's Equals; the setter notifies only when Object.Equals reports a
                // difference.
                if (Object.Equals(documentoEmMoedaEstrangeira, value)) return;

                documentoEmMoedaEstrangeira = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DocumentoEmMoedaEstrangeira)));
            }
        }

        /// <summary>
        /// The field: target applies NonSerialized to the delegate field generated for the event,
        /// which keeps subscribers out of serializers that honor that attribute.
        /// DataContractSerializer skips the field anyway because it has no DataMember.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
       
        /// <summary>
        /// Because this type is nested, outside code names it
        /// LancamentoDeContasAPagarDTO.ParcelaDTO. Every member here sets EmitDefaultValue to
        /// false, so zero numbers, null strings and references, and default dates are left out of
        /// the serialized output and come back as defaults when read.
        /// </summary>
        [DataContract(Name = "DC030a")]
        public class ParcelaDTO : INotifyPropertyChanged
        {
            private int numero;

            /// <summary>
            /// An installment numbered 0 is not written at all; a reader gets 0 only because int
            /// defaults to 0, so 0 and absent look the same.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Numero
            {
                get { return numero; }
                set
                {
                    if (numero == value) return;

                    numero = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numero)));
                }
            }

            private DateTime dataVencimento;

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                set
                {
                    if (DateTime.Equals(dataVencimento, value)) return;

                    // As with DataEmissao in the outer type, the stored due date is the ToUtc
                    // result.
                    dataVencimento = value.ToUtc();
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataVencimento)));
                }
            }

            private decimal valorPrincipal;
            
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal ValorPrincipal
            {
                get { return valorPrincipal; }
                set
                {
                    if (decimal.Equals(valorPrincipal, value)) return;

                    valorPrincipal = value;
                    // Valor is derived from this field, so its change is announced as well, before
                    // ValorPrincipal's own. A listener reading Valor in either handler already
                    // sees the new sum, because the field was set first.
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Valor)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPrincipal)));
                }
            }

            private decimal valorDosJurosProvisionados;

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal ValorDosJurosProvisionados
            {
                get { return valorDosJurosProvisionados; }
                set
                {
                    if (decimal.Equals(valorDosJurosProvisionados, value)) return;

                    valorDosJurosProvisionados = value;
                    // As in ValorPrincipal, Valor is announced together with the interest amount
                    // because the sum changes with it.
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Valor)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDosJurosProvisionados)));
                }
            }

            /// <summary>
            /// Valor is computed and has no DataMember, so it is never serialized and is rebuilt on
            /// each read from the two parts. For example, ValorPrincipal 100.00 plus
            /// ValorDosJurosProvisionados 5.50 gives 105.50.
            /// </summary>
            public decimal Valor
            {
                get { return ValorPrincipal + ValorDosJurosProvisionados; }
            }

            private string codigoDeBarras;

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string CodigoDeBarras
            {
                get { return codigoDeBarras; }
                set
                {
                    if (String.Equals(codigoDeBarras, value, StringComparison.Ordinal)) return;

                    codigoDeBarras = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDeBarras)));
                }
            }

            private PrevisaoDTO previsao;

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public PrevisaoDTO Previsao
            {
                get { return previsao; }
                set
                {
                    // PrevisaoDTO does not override Equals, so this compares references. Changing
                    // fields on the current forecast raises events only on that PrevisaoDTO, not
                    // here on the installment.
                    if (Object.Equals(previsao, value)) return;

                    previsao = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Previsao)));
                }
            }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }
        }
        /// <summary>
        /// This forecast record keeps its own ValorPrincipal and DataVencimento, and no code here
        /// keeps them in step with the owning ParcelaDTO's values.
        /// </summary>
        [DataContract(Name = "DC030b")]
        public class PrevisaoDTO : INotifyPropertyChanged
        {
            private int id;

            /// <summary>
            /// With EmitDefaultValue false, an Id of 0 is not written, so a reader cannot tell 0
            /// apart from an absent Id.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get { return id; }
                set
                {
                    if (id == value) return;

                    id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }

            private string formaDeBaixa;

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string FormaDeBaixa
            {
                get { return formaDeBaixa; }
                set
                {
                    if (String.Equals(formaDeBaixa, value, StringComparison.Ordinal)) return;

                    formaDeBaixa = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormaDeBaixa)));
                }
            }

            private decimal valorPrincipal;

            /// <summary>
            /// A principal of zero is omitted from the output and reads back as zero through the
            /// decimal default.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal ValorPrincipal
            {
                get { return valorPrincipal; }
                set
                {
                    if (decimal.Equals(valorPrincipal, value)) return;

                    valorPrincipal = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPrincipal)));
                }
            }

            private DateTime dataVencimento;

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                set
                {
                    if (DateTime.Equals(dataVencimento, value)) return;

                    // As with the other dates, the ToUtc result is what gets stored and later
                    // serialized.
                    dataVencimento = value.ToUtc();
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataVencimento)));
                }
            }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// This raiser uses the same snapshot-then-invoke pattern as the outer type. Each of
            /// the three classes has its own event and raiser, so a subscription on one hears
            /// nothing from the others.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }
        }
    }
}
