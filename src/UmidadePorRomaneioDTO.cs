/*
 * Plain container for a record's destination, stock item, net weight and observed percentage, with
 * the period given as year, month and Quinzena.
 */
namespace DataTransfer.DTO
{
    public class UmidadePorRomaneioDTO
    {
        public int IdRomaneio { get; set; }
        public int IdLocalDestino { get; set; }
        public int IdItemDeEstoque { get; set; }
        public int Ano { get; set; }
        public int Mes { get; set; }
        public int Quinzena { get; set; }
        public int PesoLiquidoDestino { get; set; }
        public decimal PercentagemObservada { get; set; }
    }
}
