/*
 * Holds the options for an annual result report: detail level, sort order, costing criterion,
 * scenario, crop year, currency, and company and business-unit id lists. The two IsApuracao
 * properties turn CriterioDeApuracao into flags by comparing it with the constant labels declared
 * here. Copia writes every field of one instance into another, and Clona builds a fresh instance
 * through Copia, so the copy shares no list with its source.
 */
using PropertyChanged;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{

    public class FiltroDoDemonstrativoDeResultadoAnualDTO
    {
        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";

        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        /// <summary>
        /// These labels are compared with ==, which is ordinal and case-sensitive, so a value that
        /// differs in accents or spacing matches none of them. ApuracaoPorCustosMaisCpv has no flag
        /// of its own, so choosing it makes both IsApuracao properties false.
        /// </summary>
        public const string ApuracaoPorCustosDeProducao = "Custos de Produção";
        public const string ApuracaoPorCpv = "Custos dos Produtos Vendidos";
        public const string ApuracaoPorCustosMaisCpv = "Custos de Produção + CPV";

        public string Grau { get; set; }

        public string Ordem { get; set; }

        public string CriterioDeApuracao { get; set; }

        public bool IncluirLancamentosSemUnidadeDefinida { get; set; }

        public bool IncluirProjecaoDeResultadosAgricolas { get; set; }

        public int IdCenario { get; set; }

        public int IdAnoAgricola { get; set; }

        public int IdMoeda { get; set; }

        public List<int> IdsEmpresas { get; set; }

        public List<int> IdsUnidadesDeNegocio { get; set; }

        public bool IsApuracaoPorCustoDeProducao => CriterioDeApuracao == ApuracaoPorCustosDeProducao;

        public bool IsApuracaoPorCpv => CriterioDeApuracao == ApuracaoPorCpv;

        /// <summary>
        /// Both list properties of origem must be non-null, because ToList throws
        /// ArgumentNullException on null. If it throws, the fields assigned before it are already
        /// written to destino.
        /// </summary>
        public static void Copia(FiltroDoDemonstrativoDeResultadoAnualDTO origem, FiltroDoDemonstrativoDeResultadoAnualDTO destino)
        {
            destino.CriterioDeApuracao = origem.CriterioDeApuracao;
            destino.Grau = origem.Grau;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdCenario = origem.IdCenario;
            destino.IdMoeda = origem.IdMoeda;
            // Rebuilding the lists gives destino its own instances, so adding or removing ids on
            // either filter leaves the other unchanged.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsUnidadesDeNegocio = origem.IdsUnidadesDeNegocio.ToList();
            destino.IncluirLancamentosSemUnidadeDefinida = origem.IncluirLancamentosSemUnidadeDefinida;
            destino.IncluirProjecaoDeResultadosAgricolas = origem.IncluirProjecaoDeResultadosAgricolas;
            destino.Ordem = origem.Ordem;
        }

        /// <summary>
        /// Returns an independent duplicate. Strings and ints are shared safely because they are
        /// immutable or copied by value.
        /// </summary>
        public FiltroDoDemonstrativoDeResultadoAnualDTO Clona()
        {
            var retorno = new FiltroDoDemonstrativoDeResultadoAnualDTO();
            Copia(this, retorno);
            return retorno;
        }
    }
}
