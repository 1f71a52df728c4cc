/*
 * Holds the options for a monthly result report: accrual and cash flags, a month range as strings,
 * detail level, sort order, costing criterion, scenario, optional crop year, currency, and company
 * and business-unit id lists. Copia transfers every one of these fields from one instance to
 * another, and Clona returns a fresh duplicate built through it. Unlike the annual filter, the
 * crop year here is nullable, and no property interprets CriterioDeApuracao.
 */
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDoDemonstrativoDeResultadoMensalDTO
    {

        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";

        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        public const string ApuracaoPorCustosDeProducao = "Custos de Produção";
        public const string ApuracaoPorCpv = "Custos dos Produtos Vendidos";
        public const string ApuracaoPorCustosMaisCpv = "Custos de Produção + CPV";

        /// <summary>
        /// The two regime flags are independent; nothing here stops both, or neither, from being
        /// set.
        /// </summary>
        public bool IsIncluirRegimeDeCompetencia { get; set; }

        public bool IsIncluirRegimeDeCaixa { get; set; }

        public string MesInicial { get; set; }

        public string MesFinal { get; set; }

        public string Grau { get; set; }

        public string Ordem { get; set; }

        public string CriterioDeApuracao { get; set; }

        public bool IncluirLancamentosSemUnidadeDefinida { get; set; }

        public bool IncluirProjecaoDeResultadosAgricolas { get; set; }

        public int IdCenario { get; set; }

        /// <summary>
        /// Nullable, so a filter can leave the crop year unset; Copia carries a null across
        /// unchanged.
        /// </summary>
        public int? IdAnoAgricola { get; set; }

        public int IdMoeda { get; set; }

        public List<int> IdsEmpresas { get; set; }

        public List<int> IdsUnidadesDeNegocio { get; set; }

        public static void Copia(FiltroDoDemonstrativoDeResultadoMensalDTO origem, FiltroDoDemonstrativoDeResultadoMensalDTO destino)
        {
            destino.Grau = origem.Grau;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdCenario = origem.IdCenario;
            destino.IdMoeda = origem.IdMoeda;
            // Fresh lists keep the copy's ids apart from the source's. A null source list throws
            // ArgumentNullException here, after Grau and the ids above have already been written
            // to destino.
            destino.IdsEmpresas = new List<int>(origem.IdsEmpresas);
            destino.IdsUnidadesDeNegocio = new List<int>(origem.IdsUnidadesDeNegocio);
            destino.IncluirLancamentosSemUnidadeDefinida = origem.IncluirLancamentosSemUnidadeDefinida;
            destino.IncluirProjecaoDeResultadosAgricolas = origem.IncluirProjecaoDeResultadosAgricolas;
            destino.IsIncluirRegimeDeCaixa = origem.IsIncluirRegimeDeCaixa;
            destino.IsIncluirRegimeDeCompetencia = origem.IsIncluirRegimeDeCompetencia;
            destino.MesInicial = origem.MesInicial;
            destino.MesFinal = origem.MesFinal;
            destino.Ordem = origem.Ordem;
            destino.CriterioDeApuracao = origem.CriterioDeApuracao;
        }

        /// <summary>
        /// Returns a duplicate whose lists can be edited without touching this instance.
        /// </summary>
        public FiltroDoDemonstrativoDeResultadoMensalDTO Clona()
        {
            var retorno = new FiltroDoDemonstrativoDeResultadoMensalDTO();
            Copia(this, retorno);
            return retorno;
        }
    }
}
