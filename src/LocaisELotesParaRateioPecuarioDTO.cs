/*
 * Holds a list of ItemDTO rows. Each row ties a location and cost center to an optional batch and
 * business unit, with entry and exit dates, capacity, quantity and a percentage for the rateio.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class LocaisELotesParaRateioPecuarioDTO
    {
        /// <summary>
        /// Left null until assigned, since nothing initializes it.
        /// </summary>
        public List<ItemDTO> Itens { get; set; }

        public class ItemDTO
        {
            public int IdLocal { get; set; }
            public int? IdLote { get; set; }
            public int IdCentroDeCusto { get; set; }
            public int? IdUnidadeDeNegocio { get; set; }
            public string NomeDoLocal { get; set; }
            public string NumeroDoLote { get; set; }
            public DateTime? DataDaEntrada { get; set; }
            public DateTime? DataDaSaida { get; set; }
            public decimal? Capacidade { get; set; }
            public decimal? QuantidadeProduzida { get; set; }

            public string AbreviaturaDaUnidadeDeMedida { get; set; }
            public string AbreviaturaDaUnidadeDeMedidaDoProduto { get; set; }

            /// <summary>
            /// Unlike the surrounding optional values, this is not nullable and defaults to 0.
            /// </summary>
            public decimal PercentagemParaRateio { get; set; }
        }
    }
}
