/*
 * Carries a feed loading-order filter: an emission period plus three flags, each choosing one
 * order state to include.
 */
namespace DataTransfer.DTO
{
	public class FiltroDeOrdensDeCarregamentoDeRacoesDTO
	{
		public BasicPeriodoDTO PeriodoDeEmissao { get; set; }
		public bool IsConsiderarOrdensAEmbarcar { get; set; }
		public bool IsConsiderarOrdensEmbarcadas { get; set; }
		public bool IsConsiderarOrdensEntregues { get; set; }
	} // class : FiltroDeOrdensDeCarregamentoDeRacoesDTO
}
