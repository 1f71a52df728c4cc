/*
 * Holds an account's current balance and future movement and derives the projected balance as
 * their sum, e.g. 1000 + (-250) = 750.
 */
using System;

namespace DataTransfer.DTO
{
    public class ProjecaoDeSaldoEmContaCorrenteDTO : DTOBase
    {
        private Int32 idContaCorrente;
        private DateTime dataDeReferencia;
        private Decimal valorDoSaldoAtual;
        private Decimal valorDaMovimentacaoFutura;

        public Int32 IdContaCorrente { get => idContaCorrente; set { if (idContaCorrente == value) { return; } idContaCorrente = value; this.SendPropertyChanged(Ks.IdContaCorrente); } }
        /// <summary>
        /// SpecifyKind relabels the value as UTC without shifting its clock time. DateTime.Equals
        /// compares ticks only, so reassigning the same ticks with another Kind is ignored.
        /// </summary>
        public DateTime DataDeReferencia { get => dataDeReferencia; set { if (DateTime.Equals(dataDeReferencia, value)) { return; } dataDeReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); this.SendPropertyChanged(Ks.DataDeReferencia); } }
        /// <summary>
        /// Both inputs of ValorDoSaldoProjetado announce it as changed too, since it has no setter
        /// of its own to do so.
        /// </summary>
        public Decimal ValorDoSaldoAtual { get => valorDoSaldoAtual; set { if (Decimal.Equals(valorDoSaldoAtual, value)) { return; } valorDoSaldoAtual = value; this.SendPropertyChanged(Ks.ValorDoSaldoProjetado); this.SendPropertyChanged(Ks.ValorDoSaldoAtual); } }
        public Decimal ValorDaMovimentacaoFutura { get => valorDaMovimentacaoFutura; set { if (Decimal.Equals(valorDaMovimentacaoFutura, value)) { return; } valorDaMovimentacaoFutura = value; this.SendPropertyChanged(Ks.ValorDoSaldoProjetado); this.SendPropertyChanged(Ks.ValorDaMovimentacaoFutura); } }
        public decimal ValorDoSaldoProjetado => ValorDoSaldoAtual + ValorDaMovimentacaoFutura;

        protected void SendPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
