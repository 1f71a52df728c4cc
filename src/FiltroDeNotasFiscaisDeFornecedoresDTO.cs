/*
 * Holds entry-date bounds and two flags for filtering invoices. The properties are plain and raise
 * no events, and Copia and Clona copy all four values.
 */
using System;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDeNotasFiscaisDeFornecedoresDTO
    {
        #region Fields

        private DateTime? dataDeEntradaInicial;
        private DateTime? dataDeEntradaFinal;

        #endregion Fields

        #region Properties

        public Boolean LancadasEmContasAPagar { get; set; }

        public Boolean NaoLancadasEmContasAPagar { get; set; }

        public DateTime? DataDeEntradaInicial
        {
            get => dataDeEntradaInicial;
            // SpecifyKind relabels the value as UTC without shifting the clock, so 10:00 marked
            // Local is stored as 10:00 Utc. A null stays null.
            set => dataDeEntradaInicial = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : default(DateTime?);
        }

        public DateTime? DataDeEntradaFinal
        {
            get => dataDeEntradaFinal;
            set => dataDeEntradaFinal = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : default(DateTime?);
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Goes through the setters, so dates already marked Utc pass through unchanged. A null
        /// origem or destino throws NullReferenceException.
        /// </summary>
        public static void Copia(FiltroDeNotasFiscaisDeFornecedoresDTO origem, FiltroDeNotasFiscaisDeFornecedoresDTO destino)
        {
            destino.DataDeEntradaFinal = origem.DataDeEntradaFinal;
            destino.DataDeEntradaInicial = origem.DataDeEntradaInicial;
            destino.LancadasEmContasAPagar = origem.LancadasEmContasAPagar;
            destino.NaoLancadasEmContasAPagar = origem.NaoLancadasEmContasAPagar;
        }

        /// <summary>
        /// Returns a new filter filled by Copia, with its own values.
        /// </summary>
        public FiltroDeNotasFiscaisDeFornecedoresDTO Clona()
        {
            FiltroDeNotasFiscaisDeFornecedoresDTO clone = new FiltroDeNotasFiscaisDeFornecedoresDTO();

            Copia(this, clone);

            return clone;
        }

        #endregion Methods
    }
}
