/*
 * Carries the settings for a balancete query: an optional date range, a level id, company ids, two
 * inclusion flags and a result criterion held as text. Dates are routed through ToUtc on
 * assignment. Copia and Clona duplicate the filter with a new company list.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDoBalanceteDTO
    {
        #region Fields

        /// <summary>
        /// Three text values that sit beside CriterioDeApuracaoDoResultado. This class never checks
        /// the property against them, so it accepts any string.
        /// </summary>
        public const String ApuracaoDoResultadoPorCustosDeProducao = "Custos de Produção";
        public const String ApuracaoDoResultadoPorCpv = "Custos dos Produtos Vendidos";
        public const String ApuracaoDoResultadoPorCustosMaisCpv = "Custos de Produção + CPV";

        private DateTime? dataInicial;
        private DateTime? dataFinal;

        #endregion Fields

        #region Properties

        public DateTime? DataInicial
        {
            get
            {
                return dataInicial;
            }
            set
            {
                dataInicial = value.ToUtc();
            }
        }

        public DateTime? DataFinal
        {
            get
            {
                return dataFinal;
            }
            set
            {
                dataFinal = value.ToUtc();
            }
        }

        public String CriterioDeApuracaoDoResultado { get; set; }

        public Int32 IdGrau { get; set; }

        public List<Int32> IdsEmpresas { get; set; }

        public Boolean IncluirContasSemSaldo { get; set; }

        public Boolean IncluirEncerramentoDeExercicio { get; set; }

        #endregion Properties

        #region Methods

        public static void Copia(FiltroDoBalanceteDTO origem, FiltroDoBalanceteDTO destino)
        {
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.IdGrau = origem.IdGrau;
            // ToList copies the ids into a new list, and throws ArgumentNullException if
            // origem.IdsEmpresas is null. The other fields are copied as they stand.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IncluirContasSemSaldo = origem.IncluirContasSemSaldo;
            destino.IncluirEncerramentoDeExercicio = origem.IncluirEncerramentoDeExercicio;
            destino.CriterioDeApuracaoDoResultado = origem.CriterioDeApuracaoDoResultado;
        }

        public FiltroDoBalanceteDTO Clona()
        {
            FiltroDoBalanceteDTO clone = new FiltroDoBalanceteDTO();

            Copia(this, clone);

            return clone;
        }

        #endregion Methods
    }
}
