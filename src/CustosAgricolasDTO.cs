/*
 * Plain report model holding heading values and a tree of account rows under Grupos, where each
 * Item carries its values and its child rows in Itens. It has no change notification and no
 * serialization attributes, and it creates no lists, so Grupos and every Itens start out null.
 */
namespace DataTransfer.DTO {
    using System.Collections.Generic;

    public class CustosAgricolasDTO {
        /// <summary>
        /// Fixed label strings for ordering, criterion and hierarchy choices. OrdemDeValor here is
        /// "Valor total", while CustosPorSafraDTO uses "Valor", so a comparison against the other
        /// class's constant will not match.
        /// </summary>
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor total";
        public const string ProducaoEstimada = "Produção estimada";
        public const string ProducaoEfetiva = "Produção efetiva";

        public const string CriterioDeApuracaoApenasCustos = "Apenas custos";
        public const string CriterioDeApuracaoCustosEDespesas = "Custos e despesas";

        public const string ComHierarquia = "Com hierarquia";
        public const string SemHierarquia = "Sem hierarquia";

        public string AnoFormatado { get; set; }

        public string NomeDaCultura { get; set; }

        public decimal Area { get; set; }

        public decimal Producao { get; set; }

        public string UnidadeDeArea { get; set; }

        public string UnidadeDeProduto { get; set; }

        public string CentrosDeCustos { get; set; }

        public List<Item> Grupos { get; set; }

        public class Item {
            public int IdConta { get; set; }

            public int Grau { get; set; }

            public int CodigoReduzido { get; set; }

            public string Natureza { get; set; }

            public string GrupoDeOrcamentoAgricola { get; set; }

            public string NomeConta { get; set; }

            public decimal ValorTotal { get; set; }

            public decimal ValorPorUnidadeDeArea { get; set; }

            public decimal ValorPorUnidadeProduzida { get; set; }

            public decimal PercentagemDoCustoTotal { get; set; }

            /// <summary>
            /// Same type as the parent, so rows can nest to any depth. Grau and CodigoReduzido
            /// travel alongside, but nothing here checks them against the actual nesting.
            /// </summary>
            public List<Item> Itens { get; set; }
        }
    }
}
