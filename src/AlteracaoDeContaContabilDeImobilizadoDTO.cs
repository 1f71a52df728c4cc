using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
  public class AlteracaoDeContaContabilDeImobilizadoDTO : INotifyPropertyChanged
  {
    List<int> idsItens;

    public List<int> IdsItens
    {
      get
      {
        return this.idsItens;
      }
      set
      {
        if (object.Equals(this.idsItens, value))
          return;

        this.idsItens = value;

        this.OnPropertyChanged(FieldNames.IdsItens);
      }
    }

    int idConta;

    public int IdConta
    {
      get
      {
        return this.idConta;
      }
      set
      {
        if (this.idConta == value)
          return;

        this.idConta = value;

        this.OnPropertyChanged(FieldNames.IdConta);
      }
    }

    [field: NonSerialized]
    [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
    public event PropertyChangedEventHandler PropertyChanged;

    [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
    [DebuggerNonUserCode]
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      var handler = this.PropertyChanged;
      if (handler != null)
        handler(this, eventArgs);
    }
  }
}
