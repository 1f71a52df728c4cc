/*
 * Holds one amount for a company and client pair.
 */
namespace DataTransfer.DTO
{
    public class SaldoDeAdiantamentoPorClienteDTO {
		public int IdEmpresa { get; set; }
		public int IdCliente { get; set; }
		public decimal Valor { get; set; }
    }
}
