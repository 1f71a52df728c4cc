namespace Constants.Enumeration
{
	/// <summary>How often the instalments of a rule fall due.</summary>
	public enum FrequenciasDeVencimentosEnum
	{
		AVista
	}

	/// <summary>What happens to a due date that falls on a non-working day.</summary>
	public enum FormasDeTratamentoDeDiasNaoUteisEnum
	{
		Manter,
		AntecipaVencimentoParaOUltimoDiaUtil,
		PostergaVencimentoParaOProximoDiaUtil
	}

	/// <summary>Which instalment takes the remainder when the total does not divide evenly.</summary>
	public enum FormasDeAjusteDeRestoDeDivisaoEnum
	{
		RestoEmPrimeiraParcela,
		RestoEmUltimaParcela
	}
}
