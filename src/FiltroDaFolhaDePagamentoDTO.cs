/*
 * Holds nullable year, month and category values used as a payroll filter.
 */
namespace DataTransfer.DTO
{
  public class FiltroDaFolhaDePagamentoDTO
  {
    public int? Ano { get; set; }
    public int? Mes { get; set; }
    public string Categoria { get; set; }
  }
}
