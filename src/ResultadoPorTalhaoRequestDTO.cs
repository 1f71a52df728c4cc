/*
 * Bundles the preferences and the filter that are sent together as one ResultadoPorTalhao request.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
  [AddINotifyPropertyChangedInterface]
  public class ResultadoPorTalhaoRequestDTO
  {
    public PreferenciasDeResultadoPorTalhaoDTO Preferencias { get; set; }

    public FiltroDeResultadoPorTalhaoDTO Filtro { get; set; }
  }
}
