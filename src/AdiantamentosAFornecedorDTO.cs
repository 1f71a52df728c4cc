/*
 * Holds a list of rows whose date, ids, document number, type, history text and amounts may each
 * be left unset.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class AdiantamentosAFornecedorDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public DateTime? Data { get; set; }

            public int? Id { get; set; }

            public int? IdAbastecimentoDeCombustivel { get; set; }

            public string NumeroDocumento { get; set; }

            public string Tipo { get; set; }

            public string Historico { get; set; }

            public decimal? ValorCredito { get; set; }

            public decimal? ValorDebito { get; set; }

            /// <summary>
            /// Saldo is stored as given; nothing here derives it from ValorCredito and ValorDebito.
            /// </summary>
            public decimal? Saldo { get; set; }
        }
    }
}
