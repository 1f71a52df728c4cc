namespace DataTransfer.DTO
{
	/// <summary>
	///   Data Transfer Object genérico. Utilizado para enviar ou receber dados da interface.
	///   Possui propriedades proprias que correspondem a campos de tabelas do banco de dados.
	///   NÃO utiliza atributos nem métodos relacionados com Entity.
	///</summary>
	#region Classe FiltroSelecaoDeCentrosDeCustosDTO

	public class FiltroSelecaoDeCentrosDeCustosDTO
	{
		#region Propriedades

		/// <summary>
		/// Four independent switches: the first pair selects by active state, the second by
		/// productive state, so both flags of a pair can be set together.
		/// </summary>
		public bool IsIncluirAtivos { get; set; }
		public bool IsIncluirInativos { get; set; }
		public bool IsIncluirProdutivos { get; set; }
		public bool IsIncluirNaoProdutivos { get; set; }

		#endregion Propriedades
	}

	#endregion Classe FiltroSelecaoDeCentrosDeCustosDTO
}
