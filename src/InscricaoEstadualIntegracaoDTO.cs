/*
 * Carries a state registration's id, number and description, linked to its company by IdEmpresa.
 */
namespace DataTransfer.DTO
{
    public class InscricaoEstadualIntegracaoDTO
    {
        public int IdInscricaoEstadual { get; set; }
        public int IdEmpresa { get; set; }
        public string Numero { get; set; }
        public string Descricao { get; set; }
    }
}
