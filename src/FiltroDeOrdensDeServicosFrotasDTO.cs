/*
 * Gathers the switches and values for filtering service orders: which criteria are active, the
 * pending-state choices, client and supplier ids, an entry period and an order number. The
 * properties raise no events. NumeroDeDiasDoPeriodoDeEntrada turns the entry period into a day
 * count, and Copia and Clona duplicate the filter with new id lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDeOrdensDeServicosFrotasDTO
    {
        #region Properties

        public Boolean IsFiltrarPendencias { get; set; }

        public Boolean IsFiltrarClientes { get; set; }

        public Boolean IsFiltrarFornecedores { get; set; }

        public Boolean IsFiltrarDataDeEntrada { get; set; }

        public Boolean IsFiltrarNumeroDaOS { get; set; }

        public Boolean IsConsiderarOrdensComPendencias { get; set; }

        public Boolean IsConsiderarOrdensSemPendencias { get; set; }

        public List<int> IdsClientes { get; set; }

        public List<int> IdsFornecedores { get; set; }

        public BasicPeriodoDTO PeriodoDeEntrada { get; set; }

        public Int32 NumeroDaOS { get; set; }

        /// <summary>
        /// Each end that is missing is replaced: a missing start by DateTime.MinValue and a missing
        /// end by DateTime.Today. The count is a plain difference, and TimeSpan.Days drops any
        /// leftover hours. Example: a start on day 1 and an end on day 31 of the same month give
        /// 30, not 31.
        /// </summary>
        public Int32 NumeroDeDiasDoPeriodoDeEntrada
        {
            get
            {
                // With no period object, or with neither end enabled, the result is the full count
                // of days from DateTime.MinValue to today.
                if (PeriodoDeEntrada == null)
                {
                    return (DateTime.Today - DateTime.MinValue).Days;
                }

                if (!PeriodoDeEntrada.ConsiderarDataInicial && !PeriodoDeEntrada.ConsiderarDataFinal)
                {
                    return (DateTime.Today - DateTime.MinValue).Days;
                }

                if (!PeriodoDeEntrada.ConsiderarDataInicial)
                {
                    return (PeriodoDeEntrada.DataFinal - DateTime.MinValue).Days;
                }

                if (!PeriodoDeEntrada.ConsiderarDataFinal)
                {
                    return (DateTime.Today - PeriodoDeEntrada.DataInicial).Days;
                }

                return (PeriodoDeEntrada.DataFinal - PeriodoDeEntrada.DataInicial).Days;
            }
        }

        #endregion Properties

        #region Methods

        public static void Copia(FiltroDeOrdensDeServicosFrotasDTO origem, FiltroDeOrdensDeServicosFrotasDTO destino)
        {
            destino.IsFiltrarPendencias = origem.IsFiltrarPendencias;
            destino.IsFiltrarClientes = origem.IsFiltrarClientes;
            destino.IsFiltrarFornecedores = origem.IsFiltrarFornecedores;
            destino.IsFiltrarDataDeEntrada = origem.IsFiltrarDataDeEntrada;
            destino.IsFiltrarNumeroDaOS = origem.IsFiltrarNumeroDaOS;

            destino.IsConsiderarOrdensComPendencias = origem.IsConsiderarOrdensComPendencias;
            destino.IsConsiderarOrdensSemPendencias = origem.IsConsiderarOrdensSemPendencias;

            // ToList gives destino lists of its own, but throws ArgumentNullException when origem
            // has a null IdsClientes or IdsFornecedores.
            destino.IdsClientes = origem.IdsClientes.ToList();
            destino.IdsFornecedores = origem.IdsFornecedores.ToList();

            destino.PeriodoDeEntrada = origem.PeriodoDeEntrada.Clone();

            destino.NumeroDaOS = origem.NumeroDaOS;
        }

        public FiltroDeOrdensDeServicosFrotasDTO Clona()
        {
            FiltroDeOrdensDeServicosFrotasDTO clone = new FiltroDeOrdensDeServicosFrotasDTO();

            Copia(this, clone);

            return clone;
        }

        #endregion Methods
    }
}
