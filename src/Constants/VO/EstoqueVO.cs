using System.Runtime.Serialization;

namespace Constants.VO
{
	/// <summary>Stock type; ItemDeEstoqueDTO.IdTipo holds its Id.</summary>
	public sealed class TipoDeEstoqueVO
	{
		public static readonly TipoDeEstoqueVO Combustivel = new TipoDeEstoqueVO(1, false);
		public static readonly TipoDeEstoqueVO Racao = new TipoDeEstoqueVO(2, false);
		public static readonly TipoDeEstoqueVO IngredienteParaRacao = new TipoDeEstoqueVO(3, false);
		public static readonly TipoDeEstoqueVO MedicamentoVeterinario = new TipoDeEstoqueVO(4, false);
		// A fruit-growing product belongs to a crop (ItemDeEstoqueDTO.IdCultura).
		public static readonly TipoDeEstoqueVO ProdutoDaFruticultura = new TipoDeEstoqueVO(5, true);

		private TipoDeEstoqueVO(int id, bool requerCultura) { Id = id; RequerCultura = requerCultura; }

		public int Id { get; }
		public bool RequerCultura { get; }
	}

	/// <summary>SPED item type; its Codigo is the text ItemDeEstoqueDTO.CodigoSped stores.</summary>
	public sealed class TipoSpedDeProdutoVO
	{
		public TipoSpedDeProdutoVO(string codigo, string nome) { Codigo = codigo; Nome = nome; }

		public string Codigo { get; }
		public string Nome { get; }
	}

	/// <summary>A plain id and name pair, the options of the filter lists.</summary>
	[DataContract(Namespace = "")]
	public class GenericoVO
	{
		[DataMember(EmitDefaultValue = false)]
		public int Id { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public string Nome { get; set; }
	}

	/// <summary>A searchable field; ArgumentosParaBuscaDTO.Valida checks the content by its Tipo ("Texto", "Inteiro").</summary>
	public sealed class CampoDeBuscaVO
	{
		public CampoDeBuscaVO(string nome, string tipo) { Nome = nome; Tipo = tipo; }

		public string Nome { get; }
		public string Tipo { get; }
	}
}
