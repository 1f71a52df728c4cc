/*
 * Extends DTOBase with a list of order lines, each tying an order and item to a supplier, a
 * quantity and a value. The elaboration date is stored with UTC kind.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ComprasAVincularAContratosDeVendasDTO: DTOBase
    {
        /// <summary>
        /// Itens is null until a caller assigns a list.
        /// </summary>
        public List<Item> Itens { get; set; }

        #region Auxiliares

        public class Item
        {
            #region Métodos de acesso

            public int IdItemDeOrdem { get; set; }

            public int IdOrdem { get; set; }

            public DateTime DataDeElaboracao
            {
                get => this.dataDeElaboracao;

                // Only the kind changes, never the ticks: a Local 08:00 stays 08:00, now labelled
                // Utc.
                set => this.dataDeElaboracao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
            private DateTime dataDeElaboracao;

            public int IdFornecedor { get; set; }

            public string NomeDoFornecedor { get; set; }

            public decimal Quantidade { get; set; }

            public decimal Valor { get; set; }

            #endregion
        }

        #endregion
    }
}
