/*
 * Holds the reference date and the lists of storage-location and type ids for the stock report,
 * with change notification woven in by PropertyChanged. Clona builds a fresh instance and fills it
 * through Copia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
  [AddINotifyPropertyChangedInterface]
  public class FiltroDoRelatorioDeEstoquePorItemELocalDTO
  {
    private DateTime dataReferencia;

    public DateTime DataReferencia
    {
      get => dataReferencia;
      set
      {
        dataReferencia = value.ToUtc();
      }
    }

    public List<int> IdsLocaisDeArmazenagem { get; set; }

    public List<int> IdsTipos { get; set; }

    public static void Copia(FiltroDoRelatorioDeEstoquePorItemELocalDTO origem, FiltroDoRelatorioDeEstoquePorItemELocalDTO destino)
    {
      destino.DataReferencia = origem.DataReferencia;
      // ToList gives destino its own lists, so later edits don't leak between the two filters, and
      // a null source list throws here.
      destino.IdsTipos = origem.IdsTipos.ToList();
      destino.IdsLocaisDeArmazenagem = origem.IdsLocaisDeArmazenagem.ToList();
    }

    public FiltroDoRelatorioDeEstoquePorItemELocalDTO Clona()
    {
      var clone = new FiltroDoRelatorioDeEstoquePorItemELocalDTO();
      Copia(this, clone);
      return clone;
    }
  }
}
