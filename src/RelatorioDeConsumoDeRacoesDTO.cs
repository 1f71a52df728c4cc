/*
 * Holds a feed-consumption report as cost-centre groups of dated items, each with a Quantidade
 * array, alongside lookups of cost centres and of stock-item columns with a position.
 * CalculaQuantidadeAcumulada on the report runs each group's running total, so every item ends up
 * with the sum of its own quantities and those of all items before it in the same group.
 */
using Constants.VO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class RelatorioDeConsumoDeRacoesDTO : DTOBase
    {
        [DataContract(Name = "DC161", Namespace = "")]
        public class Grupo
        {
            /// <summary>
            /// With EmitDefaultValue false, an id of 0 is omitted from the serialized output and
            /// reads back as 0.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdCentroDeCusto
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public List<Item> Itens
            {
                get; set;
            }

            /// <summary>
            /// The running total follows the order of Itens: items with quantities [2, 3] then [4]
            /// get 5 and 9. Itens and each Quantidade must be non-null.
            /// </summary>
            public void CalculaQuantidadeAcumulada()
            {
                int acumulado = 0;
                foreach (var item in this.Itens)
                {
                    // checked makes an int overflow of the total throw OverflowException instead
                    // of wrapping to a negative number.
                    acumulado = checked(acumulado + item.Quantidade.Sum());
                    item.QuantidadeAcumulada = acumulado;
                }
            }
        }

        [DataContract(Name = "DC162", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public DateTime DataDeReferencia
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int[] Quantidade
            {
                get; set;
            }

            /// <summary>
            /// Written only by CalculaQuantidadeAcumulada; until then it stays 0, and as a default
            /// value it is not serialized.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int QuantidadeAcumulada
            {
                get; set;
            }
        }


        [DataContract(Name = "DC163", Namespace = "")]
        public class Coluna
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdItemDeEstoque
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeDoItemDeEstoque
            {
                get; set;
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int Posicao
            {
                get; set;
            }

            public Coluna() { }
            /// <summary>
            /// Sets all three members in one call; the parameterless constructor leaves them at 0
            /// and null.
            /// </summary>
            public Coluna(int idItemDeEstoque, string nomeDoItemDeEstoque, int posicao)
            {
                IdItemDeEstoque = idItemDeEstoque;
                NomeDoItemDeEstoque = nomeDoItemDeEstoque;
                Posicao = posicao;
            }

        }

        private Dictionary<int, GenericoVO> centrosDeCustos;
        private Dictionary<int, Coluna> colunas;
        private List<Grupo> grupos;

        public Dictionary<int, GenericoVO> CentrosDeCustos
        {
            get
            {
                return this.centrosDeCustos;
            }

            set
            {
                // Reference comparison: reassigning the same dictionary instance skips
                // OnPropertyChanged, while a new instance with equal contents still triggers it.
                if (object.Equals(this.centrosDeCustos, value))
                {
                    return;
                }

                this.centrosDeCustos = value;
                this.OnPropertyChanged(_.CentrosDeCustos);
            }
        }

        public Dictionary<int, Coluna> Colunas
        {
            get
            {
                return this.colunas;
            }

            set
            {
                if (object.Equals(this.colunas, value))
                {
                    return;
                }

                this.colunas = value;
                this.OnPropertyChanged(_.Colunas);
            }
        }

        public List<Grupo> Grupos
        {
            get
            {
                return this.grupos;
            }

            set
            {
                if (object.Equals(this.grupos, value))
                {
                    return;
                }

                this.grupos = value;
                this.OnPropertyChanged(_.Grupos);
            }
        }

        public void CalculaQuantidadeAcumulada()
        {
            // Grupos must be set; each group is totalled independently, so the running total
            // restarts at zero for every group.
            foreach (var grupo in this.Grupos)
            {
                grupo.CalculaQuantidadeAcumulada();
            }
        }
    }
}
