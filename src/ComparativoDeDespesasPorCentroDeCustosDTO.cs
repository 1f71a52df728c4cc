/*
 * Plain data holder with no behaviour: a list of centre entries and a list of groups, each group
 * holding accounts that carry a decimal array Valores, plus four pairs of string constants that
 * fix the text for four two-way choices.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO {
    public class ComparativoDeDespesasPorCentroDeCustosDTO {
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        public const string ProducaoEstimada = "Produção estimada";
        public const string ProducaoEfetiva = "Produção efetiva";

        public const string CriterioDeApuracaoApenasCustos = "Apenas custos";
        public const string CriterioDeApuracaoCustosEDespesas = "Custos e despesas";

        public const string ComHierarquia = "Com hierarquia";
        public const string SemHierarquia = "Sem hierarquia";

        /// <summary>
        /// Neither list is initialized here, so both stay null until a caller assigns them.
        /// </summary>
        public List<CentroDeCustoDTO> CentrosDeCustos { get; set; }

        public List<GrupoContabilDTO> GruposContabeis { get; set; }

        public class CentroDeCustoDTO {
            public int Sequencia { get; set; }
            public int IdCentroDeCusto { get; set; }
            public string Nome { get; set; }
        }

        public class GrupoContabilDTO {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<ContaContabilDTO> Contas { get; set; }
        }

        public class ContaContabilDTO {
            public int Id { get; set; }
            public int CodigoReduzido { get; set; }
            public string Nome { get; set; }
            /// <summary>
            /// Nothing here ties this array's length or order to CentrosDeCustos; that pairing is
            /// left to the code that fills and reads it.
            /// </summary>
            public decimal[] Valores { get; set; }
        }
    }
}
