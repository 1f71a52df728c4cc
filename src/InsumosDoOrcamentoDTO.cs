/*
 * Describes a budget's inputs as a grid: Colunas holds column descriptors with Index, stock item,
 * IdTalhao and Descricao, and Itens holds rows with item details and nullable decimal lists.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class InsumosDoOrcamentoDTO
    {
        public List<ColunaDTO> Colunas { get; set; }
        public List<LinhaDTO> Itens { get; set; }

        public class ColunaDTO
        {
            public int Index { get; set; }
            public int IdItemDeEstoque { get; set; }
            public int IdTalhao { get; set; }
            public String Descricao { get; set; }
        }

        public class LinhaDTO
        {
            /// <summary>
            /// A plain auto-property, so changes to it raise no notification.
            /// </summary>
            public bool IsSelected { get; set; }

            public int IdItemDeEstoque { get; set; }
            public String NomeDoItemDeEstoque { get; set; }
            public String Unidade { get; set; }
            public int IdGrupoDeEstoque { get; set; }
            /// <summary>
            /// Nothing here links list positions to ColunaDTO.Index, and both lists stay null until
            /// assigned.
            /// </summary>
            public List<Decimal?> Coeficientes { get; set; }
            public List<Decimal?> Areas { get; set; }

        }
    }
}
