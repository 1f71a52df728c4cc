/*
 * Carries a crop's id and name for integration.
 */
namespace DataTransfer.DTO
{
    public class CulturaIntegracaoDTO
    {
        public int IdCultura { get; set; }
        public string Nome { get; set; }
    }
}
