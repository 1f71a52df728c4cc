/*
 * Report model comparing several seasons. Safras lists the season headers, and Grupos holds a tree
 * of account rows, each with a Valores array and a Media. The season type derives rounded yields
 * and a display key. The row type offers a flattened view of its grandchildren. Nothing here is
 * serialized or raises notifications, and no list or array is created, so all start out null.
 */
namespace DataTransfer.DTO {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CustosPorSafraDTO {
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";
        public const string ProducaoEstimada = "Produção estimada";
        public const string ProducaoEfetiva = "Produção efetiva";

        public const string CriterioDeApuracaoApenasCustos = "Apenas custos";
        public const string CriterioDeApuracaoCustosEDespesas = "Custos e despesas";

        public const string ComHierarquia = "Com hierarquia";
        public const string SemHierarquia = "Sem hierarquia";

        public string NomeDaCultura { get; set; }

        public decimal Area { get; set; }

        public decimal Producao { get; set; }

        public string UnidadeDeArea { get; set; }

        public string UnidadeDeProduto { get; set; }

        public string CentrosDeCustos { get; set; }

        public List<SafraDTO> Safras { get; set; }

        public List<ItemDTO> Grupos { get; set; }

        public class SafraDTO {
            public int Sequencia { get; set; }

            public int IdAnoAgricola { get; set; }

            public string AnoFormatado { get; set; }

            public string NomeDaSafra { get; set; }

            public decimal Area { get; set; }

            public decimal ProducaoTotalEstimada { get; set; }

            public decimal ProducaoTotalEfetiva { get; set; }

            /// <summary>
            /// Math.Round on decimal defaults to banker's rounding: 125 over 50 is 2.5 and yields
            /// 2, while 175 over 50 is 3.5 and yields 4. Zero Area gives 0 instead of dividing. A
            /// quotient outside the int range throws OverflowException on the cast.
            /// </summary>
            public int ProdutividadeEstimada =>
                (int)(Area == decimal.Zero ? decimal.Zero : Math.Round(ProducaoTotalEstimada / Area, 0));

            public int ProdutividadeEfetiva =>
                (int)(Area == decimal.Zero ? decimal.Zero : Math.Round(ProducaoTotalEfetiva / Area, 0));

            /// <summary>
            /// Null parts concatenate as empty, so a null AnoFormatado gives a key starting with "
            /// - ".
            /// </summary>
            public string Chave => AnoFormatado + " - " + NomeDaSafra;
        }

        public class ItemDTO {
            public int IdConta { get; set; }

            public int Grau { get; set; }

            public int CodigoReduzido { get; set; }

            public string Natureza { get; set; }

            public string GrupoDeOrcamentoAgricola { get; set; }

            public string NomeConta { get; set; }

            public decimal[] Valores { get; set; }

            public decimal Media { get; set; }

            public List<ItemDTO> Itens { get; set; }

            /// <summary>
            /// Collects the children of each direct child, one level down only. Itens [A{A1, A2},
            /// B{}] yields [A1, A2], leaving out the direct children themselves and any deeper
            /// descendants. A new list is built on every read, so adding to it changes nothing
            /// here, though its elements are the same instances.
            /// </summary>
            public List<ItemDTO> ItensSemHierarquia {
                get {
                    // No children means an empty list rather than null, so callers can enumerate
                    // the result without a check.
                    if (Itens == null) {
                        return new List<ItemDTO>();
                    }

                    var xs = new List<ItemDTO>();
                    foreach (var item in Itens) {
                        if (item.Itens != null && item.Itens.Any()) {
                            xs.AddRange(item.Itens);
                        }
                    }

                    return xs;
                }
            }
        }
    }
}
