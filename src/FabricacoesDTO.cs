/*
 * Carries a flat list of fabricação rows, each with ids, date, production number, quantity and the
 * display names of item, unit, storage place and lote. Nothing raises change notifications, and
 * Data is stored as assigned with no UTC conversion.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FabricacoesDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int Id { get; set; }
            public DateTime Data { get; set; }
            public string NumeroProducao { get; set; }
            public int IdLocalDeArmazenagem { get; set; }
            public int IdItemDeEstoque { get; set; }
            public string NomeDoItemDeEstoque { get; set; }
            public string AbreviaturaDaUnidadeDeMedida { get; set; }
            public string NomeDoLocalDeArmazenagem { get; set; }
            public string NumeroDoLote { get; set; }
            public decimal Quantidade { get; set; }
        }
    }
}
