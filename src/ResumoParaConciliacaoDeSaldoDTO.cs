/*
 * Summarises a balance reconciliation: the last reconciliation date, the latest movement date, and
 * counts and amounts of entries and exits. Both date setters pass the value through ToUtc before
 * storing it.
 */
using Infra.TypeExtension;
using System;

namespace DataTransfer.DTO
{
    public class ResumoParaConciliacaoDeSaldoDTO
    {
        DateTime? dataDaUltimaConciliacao;

        public DateTime? DataDaUltimaConciliacao { get { return dataDaUltimaConciliacao; } set { dataDaUltimaConciliacao = value.ToUtc(); } }

        DateTime maiorDataDeMovimentacao;

        public DateTime MaiorDataDeMovimentacao { get { return maiorDataDeMovimentacao; } set { maiorDataDeMovimentacao = value.ToUtc(); } }

        public int NumeroDeEntradas { get; set; }
        public int NumeroDeSaidas { get; set; }
        public decimal SaldoInicial { get; set; }
        public decimal ValorDasEntradas { get; set; }
        public decimal ValorDasSaidas { get; set; }
        /// <summary>
        /// Computed on every read and never stored: SaldoInicial 100 plus ValorDasEntradas 50 minus
        /// ValorDasSaidas 30 gives 120.
        /// </summary>
        public decimal SaldoFinal { get { return SaldoInicial + ValorDasEntradas - ValorDasSaidas; } }
    }
}
