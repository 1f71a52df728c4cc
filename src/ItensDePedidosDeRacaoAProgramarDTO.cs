/*
 * Lists feed-order items that are still to be scheduled. Each item holds its order, stock item,
 * feed category and farm ids and names, together with its ordered, adjusted, programmed, shipped
 * and delivered quantities. One derived remaining balance comes from two of those quantities.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ItensDePedidosDeRacaoAProgramarDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int Id { get; set; }

            public int IdPedido { get; set; }

            public DateTime DataDoPedido { get; set; }

            public int IdItemDePedido { get; set; }

            public int IdItemDeEstoque { get; set; }

            public int IdCategoriaDeRacao { get; set; }

            public int Numero { get; set; }

            public int Quantidade { get; set; }

            public decimal QuantidadePorBatelada { get; set; }

            public decimal QuantidadeAjustada { get; set; }

            public int IdGranja { get; set; }

            public decimal QuantidadeProgramada { get; set; }

            public decimal QuantidadeEmbarcada { get; set; }

            public decimal QuantidadeEntregue { get; set; }

            /// <summary>
            /// Computed on every read from the adjusted and programmed quantities only; for
            /// example, 120 adjusted minus 80 programmed gives 40. The result is negative when more
            /// is programmed than adjusted.
            /// </summary>
            public decimal SaldoAProduzir
            {
                get
                {
                    return QuantidadeAjustada - QuantidadeProgramada;
                }
            }

            public string NomeDaGranja { get; set; }

            public string NomeDoItemDeEstoque { get; set; }

            public string NomeDaCategoriaDeRacao { get; set; }
        }
    }
}
