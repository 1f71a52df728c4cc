/*
 * Holds the options for a result report by business unit, where Abrangencia chooses between a date
 * period and a crop year as the time scope. The Is properties turn the Abrangencia and
 * CriterioDeApuracao strings into flags by comparing them with the constants declared here. Dates
 * pass through ToUtc on every assignment, and Copia and Clona duplicate all stored fields with
 * separate lists.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDoDemonstrativoDeResultadoPorUnidadeDTO
    {
        /// <summary>
        /// Abrangencia is compared with these two labels only. Any other value leaves both
        /// IsAbrangenciaPeriodo and IsAbrangenciaAnoAgricola false. IdAnoAgricola and the dates
        /// stay stored whichever label is chosen.
        /// </summary>
        public const string AbrangenciaPeriodo = "Período";
        public const string AbrangenciaAnoAgricola = "Ano agrícola";

        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";

        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        public const string ApuracaoPorCustosDeProducao = "Custos de Produção";
        public const string ApuracaoPorCPV = "Custos dos Produtos Vendidos";
        public const string ApuracaoPorCustosMaisCpv = "Custos de Produção + CPV";

        public string Abrangencia { get; set; }

        public int IdAnoAgricola { get; set; }

        private DateTime dataInicial;
        /// <summary>
        /// The setter stores value.ToUtc() rather than value itself, so a read returns that result.
        /// Until the property is assigned, the field holds default(DateTime).
        /// </summary>
        public DateTime DataInicial { get => dataInicial; set => dataInicial = value.ToUtc(); }

        private DateTime dataFinal;
        public DateTime DataFinal { get => dataFinal; set => dataFinal = value.ToUtc(); }

        public string Regime { get; set; }

        public string Grau { get; set; }

        public string Ordem { get; set; }

        public int IdCenario { get; set; }

        public bool IsIncluirProjecaoDeResultadosAgricolas { get; set; }

        public List<int> IdsEmpresas { get; set; }

        public List<int> IdsUnidadesDeNegocio { get; set; }

        public string CriterioDeApuracao { get; set; }

        public bool IsIncluirPrevisoes { get; set; }

        public int IdMoeda { get; set; }

        /// <summary>
        /// ApuracaoPorCustosMaisCpv has no flag, so choosing it makes both IsApuracao properties
        /// false.
        /// </summary>
        public bool IsAbrangenciaPeriodo => Abrangencia == AbrangenciaPeriodo;
        public bool IsAbrangenciaAnoAgricola => Abrangencia == AbrangenciaAnoAgricola;
        public bool IsApuracaoPorCustoDeProducao => CriterioDeApuracao == ApuracaoPorCustosDeProducao;
        public bool IsApuracaoPorCPV => CriterioDeApuracao == ApuracaoPorCPV;

        public static void Copia(FiltroDoDemonstrativoDeResultadoPorUnidadeDTO origem, FiltroDoDemonstrativoDeResultadoPorUnidadeDTO destino)
        {
            destino.Abrangencia = origem.Abrangencia;
            destino.CriterioDeApuracao = origem.CriterioDeApuracao;
            destino.IdMoeda = origem.IdMoeda;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdCenario = origem.IdCenario;
            destino.IsIncluirPrevisoes = origem.IsIncluirPrevisoes;
            destino.IsIncluirProjecaoDeResultadosAgricolas = origem.IsIncluirProjecaoDeResultadosAgricolas;
            destino.Grau = origem.Grau;
            // Going through the setters applies ToUtc again to the values already stored in
            // origem.
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.Ordem = origem.Ordem;
            destino.Regime = origem.Regime;
            // Lists are copied into new instances. A null source list throws ArgumentNullException
            // after the scalar fields are already set on destino.
            destino.IdsEmpresas = new List<int>(origem.IdsEmpresas);
            destino.IdsUnidadesDeNegocio = new List<int>(origem.IdsUnidadesDeNegocio);
        }

        /// <summary>
        /// Returns an independent duplicate whose lists can be edited without affecting this
        /// instance.
        /// </summary>
        public FiltroDoDemonstrativoDeResultadoPorUnidadeDTO Clona()
        {
            var retorno = new FiltroDoDemonstrativoDeResultadoPorUnidadeDTO();
            Copia(this, retorno);
            return retorno;
        }
    }
}
