using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
  public class ArvoreDeEventosCTASmartDTO : INotifyPropertyChanged
  {
    public class NodeAno
    {
      public int Ano { get; set; }

      public List<NodeMes> Meses { get; set; }
    }

    public class NodeMes
    {
      public int Mes { get; set; }

      public int Ano { get; set; }

      public List<NodeDia> Dias { get; set; }

      public string Descricao
      {
        get { return string.Format("{0:00}/{1:0000}", this.Mes, this.Ano); }
      }
    }

    public class NodeDia
    {
      public int Dia { get; set; }

      public int Mes { get; set; }

      public int Ano { get; set; }
      
      public string Descricao
      {
        get { return string.Format("{0:00}/{1:00}/{2:0000}", this.Dia, this.Mes, this.Ano); }
      }
    }

    List<NodeAno> anos;

    public List<NodeAno> Anos
    {
      get
      {
        return this.anos;
      }
      set
      {
        if (object.Equals(this.anos, value))
          return;

        this.anos = value;

        this.OnPropertyChanged(FieldNames.Anos);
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
