/*
 * Pairs a contract id with the amount invoiced against it.
 */
namespace DataTransfer.DTO
{
    public class FaturamentoPorContratoDTO
    {
        public int IdContrato { get; set; }
        public decimal ValorFaturado { get; set; }
    }
}
