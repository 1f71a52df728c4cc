/*
 * Holds preferences as plain strings plus a currency id and a flag, with string constants for
 * candidate values. Copia and Clona duplicate the preferences between instances.
 */
namespace DataTransfer.DTO
{
    public class PreferenciasDeResultadoPorTalhaoDTO
    {
        /// <summary>
        /// Only ProducaoEstimada is compared inside this class; nothing here checks that the string
        /// properties hold one of these values.
        /// </summary>
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";
        public const string ProducaoEstimada = "Produção estimada";
        public const string ProducaoEfetiva = "Produção efetiva";
        public const string CriterioDeApuracaoApenasCustos = "Apenas custos";
        public const string CriterioDeApuracaoCustosEDespesas = "Custos e despesas";
        public const string ComHierarquia = "Com hierarquia";
        public const string SemHierarquia = "Sem hierarquia";

        public string Ordem { get; set; }
        public string CriterioDeApuracao { get; set; }
        public string CriterioDeCalculoDaProducao { get; set; }
        public string Hierarquia { get; set; }
        public string Metrica { get; set; }
        public int IdMoeda { get; set; }
        public bool IncluirContasSemMovimentacao { get; set; }

        /// <summary>
        /// Exact, case-sensitive ordinal match: null or any other text, including ProducaoEfetiva,
        /// gives false.
        /// </summary>
        public bool IsProducaoEstimada => CriterioDeCalculoDaProducao == ProducaoEstimada;

        public static void Copia(PreferenciasDeResultadoPorTalhaoDTO origem, PreferenciasDeResultadoPorTalhaoDTO destino)
        {
            // All seven properties are copied. Strings are immutable, so the copy cannot be
            // changed through origem.
            destino.CriterioDeApuracao = origem.CriterioDeApuracao;
            destino.Ordem = origem.Ordem;
            destino.CriterioDeCalculoDaProducao = origem.CriterioDeCalculoDaProducao;
            destino.Hierarquia = origem.Hierarquia;
            destino.IdMoeda = origem.IdMoeda;
            destino.Metrica = origem.Metrica;
            destino.IncluirContasSemMovimentacao = origem.IncluirContasSemMovimentacao;
        }

        public PreferenciasDeResultadoPorTalhaoDTO Clona()
        {
            var pref = new PreferenciasDeResultadoPorTalhaoDTO();
            Copia(this, pref);
            return pref;
        }
    }
}
