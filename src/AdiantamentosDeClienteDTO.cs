/*
 * Carries the rows of a customer advance statement: movements, plus opening and closing balance
 * rows. Data is stored after passing through ToUtc, and Natureza and Valor pick one side from the
 * debit and credit columns.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
  public class AdiantamentosDeClienteDTO
  {
    public class Item
    {
      public int IdPartida { get; set; }
      public string IdMovimentacao { get; set; }
      private DateTime? data;
      public DateTime? Data
      {
        get => data;
        set
        {
          data = value.ToUtc();
        }
      }
      public string Descricao { get; set; }
      public string Documento { get; set; }
      public decimal? ValorDebito { get; set; }
      public decimal? ValorCredito { get; set; }
      public decimal? ValorSaldo { get; set; }
      public bool IsSaldoFinal { get; set; }
      public bool IsSaldoInicial { get; set; }
      /// <summary>
      /// A null or zero credit falls to the debit side, so credit 0 with debit 50 gives DEBITO and
      /// Valor 50.
      /// </summary>
      public string Natureza => ValorCredito.HasValue && ValorCredito != 0 ? "CREDITO" : "DEBITO";
      public decimal? Valor => ValorCredito.HasValue && ValorCredito != 0 ? ValorCredito : ValorDebito;
      public int? IdContrato { get; set; }
      public string NumeroDoContrato { get; set; }
    }

    public List<Item> Itens { get; set; }
  }
}
