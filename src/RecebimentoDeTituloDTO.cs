/*
 * Plain carrier for one receipt against a receivable: identifiers, document numbers, the monetary
 * breakdown and three dates whose setters pass every value through ToUtc.
 */
using Infra.TypeExtension;
using System;

namespace DataTransfer.DTO
{
    public class RecebimentoDeTituloDTO
    {
        public int IdRecebimento { get; set; }

        public int IdContaAReceber { get; set; }

        /// <summary>
        /// Nullable ids stay null when unset, unlike the int ids, which default to 0.
        /// </summary>
        public int? IdOrigemDaContaAReceber { get; set; }

        /// <summary>
        /// Each date setter stores value.ToUtc() rather than the value itself, so reading a date
        /// back may not return the instance that was assigned; DataRecebimento and DataVencimento
        /// behave the same way.
        /// </summary>
        private DateTime dataCredito;
        public DateTime DataCredito
        {
            get => dataCredito;
            set => dataCredito = value.ToUtc();
        }

        private DateTime dataRecebimento;
        public DateTime DataRecebimento
        {
            get => dataRecebimento;
            set => dataRecebimento = value.ToUtc();
        }

        private DateTime dataVencimento;
        public DateTime DataVencimento
        {
            get => dataVencimento;
            set => dataVencimento = value.ToUtc();
        }

        public int? IdContaCorrente { get; set; }

        public string NumeroDocumento { get; set; }

        public string NumeroDoCheque { get; set; }

        public string NumeroParcela { get; set; }

        public int? IdMovimentacaoFinanceira { get; set; }

        public int IdCliente { get; set; }

        public decimal ValorPrincipal { get; set; }

        public decimal ValorDosJuros { get; set; }

        public decimal ValorDaMulta { get; set; }

        public decimal ValorDeOutrosAcrescimos { get; set; }

        public decimal ValorDaVariacaoCambial { get; set; }

        public decimal ValorDosDescontos { get; set; }

        public decimal ValorRecebido { get; set; }

        public decimal CoeficienteDeRetencao { get; set; }
    }
}
