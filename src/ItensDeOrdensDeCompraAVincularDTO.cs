/*
 * A plain data carrier that holds a list of Item entries, each with stored identifier, name, unit,
 * currency, price and quantity fields, two values computed on every read, and its own list of
 * OrigemDeItem records.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ItensDeOrdensDeCompraAVincularDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int IdItemDeOrdem { get; set; }
            public int IdOrdem { get; set; }
            public string TipoDeOrdem { get; set; }
            public string NumeroDoPedido { get; set; }
            public string NomeFantasiaDoFornecedor { get; set; }
            /// <summary>
            /// Nullable, so an Item can exist without this identifier.
            /// </summary>
            public int? IdItemDeEstoque { get; set; }
            public string NomeDoItem { get; set; }
            public int IdUnidadeDeMedida { get; set; }
            public int IdMoeda { get; set; }
            public string AbreviaturaDaUnidade { get; set; }
            public string NomeDaMoeda { get; set; }
            public decimal PrecoUnitario { get; set; }
            public decimal ValorUnitarioMedio { get; set; }
            public decimal Quantidade { get; set; }
            public decimal QuantidadeRecebida { get; set; }
            public decimal QuantidadeMedida { get; set; }
            /// <summary>
            /// Recomputed on each read and never clamped, so it goes negative when more has been
            /// received, e.g. 10 - 12 = -2.
            /// </summary>
            public decimal SaldoAReceber { get => Quantidade - QuantidadeRecebida; }
            /// <summary>
            /// Uses ValorUnitarioMedio, not PrecoUnitario. decimal.Round defaults to banker's
            /// rounding, so 3 × 0.835 = 2.505 becomes 2.50.
            /// </summary>
            public decimal ValorTotal { get => decimal.Round(Quantidade * ValorUnitarioMedio, 2); }
            public decimal VariacaoPercentualPermitida { get; set; }
            /// <summary>
            /// Has no initializer, so it stays null until a caller assigns it.
            /// </summary>
            public List<OrigemDeItem> Origens { get; set; }
        }

        public class OrigemDeItem
        {
            public int Id { get; set; }
            public int IdItemDeOrdem { get; set; }
            public int IdItemDeRequisicao { get; set; }
            public int? IdContaDebito { get; set; }
            public int? IdCentroDeCusto { get; set; }
            public decimal Quantidade { get; set; }
        }
    }
}
