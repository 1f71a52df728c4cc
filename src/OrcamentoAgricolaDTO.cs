/*
 * Carries a budget version id, area and production units and a flat list of items, each giving an
 * account id, variable cost type, description, value and per-unit value. Nothing here computes or
 * checks those values.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class OrcamentoAgricolaDTO
    {
        public Int32 IdVersao { get; set; }
        public String UnidadeDeArea { get; set; }
        public String UnidadeDeProducao { get; set; }

        public List<ItemDTO> Itens { get; set; }

        public class ItemDTO
        {
            public Int32 IdConta { get; set; }
            public String TipoDeCustoVariavel { get; set; }
            public String Descricao { get; set; }
            public Decimal Valor { get; set; }
            public Decimal ValorPorUnidade { get; set; }
        }
    }
}
