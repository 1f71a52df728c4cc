/*
 * Plain carrier for a list of lots of stock items, each pairing storage-location and stock-item
 * ids with display names, a date and a quantity. It has no change notification.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class BeneficiamentosDTO
    {
        public List<Item> Itens { get; set; }

        /// <summary>
        /// The names and unit abbreviation sit next to their ids, so a consumer can show a row
        /// without any further lookup.
        /// </summary>
        public class Item
        {
            public int Id { get; set; }
            public DateTime Data { get; set; }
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
