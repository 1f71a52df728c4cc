/*
 * Carries a unit of measure with an optional base unit id and the number of base units that one of
 * this unit equals.
 */
namespace DataTransfer.DTO
{
    public class UnidadeDeMedidaIntegracaoDTO
    {
        public int IdUnidade { get; set; }
        public string Abreviatura { get; set; }
        public int? IdUnidadeBasica { get; set; }
        public decimal QuantidadeDeUnidadesBasicas { get; set; }
    }
}
