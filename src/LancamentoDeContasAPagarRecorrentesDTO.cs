/*
 * Holds one payable entry together with its list of recurrences, as plain settable properties plus
 * a few values computed on each read. The three date setters pass every assigned value through the
 * ToUtc extension before storing it, so reading a date returns the converted value, not the raw
 * input. The computed members (the payment amount, the open balance, the supplier label, the
 * company/supplier key and the two type flags) derive only from fields of the same instance and
 * are never stored. The class attributes ask for property change notification, mark the class
 * serializable and tag it as a LINQ to SQL table.
 */
using Infra.TypeExtension;
using PropertyChanged;using System;using System.Collections.Generic;using System.Data.Linq.Mapping;using System.ComponentModel;

namespace DataTransfer.DTO
{
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    [Serializable]
    [Table]
    public class LancamentoDeContasAPagarRecorrentesDTO
    {
        /// <summary>
        /// The constructor sets nothing, so reference members such as Recorrencias,
        /// LancamentoContabil and AlteracaoDeVencimento stay null until a caller assigns them.
        /// </summary>
        public LancamentoDeContasAPagarRecorrentesDTO()
        {
        }

        public string Tipo { get; set; }

        private DateTime dataVencimento;

        public DateTime DataVencimento
        {
            get { return this.dataVencimento; }
            set
            {
                // The conversion runs only on write and the getter returns the field unchanged, so
                // setting the same value twice converts it twice.
                this.dataVencimento = value.ToUtc();
            }
        }

        private DateTime dataFluxoDeCaixa;

        public DateTime DataFluxoDeCaixa
        {
            get { return this.dataFluxoDeCaixa; }
            set
            {
                this.dataFluxoDeCaixa = value.ToUtc();
            }
        }

        public decimal ValorPrincipal { get; set; }

        public decimal ValorDosJurosProvisionados { get; set; }

        public decimal ValorDosJurosPagos { get; set; }

        public decimal ValorDaMulta { get; set; }

        public decimal ValorDeOutrosAcrescimos { get; set; }

        public decimal ValorDosDescontos { get; set; }

        public decimal Valor { get; set; }

        public int IdEmpresa { get; set; }

        public int IdFornecedor { get; set; }

        public string NumeroDocumento { get; set; }

        public string NumeroDoPedido { get; set; }

        public string NumeroParcela { get; set; }

        public DateTime? DataLiquidacao { get; set; }

        public string Observacoes { get; set; }

        public DateTime? DataPagamento { get; set; }

        public int? IdContaCorrente { get; set; }

        public string FormaPagamento { get; set; }

        public string NumeroCheque { get; set; }

        public string NumeroComprovante { get; set; }

        public int? IdMovimentacaoFinanceira { get; set; }

        private DateTime? dataEmissao;

        public DateTime? DataEmissao
        {
            get { return this.dataEmissao; }
            set
            {
                // This is the nullable DateTime form of ToUtc, so what a null assignment stores
                // depends on that extension.
                this.dataEmissao = value.ToUtc();
            }
        }

        public int IdAnoAgricola { get; set; }

        public string Origem { get; set; }

        public int? IdOrigem { get; set; }

        public int? IdUnidadeDeNegocio { get; set; }

        public int IdMoeda { get; set; }

        public decimal ValorDaVariacaoCambial { get; set; }

        public string FormaDeCobranca { get; set; }

        public string Tag1 { get; set; }

        public string Tag2 { get; set; }

        public string CodigoDeBarras { get; set; }

        public int? IdContratoDeFinanciamento { get; set; }

        public int? CodigoDoTipoDeDocumento { get; set; }

        public string HistoricoLCDPR { get; set; }

        /// <summary>
        /// Recomputed on every read from principal minus discounts plus fine, paid interest and
        /// other additions. The provisioned interest and the exchange variation are not included.
        /// Example: 1000 - 50 + 20 + 10 + 5 = 985.
        /// </summary>
        public decimal ValorParaPagamento => this.ValorPrincipal - this.ValorDosDescontos + this.ValorDaMulta + this.ValorDosJurosPagos + this.ValorDeOutrosAcrescimos;

        public DateTime? DataDoUltimoPagamento { get; set; }

        /// <summary>
        /// A fixed value that no setter can change, so every instance reports the same origin
        /// string.
        /// </summary>
        public string OrigemDoLancamento => "ContasAPagar";

        public string NomeDaEmpresa { get; set; }

        public int? IdContaContabilFornecedor { get; set; }

        public string NomeDoFornecedor { get; set; }

        public string NomeFantasiaDoFornecedor { get; set; }

        public string RazaoSocialENomeFantasiaDoFornecedor { get; set; }

