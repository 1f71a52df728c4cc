/*
 * Holds approval search criteria and copies them field by field into another instance; Clona
 * builds a new instance and fills it through Copia.
 */
using Constants;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
  public class FiltroDeAprovacoesDTO : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    public BasicPeriodoDTO Periodo { get; set; }

    public IEnumerable<int> IdsEmpresas { get; set; }

    public string NomesDasEmpresas { get; set; }

    public bool IsIncluirQualquerEmpresa { get; set; }

    /// <summary>
    /// IdsEmpresas goes into a new list, so the two filters don't share one sequence; a null
    /// Periodo or IdsEmpresas in origem throws.
    /// </summary>
    public static void Copia(FiltroDeAprovacoesDTO origem, FiltroDeAprovacoesDTO destino)
    {
      destino.Periodo = origem.Periodo.Clone();
      destino.IdsEmpresas = origem.IdsEmpresas.ToList();
      destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
      destino.NomesDasEmpresas = origem.NomesDasEmpresas;
    }

    public FiltroDeAprovacoesDTO Clona()
    {
      FiltroDeAprovacoesDTO filtroDeAprovacoesDTO1 = new FiltroDeAprovacoesDTO();
      FiltroDeAprovacoesDTO.Copia(this, filtroDeAprovacoesDTO1);
      return filtroDeAprovacoesDTO1;
    }
  }
}
