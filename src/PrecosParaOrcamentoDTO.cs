/*
 * Pairs IdVersaoDeOrcamento and IdContaContabil with a flat list of ItemDTO prices; items from
 * different groups share the one list and are told apart only by IdGrupo.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO {
	public class PrecosParaOrcamentoDTO {

		public int IdVersaoDeOrcamento { get; set; }
		public int IdContaContabil { get; set; }
		public string NomeDaContaContabil { get; set; }

		public List<ItemDTO> Itens { get; set; }

		public class ItemDTO {

			public int IdGrupo { get; set; }

			public int IdItem { get; set; }

			public string Descricao { get; set; }

			public string Unidade { get; set; }

			public decimal Preco { get; set; }

		}
	}
}
