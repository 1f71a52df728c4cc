/*
 * Carries one item's stock position at a storage location: quantity, total value and average cost.
 * The minimum stock is nullable, so an item may have none.
 */
namespace DataTransfer.DTO
{
    public class EstoqueDePecaIntegracaoDTO
    {
        public int IdItem { get; set; }
        public string Grupo { get; set; }
        public string Item { get; set; }
        public string LocalDeArmazenagem { get; set; }
        public string UnidadeDeMedida { get; set; }
        public decimal? EstoqueMinimo { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal CustoMedio { get; set; }
    }
}
