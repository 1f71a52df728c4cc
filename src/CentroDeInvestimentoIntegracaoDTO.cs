/*
 * Carries an investment centre's id and name for integration.
 */
namespace DataTransfer.DTO
{
    public class CentroDeInvestimentoIntegracaoDTO
    {
        public int IdCentroDeInvestimento { get; set; }
        public string Nome { get; set; }
    }
}
