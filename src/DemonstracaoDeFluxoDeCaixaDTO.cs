/*
 * Holds a cash flow statement as groups of accounts, each group and account carrying its own
 * value, plus one overall ValorDaGeracaoDeCaixa total.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO {
  public class DemonstracaoDeFluxoDeCaixaDTO {
    public class GrupoDTO {
      public int Id { get; set; }
      public string Nome { get; set; }
      public decimal Valor { get; set; }
      public List<ContaDTO> Contas { get; set; }
    }

    public class ContaDTO {
      public int Id { get; set; }
      public string Nome { get; set; }
      public decimal Valor { get; set; }
    }

    public List<GrupoDTO> Grupos { get; set; }
    public decimal ValorDaGeracaoDeCaixa { get; set; }
  }
}
