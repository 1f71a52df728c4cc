/*
 * Holds one row per stock item and storage location, with its quantity and total value. Itens
 * starts as an empty list.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
  [AddINotifyPropertyChangedInterface]
  public class RelatorioDeEstoquePorItemELocalDTO
  {
    public class Item
    {
      public int IdItemDeEstoque { get; set; }
      public int IdLocalDeArmazenagem { get; set; }
      public int IdTipo { get; set; }
      public string NomeDoItemDeEstoque { get; set; }
      public string AbreviaturaDaUnidade { get; set; }
      public string NomeDoLocalDeArmazenagem { get; set; }
      public decimal Quantidade { get; set; }
      public decimal Valor { get; set; }
      /// <summary>
      /// Rounds to four places and returns 0 for zero quantity, so value 10 over quantity 3 gives
      /// 3.3333.
      /// </summary>
      public decimal CustoMedio { get { return Quantidade == 0 ? 0 : Math.Round(Valor / Quantidade, 4); } }
    }

    public List<Item> Itens = new List<Item>();
  }
}
