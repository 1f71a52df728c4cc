/*
 * Holds a reference rate record with its id, TimeStamp bytes, name, active flag, and latest
 * reference date and value. Each setter returns early when the new value equals the stored one,
 * and otherwise stores it and raises PropertyChanged.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO {
  public class TaxaReferencialDTO : INotifyPropertyChanged {
    int _id;
    byte[] _timeStamp;
    string _nome;
    bool _isAtiva;
    DateTime _ultimaDataDeReferencia;
    decimal _ultimoValor;

    /// <summary>
    /// The attribute applies to the event's backing field, so subscribers are left out when the
    /// object is serialized.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public int Id {
      get { return _id; }
      set {
        if (_id == value) return;
        _id = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
      }
    }
    public byte[] TimeStamp {
      get { return _timeStamp; }
      set {
        // Arrays do not override Equals, so this compares references. A new array with identical
        // bytes counts as a change and raises the event.
        if (Equals(_timeStamp, value)) return;
        _timeStamp = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
      }
    }
    public string Nome {
      get => _nome;
      set {
        if (string.Equals(_nome, value, StringComparison.Ordinal)) return;
        _nome = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
      }
    }
    public bool IsAtiva {
      get => _isAtiva;
      set {
        if (_isAtiva == value) return;
        _isAtiva = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IsAtiva)));
      }
    }
    public DateTime UltimaDataDeReferencia {
      get => _ultimaDataDeReferencia;
      set {
        // DateTime equality compares ticks and ignores Kind, so a value that differs only in Kind
        // is not treated as a change.
        if (_ultimaDataDeReferencia == value) return;
        _ultimaDataDeReferencia = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(UltimaDataDeReferencia)));
      }
    }
    public decimal UltimoValor {
      get => _ultimoValor;
      set {
        if (_ultimoValor == value) return;
        _ultimoValor = value;
        NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(UltimoValor)));
      }
    }

    /// <summary>
    /// Reading the delegate into a local first means an unsubscription on another thread cannot
    /// empty it between the null check and the call.
    /// </summary>
    protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) {
      var handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
  }
}
