/*
 * Plain record that pairs IdOrigem with three text fields, HistoricoContabil, Observacoes and
 * HistoricoLCDPR, and has no logic.
 */
namespace DataTransfer.DTO
{
    public class HistoricoLCDPRDTO
    {
        public int IdOrigem { get; set; }
        public string HistoricoContabil { get; set; }
        public string Observacoes { get; set; }
        public string HistoricoLCDPR { get; set; }
    }
}
