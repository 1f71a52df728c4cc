/*
 * Seven independent boolean status flags for billable items. The class does not keep them
 * exclusive, so any combination can be set, including all false.
 */
namespace DataTransfer.DTO
{
	public class SituacoesDeFaturaveisDTO
    {
        public bool AguardandoEncaminhamento { get; set; }
        public bool AguardandoAutorizacao { get; set; }
        public bool FaturamentoAutorizado { get; set; }
        public bool RecebidoPorAdiantamento { get; set; }
        public bool Faturado { get; set; }
        public bool Cancelado { get; set; }
        public bool Compensado { get; set; }
    }
}
