namespace Constants.VO
{
	/// <summary>MDF-e emitter type, numbered as the MDF-e tpEmit field.</summary>
	public sealed class TipoDeEmitenteDeMDFeVO
	{
		public static readonly TipoDeEmitenteDeMDFeVO PrestadorDeServico = new TipoDeEmitenteDeMDFeVO(1);
		public static readonly TipoDeEmitenteDeMDFeVO CargaPropria = new TipoDeEmitenteDeMDFeVO(2);
		public static readonly TipoDeEmitenteDeMDFeVO PrestadorDeServicoCTeGlobalizado = new TipoDeEmitenteDeMDFeVO(3);

		private TipoDeEmitenteDeMDFeVO(int codigo) { Codigo = codigo; }

		public int Codigo { get; }
	}

	/// <summary>Transport unit type, numbered as the MDF-e tpUnidTransp field.</summary>
	public sealed class TipoDeUnidadeDeTransporteVO
	{
		public static readonly TipoDeUnidadeDeTransporteVO RodoviarioTracao = new TipoDeUnidadeDeTransporteVO(1);
		public static readonly TipoDeUnidadeDeTransporteVO RodoviarioReboque = new TipoDeUnidadeDeTransporteVO(2);

		private TipoDeUnidadeDeTransporteVO(int codigo) { Codigo = codigo; }

		public int Codigo { get; }
	}

	/// <summary>Vehicle body type, coded as the MDF-e tpCar field.</summary>
	public sealed class TipoDeCarroceriaVO
	{
		public static readonly TipoDeCarroceriaVO NaoAplicavel00 = new TipoDeCarroceriaVO("00");

		private TipoDeCarroceriaVO(string codigo) { Codigo = codigo; }

		public string Codigo { get; }
	}

	/// <summary>Vehicle wheel set type, coded as the MDF-e tpRod field.</summary>
	public sealed class TipoDeRodadoVO
	{
		public static readonly TipoDeRodadoVO CavaloMecanico03 = new TipoDeRodadoVO("03");

		private TipoDeRodadoVO(string codigo) { Codigo = codigo; }

		public string Codigo { get; }
	}
}
