/*
 * Holds one budget version's ledger account with its groups split into available and allocated
 * lists, each group carrying priced items; BindingList raises change notifications as entries are
 * added or removed.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class ComposicaoDeContaDeOrcamentoDTO
    {
        public int IdVersaoDeOrcamento { get; set; }
        public int IdContaContabil { get; set; }
        public String NomeDaContaContabil { get; set; }

        public BindingList<GrupoDTO> GruposDisponiveis { get; set; }
        public BindingList<GrupoDTO> GruposAlocados { get; set; }

        public class GrupoDTO
        {
            public int IdGrupo { get; set; }
            public String Nome { get; set; }

            public BindingList<ItemDTO> Itens { get; set; }
        }

        public class ItemDTO
        {
            /// <summary>
            /// Repeats the owning group's id so an item stays traceable when read apart from its
            /// group.
            /// </summary>
            public int IdGrupo { get; set; }
            public int IdItem { get; set; }
            public String Descricao { get; set; }
            public String Unidade { get; set; }
            public Decimal Preco { get; set; }
        }
    }
}
