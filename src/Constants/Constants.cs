using System.Collections.Generic;

namespace Constants
{
	/// <summary>Fixed lists and code tables the DTOs check their values against.</summary>
	public static class Constants
	{
		/// <summary>Kinds of document a ModeloDeDocumentoDTO can be a template for.</summary>
		public static class TiposDeDocumentos
		{
			public static readonly IList<string> Tipos = new[] { "Carta de Custas", "Nota Fiscal de Serviços" };
		}

		/// <summary>DRE groups in statement order, as ContaContabilDTO.GrupoDoDRE names them.</summary>
		public static class GruposDoDRE
		{
			public static readonly IList<string> GruposCompativeisComUnidadesDeNegocio = new[]
			{
				"RECEITA BRUTA", "DEDUÇÕES DA RECEITA BRUTA", "RECEITA LÍQUIDA", "CUSTOS", "LUCRO BRUTO", "DESPESAS",
				"RESULTADO OPERACIONAL", "RECEITAS NÃO OPERACIONAIS", "DESPESAS NÃO OPERACIONAIS", "RESULTADO"
			};

			// A cost centre carries no revenue, so its budget holds only costs and expenses.
			public static readonly IList<string> GruposCompativeisComCentrosDeCustos = new[]
			{
				"CUSTOS", "DESPESAS", "TOTAL DOS CUSTOS E DESPESAS"
			};
		}

		/// <summary>The records a receipt can be issued from (ReciboDTO.Origem).</summary>
		public static class OrigensDeRecibos
		{
			public static readonly IList<string> Origens = new[] { "ContaAPagar", "AdiantamentoAFornecedor" };
		}

		/// <summary>Origins of accounting entries (LancamentoContabilDTO.Origem) and their descriptions.</summary>
		public static class OrigensDeLancamentosContabeis
		{
			private static readonly Dictionary<string, string> descricoes = new Dictionary<string, string>
			{
				{ "Manual", "Lançamento manual" },
				{ "ImplantacaoDeSaldo", "Implantação de saldo" },
			};

			/// <summary>The description of the origin; an origin not in the table is shown as it is stored.</summary>
			public static string Descricao(string origem)
			{
				return origem != null && descricoes.TryGetValue(origem, out var descricao) ? descricao : origem;
			}
		}

		/// <summary>Cattle categories by id, in the order the herd counts list them.</summary>
		public static class CategoriasAnimais
		{
			private static readonly string[] nomes = { "Bezerro", "Bezerra", "Novilho", "Novilha", "Boi", "Vaca", "Touro" };

			/// <summary>The category's name, or null for an unknown id.</summary>
			public static string Nome(int id) => id >= 1 && id <= nomes.Length ? nomes[id - 1] : null;

			/// <summary>The category's id, or 0 for an unknown name.</summary>
			public static int Id(string nome) => System.Array.IndexOf(nomes, nome) + 1;
		}
	}
}
