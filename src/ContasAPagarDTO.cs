/*
 * Carries a list of accounts-payable items together with lookup dictionaries for the suppliers,
 * companies, crop years, business units, currencies, types, accounting forms, collection forms,
 * tags and banks those items refer to. Item holds ids, dates, amounts and hash codes under short
 * DataContract member names, plus display text marked IgnoreDataMember and totals computed from
 * the amounts. Normaliza walks Itens and rebuilds each of those dictionaries from the text already
 * set on the items; for the text-only lookups it first writes GetHashCode values into the items'
 * Hash fields. Denormaliza goes the other way and writes dictionary text back onto each item by id
 * or hash, reading ContasContabeis as well, which Normaliza does not build. The text properties
 * are therefore empty after deserialization until Denormaliza runs, and Denormaliza needs Itens
 * and the dictionaries it reads to be non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
	/// <summary>
	/// Each normaliza helper assigns a new dictionary to its property rather than merging into the
	/// old one, so a call to Normaliza drops any entries that were there before.
	/// </summary>
	public class ContasAPagarDTO
	{
        #region classe interna
        /// <summary>
        /// Every DataMember here uses a short name and sets EmitDefaultValue to false, so zero,
        /// false and null values are left out of the serialized form and come back as defaults.
        /// AddINotifyPropertyChangedInterface lets the PropertyChanged weaver raise change
        /// notifications from the property setters.
        /// </summary>
        [DataContract(Name = "DC139", Namespace = "")]
        [AddINotifyPropertyChangedInterface]
        public class Item
        {
            /// <summary>
            /// Backing fields for the date properties, whose setters pass each assigned value
            /// through ToUtc before storing it; reading a property returns that stored result, not
            /// the value as it was given.
            /// </summary>
            private DateTime dataVencimento;
            private DateTime dataFluxoDeCaixa;
            private DateTime? dataEmissao;
            private DateTime? dataDoUltimoPagamento;
            private DateTime? dataDeEmissaoDaNF;
            /// <summary>
            /// Cache for RaizDoCnpjDoFornecedor. It has no DataMember, so it is not serialized, and
            /// Copia does not copy it. Once it is set, it is returned even if CnpjCpfDoFornecedor
            /// changes later.
            /// </summary>
            private string raizDoCnpjDoFornecedor;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdFornecedor { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdMoeda { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                set { dataVencimento = value.ToUtc(); }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public DateTime DataFluxoDeCaixa
            {
                get { return dataFluxoDeCaixa; }
                set { dataFluxoDeCaixa = value.ToUtc(); }
            }

            /// <summary>
            /// Nullable dates use the DateTime? form of ToUtc; with EmitDefaultValue false, a null
            /// date is left out of the payload entirely.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public DateTime? DataEmissao
            {
                get { return dataEmissao; }
                set { dataEmissao = value.ToUtc(); }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public DateTime? DataDoUltimoPagamento
            {
                get { return dataDoUltimoPagamento; }
                set { dataDoUltimoPagamento = value.ToUtc(); }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "K1", EmitDefaultValue = false)]
            public DateTime? DataDeEmissaoDaNF
            {
                get { return dataDeEmissaoDaNF; }
                set { dataDeEmissaoDaNF = value.ToUtc(); }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string NumeroDoPedido { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string NumeroParcela { get; set; }

            /// <summary>
            /// Foreign-currency amounts are nullable, and ValorTotalEmMoedaEstrangeira and
            /// SaldoAPagarEmMoedaEstrangeira treat a missing value as zero through
            /// GetValueOrDefault.
            /// </summary>
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal? ValorPrincipalEmMoedaEstrangeira { get; set; }

            [DataMember(Name = "N1", EmitDefaultValue = false)]
            public decimal? ValorOriginalDosJurosEmMoedaEstrangeira { get; set; }

            /// <summary>
            /// Valor and ValorPrincipal feed ValorAcrescimosEDescontos as Valor minus
            /// ValorPrincipal; Valor is also the base of SaldoAPagar.
            /// </summary>
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal Valor { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal ValorPrincipal { get; set; }

            /// <summary>
            /// ValorPago is subtracted from Valor in SaldoAPagar, with null counting as zero.
            /// </summary>
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal? ValorPago { get; set; }

            [DataMember(Name = "R1", EmitDefaultValue = false)]
            public decimal? ValorPrincipalPagoEmMoedaEstrangeira { get; set; }

            [DataMember(Name = "R2", EmitDefaultValue = false)]
            public decimal? ValorDosJurosPagosEmMoedaEstrangeira { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal SaldoDeAdiantamentos { get; set; }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal? ValorPrincipalPago { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal? ValorAutorizado { get; set; }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public string Observacoes { get; set; }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public string HistoricoLCDPR { get; set; }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public string IdsCategorias { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public int? IdContratoDeFinanciamento { get; set; }

            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public string NumeroDoContratoDeFinanciamento { get; set; }

            [DataMember(Name = "a", EmitDefaultValue = false)]
            public int? ContagemDeAnotacoes { get; set; }

            [DataMember(Name = "b", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }

            /// <summary>
            /// HashTipo, HashFormaDeContabilizacao, HashFormaDeCobranca, HashTag1 and HashTag2 are
            /// filled by the normaliza helpers from GetHashCode of the matching text. They are the
            /// keys Denormaliza uses to look that text up again; in the null-filtered helpers a
            /// value of 0 stands for no text.
            /// </summary>
            [DataMember(Name = "c", EmitDefaultValue = false)]
            public int HashTipo { get; set; }

            [DataMember(Name = "d", EmitDefaultValue = false)]
            public int HashFormaDeContabilizacao { get; set; }

            [DataMember(Name = "e", EmitDefaultValue = false)]
            public int HashFormaDeCobranca { get; set; }

            [DataMember(Name = "f", EmitDefaultValue = false)]
            public int HashTag1 { get; set; }

            [DataMember(Name = "g", EmitDefaultValue = false)]
            public int HashTag2 { get; set; }

            [DataMember(Name = "h", EmitDefaultValue = false)]
            public int HashSituacaoDoCodigoDeBarras { get; set; }

            [DataMember(Name = "i", EmitDefaultValue = false)]
            public int? IdBanco { get; set; }

            [DataMember(Name = "j", EmitDefaultValue = false)]
            public string Origem { get; set; }

            [DataMember(Name = "k", EmitDefaultValue = false)]
            public int? IdOrigem { get; set; }

            [DataMember(Name = "l", EmitDefaultValue = false)]
            public string CodigoDeBarras { get; set; }

            [DataMember(Name = "m", EmitDefaultValue = false)]
            public bool IsOrigemConferida { get; set; }

            [DataMember(Name = "n", EmitDefaultValue = false)]
            public int? ContagemDeArquivos { get; set; }

            [DataMember(Name = "o", EmitDefaultValue = false)]
            public int? IdContaCredito { get; set; }

            [DataMember(Name = "p", EmitDefaultValue = false)]
            public int? IdContaDebito { get; set; }

            /// <summary>
            /// The IgnoreDataMember properties below are not serialized. Denormaliza fills them
            /// from the dictionaries, and Normaliza reads them to rebuild those dictionaries.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoAnoAgricola { get; set; }

            [IgnoreDataMember]
            public string NomeDoFornecedor { get; set; }

            /// <summary>
            /// Computed and without DataMember, so it is never serialized. It yields empty text
            /// when the id is 0 or the name is null or empty; otherwise it gives the name followed
            /// by the id in parentheses, e.g. 'Fornecedor X' with id 42 gives 'Fornecedor X (42)'.
            /// </summary>
            public string NomeECodigoDoFornecedor =>
                IdFornecedor == 0 || string.IsNullOrEmpty(NomeDoFornecedor) ?
                string.Empty :
                $"{NomeDoFornecedor} ({IdFornecedor})";

            [IgnoreDataMember]
            public string NomeFantasiaDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string CnpjCpfDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [IgnoreDataMember]
            public string NomeDaUnidadeDeNegocio { get; set; }

            [IgnoreDataMember]
            public string NomeDaMoeda { get; set; }

            [IgnoreDataMember]
            public string NomesDasCategorias { get; set; }

            [IgnoreDataMember]
            public string Tipo { get; set; }

            [IgnoreDataMember]
            public string Contabilizacao { get; set; }

            [IgnoreDataMember]
            public string FormaDeCobranca { get; set; }

            [IgnoreDataMember]
            public string Tag1 { get; set; }

            [IgnoreDataMember]
            public string Tag2 { get; set; }

            [IgnoreDataMember]
            public string CodigoDoBanco { get; set; }

            [IgnoreDataMember]
            public string NomeDoBanco { get; set; }

            /// <summary>
            /// Denormaliza sets these to the instances held in ContasContabeis, so items pointing
            /// at the same account share one object, and Copia passes the same reference on.
            /// </summary>
            [IgnoreDataMember]
            public ContaContabilDTO ContaCredito { get; set; }

            [IgnoreDataMember]
            public ContaContabilDTO ContaDebito { get; set; }

            /// <summary>
            /// Positive when Valor exceeds the principal and negative when it is below: Valor 1050
            /// with ValorPrincipal 1000 gives 50, and Valor 950 gives -50.
            /// </summary>
            public decimal ValorAcrescimosEDescontos => Valor - ValorPrincipal;

            /// <summary>
            /// A null ValorPrincipalPago counts as zero: principal 1000 with 400 paid leaves 600,
            /// and with nothing paid it leaves 1000.
            /// </summary>
            public decimal SaldoPrincipalAPagar => ValorPrincipal - (ValorPrincipalPago ?? 0);

            /// <summary>
            /// Para aproximar os registros de cadastros em que o CNPJ é
            /// informado em locais diferentes, mas que faz parte do mesmo grupo,
            /// seleciona-se apenas os 8 caracteres iniciais do CNPJ, caso ele tenha 14 caracteres.
            /// </summary>
            public string RaizDoCnpjDoFornecedor
            {
                get
                {
                    // A cached root is returned first. Null results are never cached, so they are
                    // worked out again on every read.
                    if (raizDoCnpjDoFornecedor != null)
                        return raizDoCnpjDoFornecedor;

                    // Only a 14-character value yields a root, the same length
                    // normalizaFornecedores treats as a CNPJ; an 11-character CPF or any other
                    // length gives null.
                    if (string.IsNullOrEmpty(CnpjCpfDoFornecedor) || CnpjCpfDoFornecedor.Length != 14)
                        return null;

                    // An all-zero root is rejected and returns null, without being cached.
                    if (CnpjCpfDoFornecedor.Left(8) == "00000000")
                        return null;

                    // With Left taking the first eight characters, as the summary above describes,
                    // '12345678000199' gives '12345678', and that root is then cached.
                    raizDoCnpjDoFornecedor = CnpjCpfDoFornecedor.Left(8);
                    return raizDoCnpjDoFornecedor;
                }
            }

            /// <summary>
            /// A null count reads as zero, so both null and 0 give false.
            /// </summary>
            public bool IsPossuiAnotacoes => ContagemDeAnotacoes.GetValueOrDefault() > 0;

            /// <summary>
            /// Valor 1050 with ValorPago 400 leaves 650; a null ValorPago leaves the full 1050.
            /// </summary>
            public decimal SaldoAPagar => Valor - (ValorPago ?? 0);

            public decimal ValorTotalEmMoedaEstrangeira
            {
                get
                {
                    // Once any interest has been paid in foreign currency, the paid interest
                    // replaces the original interest in the total. For example, principal 1000,
                    // original interest 50 and paid interest 60 give 1060, while the same item
                    // with no paid interest totals 1050.
                    if (ValorDosJurosPagosEmMoedaEstrangeira.GetValueOrDefault() > 0)
                        return ValorPrincipalEmMoedaEstrangeira.GetValueOrDefault() + ValorDosJurosPagosEmMoedaEstrangeira.GetValueOrDefault();

                    // Null amounts count as zero, so an item with no foreign-currency data totals
                    // 0.
                    return ValorPrincipalEmMoedaEstrangeira.GetValueOrDefault() + ValorOriginalDosJurosEmMoedaEstrangeira.GetValueOrDefault();
                }
            }

            /// <summary>
            /// Subtracts the principal and interest paid from the total. With principal 1000,
            /// original interest 50 and nothing paid, the result is 1050. After paying 400 of
            /// principal and 60 of interest it is 1060 - 400 - 60 = 600, so once interest is paid
            /// it cancels out and what is left is the unpaid principal.
            /// </summary>
            public decimal SaldoAPagarEmMoedaEstrangeira =>
                ValorTotalEmMoedaEstrangeira -
                ValorPrincipalPagoEmMoedaEstrangeira.GetValueOrDefault() -
                ValorDosJurosPagosEmMoedaEstrangeira.GetValueOrDefault();

            /// <summary>
            /// Para alimentar o filtro da tela individualmente
            /// </summary>
            public string SituacaoDoCodigoDeBarras =>
                !string.IsNullOrEmpty(CodigoDeBarras) ? "Ok" : null;

            /// <summary>
            /// Both compare the Tipo text, which stays null after deserialization until Denormaliza
            /// looks it up in Tipos, so until then both are false. The comparison is exact and
            /// case-sensitive.
            /// </summary>
            public bool IsPrevisao => Tipo == "Previsao";
            public bool IsTitulo => Tipo == "Titulo";

            /// <summary>
            /// Overwrites destino field by field from origem; both arguments are dereferenced, so
            /// neither may be null. Dates go through destino's setters and so through ToUtc again,
            /// except dataDeEmissaoDaNF, which is copied from field to field. The Hash fields and
            /// the cached CNPJ root are not copied, so a root that destino cached before the copy
            /// survives even though its CnpjCpfDoFornecedor changes. Reference members such as
            /// ContaCredito and ContaDebito end up shared, not cloned.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.CodigoDeBarras = origem.CodigoDeBarras;
                destino.CodigoDoBanco = origem.CodigoDoBanco;
                destino.ContaCredito = origem.ContaCredito;
                destino.ContaDebito = origem.ContaDebito;
                destino.Contabilizacao = origem.Contabilizacao;
                destino.ContagemDeAnotacoes = origem.ContagemDeAnotacoes;
                destino.ContagemDeArquivos = origem.ContagemDeArquivos;
                destino.dataDeEmissaoDaNF = origem.dataDeEmissaoDaNF;
                destino.DataDoUltimoPagamento = origem.DataDoUltimoPagamento;
                destino.DataEmissao = origem.DataEmissao;
                destino.DataFluxoDeCaixa = origem.DataFluxoDeCaixa;
                destino.DataVencimento = origem.DataVencimento;
                destino.FormaDeCobranca = origem.FormaDeCobranca;
                destino.HistoricoLCDPR = origem.HistoricoLCDPR;
                destino.Id = origem.Id;
                destino.IdAnoAgricola = origem.IdAnoAgricola;
                destino.IdMoeda = origem.IdMoeda;
                destino.IdBanco = origem.IdBanco;
                destino.IdContaCredito = origem.IdContaCredito;
                destino.IdContaDebito = origem.IdContaDebito;
                destino.IdContratoDeFinanciamento = origem.IdContratoDeFinanciamento;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.IdFornecedor = origem.IdFornecedor;
                destino.IdOrigem = origem.IdOrigem;
                destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
                destino.IdsCategorias = origem.IdsCategorias;
                destino.IsOrigemConferida = origem.IsOrigemConferida;
                destino.NomeDaEmpresa = origem.NomeDaEmpresa;
                destino.NomeDaMoeda = origem.NomeDaMoeda;
                destino.NomeDaUnidadeDeNegocio = origem.NomeDaUnidadeDeNegocio;
                destino.NomeDoAnoAgricola = origem.NomeDoAnoAgricola;
                destino.NomeDoBanco = origem.NomeDoBanco;
                destino.NomeDoFornecedor = origem.NomeDoFornecedor;
                destino.NomeFantasiaDoFornecedor = origem.NomeFantasiaDoFornecedor;
                destino.CnpjCpfDoFornecedor = origem.CnpjCpfDoFornecedor;
                destino.NomesDasCategorias = origem.NomesDasCategorias;
                destino.NumeroDoContratoDeFinanciamento = origem.NumeroDoContratoDeFinanciamento;
                destino.NumeroDoPedido = origem.NumeroDoPedido;
                destino.NumeroDocumento = origem.NumeroDocumento;
                destino.NumeroParcela = origem.NumeroParcela;
                destino.Observacoes = origem.Observacoes;
                destino.Origem = origem.Origem;
                destino.SaldoDeAdiantamentos = origem.SaldoDeAdiantamentos;
                destino.Tag1 = origem.Tag1;
                destino.Tag2 = origem.Tag2;
                destino.Tipo = origem.Tipo;
                destino.Valor = origem.Valor;
                destino.ValorPrincipal = origem.ValorPrincipal;
                destino.ValorAutorizado = origem.ValorAutorizado;
                destino.ValorPago = origem.ValorPago;
                destino.ValorPrincipalPago = origem.ValorPrincipalPago;
                destino.ValorPrincipalEmMoedaEstrangeira = origem.ValorPrincipalEmMoedaEstrangeira;
                destino.ValorOriginalDosJurosEmMoedaEstrangeira = origem.ValorOriginalDosJurosEmMoedaEstrangeira;
                destino.ValorPrincipalPagoEmMoedaEstrangeira = origem.ValorPrincipalPagoEmMoedaEstrangeira;
                destino.ValorDosJurosPagosEmMoedaEstrangeira = origem.ValorDosJurosPagosEmMoedaEstrangeira;
            }
        }
        #endregion

        /// <summary>
        /// Tabela principal de cadastros de contas a pagar
        /// </summary>
        public List<Item> Itens { get; set; }

        #region Dicionários de cadastros domésticos

        /// <summary>
        /// Dicionário de fornecedores relacionados à lista de contas a pagar
        /// </summary>
        public Dictionary<int, Fornecedor> Fornecedores { get; set; }

        /// <summary>
        /// Entries built by normalizaFornecedores, which fills Cnpj or Cpf according to the
        /// document's length, so no entry has both set.
        /// </summary>
        [DataContract(Name = "DC139a", Namespace = "")]
        public class Fornecedor
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeFantasia { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cnpj { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Cpf { get; set; }
        }

        /// <summary>
        /// Dicionário de empresas relacionadas à lista de contas a pagar
        /// </summary>
        public Dictionary<int, Empresa> Empresas { get; set; }

        [DataContract(Name = "DC139b", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Dicionário de anos agrícolas relacionados à lista de contas a pagar
        /// </summary>
        public Dictionary<int, AnoAgricola> AnosAgricolas { get; set; }

        [DataContract(Name = "DC139c", Namespace = "")]
        public class AnoAgricola
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string AnoFormatado { get; set; }
        }

        /// <summary>
        /// Dicionário de unidades de negócio relacionadas à lista de contas a pagar
        /// </summary>
        public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocio { get; set; }

        [DataContract(Name = "DC139d", Namespace = "")]
        public class UnidadeDeNegocio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Dicionário de moedas relacionadas à lista de contas a pagar
        /// </summary>
        public Dictionary<int, Moeda> Moedas { get; set; }

        [DataContract(Name = "DC139e", Namespace = "")]
        public class Moeda
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Dicionário de tipos de contas a pagar relacionados à lista de contas a pagar
        /// </summary>
        public Dictionary<int, TipoDeContaAPagar> Tipos { get; set; }

        /// <summary>
        /// Keyed by Hash, the GetHashCode of Nome as computed in normalizaTipos, not by an id;
        /// FormaDeContabilizacao, FormaDeCobrancaDeTitulo and Tag follow the same pattern.
        /// </summary>
        [DataContract(Name = "DC139f", Namespace = "")]
        public class TipoDeContaAPagar
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Dicionário de formas de contabilização relacionadas à lista de contas a pagar
        /// </summary>
        public Dictionary<int, FormaDeContabilizacao> FormasDeContabilizacao { get; set; }

        [DataContract(Name = "DC139g", Namespace = "")]
        public class FormaDeContabilizacao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Dicionário de formas de cobranca de títulos relacionadas à lista de contas a pagar
        /// </summary>
        public Dictionary<int, FormaDeCobrancaDeTitulo> FormasDeCobranca { get; set; }

        [DataContract(Name = "DC139h", Namespace = "")]
        public class FormaDeCobrancaDeTitulo
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Dicionário de tags 1 relacionados à lista de contas a pagar
        /// </summary>
        public Dictionary<int, Tag> Tags1 { get; set; }

        /// <summary>
        /// Dicionário de tags 2 relacionados à lista de contas a pagar
        /// </summary>
        public Dictionary<int, Tag> Tags2 { get; set; }

        /// <summary>
        /// Used by both Tags1 and Tags2. The same text gets the same hash in each dictionary, but
        /// the two dictionaries are built and read separately.
        /// </summary>
        [DataContract(Name = "DC139i", Namespace = "")]
        public class Tag
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Valor { get; set; }
        }

        [DataContract(Name = "DC139j", Namespace = "")]
        public class SituacaoDeCodigoDeBarras
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Valor { get; set; }
        }

        /// <summary>
        /// Dicionário de bancos relacionados à lista de contas a pagar
        /// </summary>
        public Dictionary<int, Banco> Bancos { get; set; }

        [DataContract(Name = "DC139k", Namespace = "")]
        public class Banco
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Codigo { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        #endregion

        /// <summary>
        /// Dicionário de contas contábeis relacionados à lista de contas a receber/pagar e extratos
        /// </summary>
        public Dictionary<int, ContaContabilDTO> ContasContabeis { get; set; }

        /// <summary>
        /// Normaliza does not build ContasContabeis. It must already be non-null before Denormaliza
        /// runs whenever any item has IdContaCredito or IdContaDebito, and the instances found
        /// there are handed to those items.
        /// </summary>
        [DataContract(Name = "DC139l", Namespace = "")]
        public class ContaContabilDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int CodigoReduzido { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Classificacao { get; set; }
        }

        /// <summary>
        /// Preenche os dicionários de cadastros domésticos com as informações
        /// dos cadastros parciais inseridos nos itens das contas a pagar.
        /// </summary>
        public void Normaliza()
        {
            // Each helper reads the text on Itens and replaces one dictionary, and the hashed
            // helpers also write Hash fields onto the items. The helpers do not depend on each
            // other, but Itens must be non-null and carry its text, as it does after Denormaliza.
            // An empty list gives empty dictionaries.
            normalizaFornecedores();
            normalizaEmpresas();
            normalizaAnosAgricolas();
            normalizaUnidadesDeNegocio();
            normalizaMoedas();
            normalizaTipos();
            normalizaFormasDeContabilizacao();
            normalizaFormasDeCobranca();
            normalizaTag1();
            normalizaTag2();
            normalizaBancos();
        }

        /// <summary>
        /// Popula as propriedades de texto dos itens com os cadastros parciais
        /// guardados nos dicionários.
        /// </summary>
        public void Denormaliza()
        {
            // Itens and each dictionary read here must be non-null; ContasContabeis is read only
            // for items with a credit or debit account id. A missing key gives null text instead
            // of an exception, so an item whose id has no entry simply shows no name.
            foreach (var item in Itens)
            {
                // The supplier is looked up once, so the name, trade name and document below all
                // come from the same entry.
                var fornecedor = Fornecedores.ContainsKey(item.IdFornecedor) ? Fornecedores[item.IdFornecedor] : null;
                // A null IdBanco skips the lookup, and the result feeds CodigoDoBanco and
                // NomeDoBanco further down.
                var banco = item.IdBanco.HasValue && Bancos.ContainsKey(item.IdBanco.Value) ? Bancos[item.IdBanco.Value] : null;
                item.NomeDoFornecedor = fornecedor?.Nome;
                item.NomeFantasiaDoFornecedor = fornecedor?.NomeFantasia;
                // Cnpj wins when it is set. Because normalizaFornecedores keeps only 14- or
                // 11-character documents, a document of any other length comes back null after
                // Normaliza and Denormaliza.
                item.CnpjCpfDoFornecedor = fornecedor?.Cnpj ?? fornecedor?.Cpf;
                item.NomeDaEmpresa = Empresas.ContainsKey(item.IdEmpresa) ? Empresas[item.IdEmpresa].Nome : null;
                item.NomeDoAnoAgricola = AnosAgricolas.ContainsKey(item.IdAnoAgricola) ? AnosAgricolas[item.IdAnoAgricola].AnoFormatado : null;
                // The nullable id is checked first because UnidadesDeNegocio holds entries only
                // for items that had a business unit.
                item.NomeDaUnidadeDeNegocio = item.IdUnidadeDeNegocio == null ? null : (UnidadesDeNegocio.ContainsKey(item.IdUnidadeDeNegocio.Value) ? UnidadesDeNegocio[item.IdUnidadeDeNegocio.Value].Nome : null);
                item.NomeDaMoeda = Moedas.ContainsKey(item.IdMoeda) ? Moedas[item.IdMoeda].Nome : null;
                // The keys are the hashes written by Normaliza. The null-filtered dictionaries
                // never get an entry for a null text, so a 0 hash finds nothing there and the text
                // stays null.
                item.Tipo = Tipos.ContainsKey(item.HashTipo) ? Tipos[item.HashTipo].Nome : null;
                item.Contabilizacao = FormasDeContabilizacao.ContainsKey(item.HashFormaDeContabilizacao) ? FormasDeContabilizacao[item.HashFormaDeContabilizacao].Nome : null;
                item.FormaDeCobranca = FormasDeCobranca.ContainsKey(item.HashFormaDeCobranca) ? FormasDeCobranca[item.HashFormaDeCobranca].Nome : null;
                item.Tag1 = Tags1.ContainsKey(item.HashTag1) ? Tags1[item.HashTag1].Valor : null;
                item.Tag2 = Tags2.ContainsKey(item.HashTag2) ? Tags2[item.HashTag2].Valor : null;
                item.CodigoDoBanco = banco?.Codigo;
                item.NomeDoBanco = banco?.Nome;
                // The ContaContabilDTO instance from the dictionary is assigned directly, not a
                // copy.
                item.ContaCredito = item.IdContaCredito == null ? null : (ContasContabeis.ContainsKey(item.IdContaCredito.Value) ? ContasContabeis[item.IdContaCredito.Value] : null);
                item.ContaDebito = item.IdContaDebito == null ? null : (ContasContabeis.ContainsKey(item.IdContaDebito.Value) ? ContasContabeis[item.IdContaDebito.Value] : null);
            }
        }

        #region métodos auxiliares para normalizar cada dicionário

        private void normalizaFornecedores()
        {
            // Groups by id together with name, trade name and document, so items sharing a
            // supplier collapse into one entry. Items with the same IdFornecedor must agree on all
            // three texts; otherwise two groups share one Id and the ToDictionary below throws.
            // Items with IdFornecedor 0 still produce an entry under key 0.
            var fornecedores = Itens
                .GroupBy(item =>
                    new
                    {
                        item.IdFornecedor,
                        item.NomeDoFornecedor,
                        item.NomeFantasiaDoFornecedor,
                        item.CnpjCpfDoFornecedor,
                    })
                .Select(grupo =>
                    new Fornecedor
                    {
                        Id = grupo.Key.IdFornecedor,
                        Nome = grupo.Key.NomeDoFornecedor,
                        NomeFantasia = grupo.Key.NomeFantasiaDoFornecedor,
                        Cnpj = grupo.Key.CnpjCpfDoFornecedor?.Length == 14 ? grupo.Key.CnpjCpfDoFornecedor : null,
                        Cpf = grupo.Key.CnpjCpfDoFornecedor?.Length == 11 ? grupo.Key.CnpjCpfDoFornecedor : null,
                    });

            // ToDictionary throws ArgumentException on a repeated Id, so the uniqueness rule above
            // must hold.
            Fornecedores = fornecedores.ToDictionary(c => c.Id);
        }

        private void normalizaEmpresas()
        {
            // Works like the supplier helper: one entry per id and name pair, so a company id seen
            // with two different names makes the ToDictionary below throw.
            var empresas = Itens
                .GroupBy(item =>
                    new
                    {
                        item.IdEmpresa,
                        item.NomeDaEmpresa,
                    })
                .Select(grupo =>
                    new Empresa
                    {
                        Id = grupo.Key.IdEmpresa,
                        Nome = grupo.Key.NomeDaEmpresa,
                    });

            Empresas = empresas.ToDictionary(c => c.Id);
        }

        private void normalizaAnosAgricolas()
        {
            // Keeps the text from NomeDoAnoAgricola as AnoFormatado, which Denormaliza reads back
            // into the same item property.
            var anosAgricolas = Itens
                .GroupBy(item =>
                    new
                    {
                        item.IdAnoAgricola,
                        item.NomeDoAnoAgricola,
                    })
                .Select(grupo =>
                    new AnoAgricola
                    {
                        Id = grupo.Key.IdAnoAgricola,
                        AnoFormatado = grupo.Key.NomeDoAnoAgricola,
                    });

            AnosAgricolas = anosAgricolas.ToDictionary(c => c.Id);
        }

        private void normalizaUnidadesDeNegocio()
        {
            // Items without a business unit are dropped before grouping. The anonymous member is
            // named Value because it is projected from IdUnidadeDeNegocio.Value, which is why the
            // Select reads grupo.Key.Value.
            var unidadesDeNegocio = Itens
                .Where(item => item.IdUnidadeDeNegocio.HasValue)
                .GroupBy(item =>
                    new
                    {
                        item.IdUnidadeDeNegocio.Value,
                        item.NomeDaUnidadeDeNegocio,
                    })
                .Select(grupo =>
                    new UnidadeDeNegocio
                    {
                        Id = grupo.Key.Value,
                        Nome = grupo.Key.NomeDaUnidadeDeNegocio,
                    });

            UnidadesDeNegocio = unidadesDeNegocio.ToDictionary(c => c.Id);
        }

        private void normalizaMoedas()
        {
            // IdMoeda is not nullable and nothing is filtered out, so items with IdMoeda 0 add an
            // entry under key 0.
            var moedas = Itens
                .GroupBy(item =>
                    new
                    {
                        item.IdMoeda,
                        item.NomeDaMoeda,
                    })
                .Select(grupo =>
                    new Moeda
                    {
                        Id = grupo.Key.IdMoeda,
                        Nome = grupo.Key.NomeDaMoeda,
                    });

            Moedas = moedas.ToDictionary(c => c.Id);
        }

        private void normalizaTipos()
        {
            foreach (var item in Itens)
            {
                // Hashes are written before grouping because both the grouping and Denormaliza key
                // on HashTipo. Unlike the other hashed helpers, Tipo has no null check here, so
                // every item needs a Tipo before Normaliza runs, or this line throws
                // NullReferenceException.
                item.HashTipo = item.Tipo.GetHashCode();
            }

            var tipos = Itens
                .GroupBy(item =>
                    new
                    {
                        Id = item.HashTipo,
                        item.Tipo,
                    })
                .Select(grupo =>
                    new TipoDeContaAPagar
                    {
                        Hash = grupo.Key.Id,
                        Nome = grupo.Key.Tipo,
                    });

            // Two different names with equal GetHashCode would form two groups under one key, and
            // ToDictionary would throw. Equal strings give equal hashes within a process, which is
            // what lets Denormaliza find each entry again from the item's stored hash.
            Tipos = tipos.ToDictionary(c => c.Hash);
        }

        private void normalizaFormasDeContabilizacao()
        {
            foreach (var item in Itens)
            {
                // A null Contabilizacao gets hash 0, and the Where below keeps it out of the
                // dictionary, so Denormaliza's lookup misses and writes null back.
                item.HashFormaDeContabilizacao = item.Contabilizacao?.GetHashCode() ?? 0;
            }

            var formasDeContabilizacao = Itens
                .Where(item => item.Contabilizacao != null)
                .GroupBy(item =>
                    new
                    {
                        Id = item.HashFormaDeContabilizacao,
                        item.Contabilizacao,
                    })
                .Select(grupo =>
                    new FormaDeContabilizacao
                    {
                        Hash = grupo.Key.Id,
                        Nome = grupo.Key.Contabilizacao,
                    });

            FormasDeContabilizacao = formasDeContabilizacao.ToDictionary(c => c.Hash);
        }

        private void normalizaFormasDeCobranca()
        {
            foreach (var item in Itens)
            {
                // The same null-to-0 rule as for Contabilizacao; items without a collection form
                // do not reach the dictionary.
                item.HashFormaDeCobranca = item.FormaDeCobranca?.GetHashCode() ?? 0;
            }

            var formasDeCobranca = Itens
                .Where(item => item.FormaDeCobranca != null)
                .GroupBy(item =>
                    new
                    {
                        Id = item.HashFormaDeCobranca,
                        item.FormaDeCobranca,
                    })
                .Select(grupo =>
                    new FormaDeCobrancaDeTitulo
                    {
                        Hash = grupo.Key.Id,
                        Nome = grupo.Key.FormaDeCobranca,
                    });

            FormasDeCobranca = formasDeCobranca.ToDictionary(c => c.Hash);
        }

        private void normalizaTag1()
        {
            foreach (var item in Itens)
            {
                // The same null-to-0 rule applies, and Tag1 and Tag2 are hashed and stored
                // independently of each other.
                item.HashTag1 = item.Tag1?.GetHashCode() ?? 0;
            }

            var tags1 = Itens
                .Where(item => item.Tag1 != null)
                .GroupBy(item =>
                    new
                    {
                        Id = item.HashTag1,
                        item.Tag1,
                    })
                .Select(grupo =>
                    new Tag
                    {
                        Hash = grupo.Key.Id,
                        Valor = grupo.Key.Tag1,
                    });

            Tags1 = tags1.ToDictionary(c => c.Hash);
        }

        private void normalizaTag2()
        {
            foreach (var item in Itens)
            {
                item.HashTag2 = item.Tag2?.GetHashCode() ?? 0;
            }

            var tags2 = Itens
                .Where(item => item.Tag2 != null)
                .GroupBy(item =>
                    new
                    {
                        Id = item.HashTag2,
                        item.Tag2,
                    })
                .Select(grupo =>
                    new Tag
                    {
                        Hash = grupo.Key.Id,
                        Valor = grupo.Key.Tag2,
                    });

            Tags2 = tags2.ToDictionary(c => c.Hash);
        }

        private void normalizaBancos()
        {
            // Items without a bank are dropped. Because the grouping key holds the code and name
            // as well as the id, one IdBanco seen with two different codes or names gives two
            // entries with the same Id, and ToDictionary throws.
            var bancos = Itens
                .Where(item => item.IdBanco.HasValue)
                .GroupBy(item =>
                    new
                    {
                        item.IdBanco.Value,
                        Codigo = item.CodigoDoBanco,
                        Nome = item.NomeDoBanco
                    })
                .Select(grupo =>
                    new Banco
                    {
                        Id = grupo.Key.Value,
                        Codigo = grupo.Key.Codigo,
                        Nome = grupo.Key.Nome,
                    });

            Bancos = bancos.ToDictionary(c => c.Id);
        }

        #endregion
    }
}
