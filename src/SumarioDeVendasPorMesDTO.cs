/*
 * Carries a sales quantity per company, stock item and business unit for one year and month, with
 * an end date.
 */
using System;

namespace DataTransfer.DTO {
  public class SumarioDeVendasPorMesDTO {
    public int IdEmpresa { get; set; }
    public int IdItemDeEstoque { get; set; }
    public int IdUnidadeDeNegocio { get; set; }
    public int Ano { get; set; }
    public int Mes { get; set; }
    public DateTime DataFinal { get; set; }
    public decimal Quantidade { get; set; }
  }
}
