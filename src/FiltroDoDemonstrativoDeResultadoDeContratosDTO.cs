/*
 * Holds the month range, detail level, sort order and contract ids for a contract result report.
 * Copy and Clone produce duplicates that share no list with the source.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDoDemonstrativoDeResultadoDeContratosDTO
    {
        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";

        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        public string MesInicial { get; set; }

        public string MesFinal { get; set; }

        public string Grau { get; set; }

        public string Ordem { get; set; }

        public List<int> IdsContratos { get; set; }

        /// <summary>
        /// Copies every field. new List&lt;int&gt; throws ArgumentNullException when
        /// origem.IdsContratos is null. Otherwise destino gets its own list, so later edits to
        /// either instance's ids leave the other unchanged.
        /// </summary>
        public static void Copy(FiltroDoDemonstrativoDeResultadoDeContratosDTO origem, FiltroDoDemonstrativoDeResultadoDeContratosDTO destino)
        {
            destino.Grau = origem.Grau;
            destino.MesInicial = origem.MesInicial;
            destino.MesFinal = origem.MesFinal;
            destino.Ordem = origem.Ordem;
            destino.IdsContratos = new List<int>(origem.IdsContratos);
        }

        /// <summary>
        /// Creates an empty instance and fills it through Copy. The result can be edited without
        /// affecting this filter.
        /// </summary>
        public FiltroDoDemonstrativoDeResultadoDeContratosDTO Clone()
        {
            var retorno = new FiltroDoDemonstrativoDeResultadoDeContratosDTO();
            Copy(this, retorno);
            return retorno;
        }
    }
}
