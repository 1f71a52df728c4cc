/*
 * Holds the filter for a cash flow statement: a period, the selected ids from IdsEmpresas and
 * IdsContasCorrentes with their name strings, and flags to include any company or checking
 * account. Each setter returns early on an equal value and otherwise stores it and raises
 * PropertyChanged, so listeners hear only of real changes. Copia and Clona build a copy whose id
 * collections are new lists rather than the source's own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO {
  public class FiltroDaDemonstracaoDeFluxoDeCaixaDTO : INotifyPropertyChanged {
    BasicPeriodoDTO _periodo;
    IEnumerable<int> _idsEmpresas;
    IEnumerable<int> _idsContasCorrentes;
    string _nomesDasEmpresas;
    string _nomesDasContasCorrentes;
    bool _isIncluirQualquerEmpresa;
    bool _isIncluirQualquerContaCorrente;

    /// <summary>
    /// The attribute targets the event's compiler-generated backing field, so serializing the
    /// filter does not try to serialize its subscribers.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public BasicPeriodoDTO Periodo {
      get { return _periodo; }
      set {
        if (Equals(_periodo, value)) return;
        _periodo = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Periodo)));
      }
    }
    public IEnumerable<int> IdsEmpresas {
      get { return _idsEmpresas; }
      set {
        // For a List or an array, Equals compares references, so assigning a new collection with
        // the same ids still replaces the field and raises the event.
        if (Equals(_idsEmpresas, value)) return;
        _idsEmpresas = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdsEmpresas)));
      }
    }
    public IEnumerable<int> IdsContasCorrentes {
      get { return _idsContasCorrentes; }
      set {
        if (Equals(_idsContasCorrentes, value)) return;
        _idsContasCorrentes = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdsContasCorrentes)));
      }
    }
    public string NomesDasEmpresas {
      get => _nomesDasEmpresas;
      set {
        // Ordinal comparison treats strings that differ only in case as different, so such a
        // change still notifies.
        if (string.Equals(_nomesDasEmpresas, value, StringComparison.Ordinal)) return;
        _nomesDasEmpresas = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NomesDasEmpresas)));
      }
    }
    public string NomesDasContasCorrentes {
      get => _nomesDasContasCorrentes;
      set {
        if (string.Equals(_nomesDasContasCorrentes, value, StringComparison.Ordinal)) return;
        _nomesDasContasCorrentes = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NomesDasContasCorrentes)));
      }
    }
    public bool IsIncluirQualquerEmpresa {
      get => _isIncluirQualquerEmpresa;
      set {
        if (_isIncluirQualquerEmpresa == value) return;
        _isIncluirQualquerEmpresa = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IsIncluirQualquerEmpresa)));
      }
    }
    public bool IsIncluirQualquerContaCorrente {
      get => _isIncluirQualquerContaCorrente;
      set {
        if (_isIncluirQualquerContaCorrente == value) return;
        _isIncluirQualquerContaCorrente = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IsIncluirQualquerContaCorrente)));
      }
    }

    /// <summary>
    /// Assigns through destino's setters, so each changed property raises PropertyChanged on
    /// destino. The ids are copied into new lists, so later changes to origem's collections do not
    /// reach destino. ToList throws ArgumentNullException when either id collection is null.
    /// </summary>
    public static void Copia(FiltroDaDemonstracaoDeFluxoDeCaixaDTO origem, FiltroDaDemonstracaoDeFluxoDeCaixaDTO destino) {
      destino.Periodo = origem.Periodo.Clone();
      destino.IdsEmpresas = origem.IdsEmpresas.ToList();
      destino.IdsContasCorrentes = origem.IdsContasCorrentes.ToList();
      destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
      destino.IsIncluirQualquerContaCorrente = origem.IsIncluirQualquerContaCorrente;
      destino.NomesDasEmpresas = origem.NomesDasEmpresas;
      destino.NomesDasContasCorrentes = origem.NomesDasContasCorrentes;
    }

    /// <summary>
    /// A fresh instance has no subscribers yet, so the notifications raised during Copia go
    /// unheard.
    /// </summary>
    public FiltroDaDemonstracaoDeFluxoDeCaixaDTO Clona() {
      var result = new FiltroDaDemonstracaoDeFluxoDeCaixaDTO();
      Copia(this, result);
      return result;
    }

    /// <summary>
    /// Copying the event to a local keeps the null check and the call on the same delegate, even if
    /// another thread unsubscribes between them.
    /// </summary>
    protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) {
      var handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
  }
}
