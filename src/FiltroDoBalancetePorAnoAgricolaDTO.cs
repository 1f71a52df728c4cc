/*
 * Describes a trial-balance filter for one crop year, with a grade id, a set of companies and
 * inclusion flags. Copia copies one instance into an existing one, and Clona builds a new instance
 * through Copia.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoBalancetePorAnoAgricolaDTO
    {
        /// <summary>
        /// These are the three named text values for CriterioDeApuracaoDoResultado; the property
        /// itself is a free string and is not checked against them here.
        /// </summary>
        public const string ApuracaoDoResultadoPorCustosDeProducao = "Custos de Produção";
        public const string ApuracaoDoResultadoPorCpv = "Custos dos Produtos Vendidos";
        public const string ApuracaoDoResultadoPorCustosMaisCpv = "Custos de Produção + CPV";

        public int IdAnoAgricola { get; set; }
        public string CriterioDeApuracaoDoResultado { get; set; }

        public int IdGrau { get; set; }

        public List<int> IdsEmpresas { get; set; }
        public bool IncluirContasSemSaldo { get; set; }
        public bool IncluirEncerramentoDeExercicio { get; set; }

        public static void Copia(FiltroDoBalancetePorAnoAgricolaDTO origem, FiltroDoBalancetePorAnoAgricolaDTO destino)
        {
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdGrau = origem.IdGrau;
            // The company list gets its own copy, but with no null check, so a null IdsEmpresas
            // makes ToList throw ArgumentNullException.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IncluirContasSemSaldo = origem.IncluirContasSemSaldo;
            destino.IncluirEncerramentoDeExercicio = origem.IncluirEncerramentoDeExercicio;
            destino.CriterioDeApuracaoDoResultado = origem.CriterioDeApuracaoDoResultado;
        }

        public FiltroDoBalancetePorAnoAgricolaDTO Clona()
        {
            FiltroDoBalancetePorAnoAgricolaDTO clone = new FiltroDoBalancetePorAnoAgricolaDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