        public string NomeECodigoDoFornecedor
        {
            get
            {
                // An empty string, not null, comes back when the supplier id is 0 or the name is
                // null or empty. Otherwise a name "X" with id 42 gives "X (42)".
                if (this.IdFornecedor == 0 || string.IsNullOrEmpty(this.NomeDoFornecedor))
                    return string.Empty;

                return $"{this.NomeDoFornecedor} ({this.IdFornecedor})";
            }
        }

        public decimal ValorIntegrado { get; set; }

        public decimal SaldoAIntegrar { get; set; }

        public string NomeDaUnidadeDeNegocio { get; set; }

        public string Contabilizacao { get; set; }

        public int IdNotaFiscal { get; set; }

        public decimal ValorNotaFiscal { get; set; }

        public LancamentoContabilDTO LancamentoContabil { get; set; }

        public LancamentoContabilDTO LancamentoContabilDaProvisaoDeJuros { get; set; }

        public int IdContaDeDebitoDaProvisaoDeJuros { get; set; }

        public int IdContaDeCreditoDaProvisaoDeJuros { get; set; }

        public int CodigoDaContaDeDebitoDaProvisaoDeJuros { get; set; }

        public int CodigoDaContaDeCreditoDaProvisaoDeJuros { get; set; }

        public string NomeDaContaDeDebitoDaProvisaoDeJuros { get; set; }

        public string NomeDaContaDeCreditoDaProvisaoDeJuros { get; set; }

        public decimal SaldoDeAdiantamentos { get; set; }

        public string ChaveEmpresaFornecedor
        {
            get
            {
                // The company id is zero-padded to four digits and the supplier id to six, then
                // joined. Example: 7 and 123 give "0007000123". An id wider than its pad is not
                // cut, so the key then runs longer than ten characters.
                string companyKey = IdEmpresa.ToString("0000");
                string accountKey = IdFornecedor.ToString("000000");

                return companyKey + accountKey;
            }
        }

        public int? IdNotaDeDebito { get; set; }

        public string DescricaoDaNotaDeDebito { get; set; }

        public string FormaDeBaixaDaPrevisao { get; set; }

        public int IdPrevisaoBase { get; set; }

        public string NomeDaMoeda { get; set; }

        public string SimboloDaMoeda { get; set; }

        public string NomeDaContaContabilDoFornecedor { get; set; }

        public DocumentoEmMoedaEstrangeiraDTO DocumentoEmMoedaEstrangeira { get; set; }

        public decimal? ValorTotalEmMoedaEstrangeira { get; set; }

        public decimal ValorPrincipalPago { get; set; }

        public decimal ValorDaMultaPaga { get; set; }

        public decimal ValorDeOutrosAcrescimosPagos { get; set; }

        public decimal ValorDaVariacaoCambialPaga { get; set; }

        public decimal ValorDosDescontosAplicados { get; set; }

        public decimal ValorPago { get; set; }

        /// <summary>
        /// Valor minus ValorPago with no lower bound. For example, 500 - 200 = 300, and an
        /// overpayment gives a negative balance.
        /// </summary>
        public decimal SaldoAPagar => this.Valor - this.ValorPago;

        public int IdSituacaoDoCambio { get; set; }

        public string EmailNotificacaoPagamento { get; set; }

        public string NomeDoAnoAgricola { get; set; }

        public AlteracaoDeVencimentoDTO AlteracaoDeVencimento { get; set; }

        /// <summary>
        /// The comparison is exact and case-sensitive, so a null Tipo, or any value other than the
        /// two literals, makes both IsPrevisao and IsTitulo false.
        /// </summary>
        public bool IsPrevisao => this.Tipo == "Previsao";

        public bool IsTitulo => this.Tipo == "Titulo";

        /// <summary>
        /// Stays null until assigned, because neither the constructor nor an initializer creates
        /// the list.
        /// </summary>
        public List<RecorrenciaDTO> Recorrencias { get; set; }

        /// <summary>
        /// Carries a type, due date, installment number, issue date and crop-year id for each
        /// recurrence. Its two date setters go through ToUtc in the same way as the outer class.
        /// </summary>
        public class RecorrenciaDTO
        {
            public string Tipo { get; set; }

            private DateTime dataVencimento;
            public DateTime DataVencimento
            {
                get { return this.dataVencimento; }
                // Converted on write exactly like the outer DataVencimento, so dates copied from
                // the parent into a recurrence go through ToUtc a second time.
                set { this.dataVencimento = value.ToUtc(); }
            }
            public string NumeroParcela { get; set; }
            private DateTime? dataEmissao;
            public DateTime? DataEmissao
            {
                get { return this.dataEmissao; }
                set { this.dataEmissao = value.ToUtc(); }
            }
            public int IdAnoAgricola { get; set; }
        }
    }
}
