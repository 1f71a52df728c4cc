/*
 * Carries data contracts whose members serialize under the short names in their DataMember
 * attributes, not under the property names. Renaming a property therefore leaves the payload
 * unchanged, while editing a Name changes it. RateioDTO holds ids, an optional IdUnidadeDeNegocio,
 * a reference date tagged as UTC, and two lists. Origem entries pair IdContaContabil with a
 * decimal ValorARatear. Destino entries pair TipoDeDestino and IdDestino with an optional
 * IdUnidadeDeNegocio and a decimal Percentagem. Every setter notifies only on a real change.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
  [DataContract(Name = "DC090")]
  public class RateioDTO : DTOBase
  {
    private int idEmpresa;
    private int idAnoAgricola;
    private int idCentroDeCustos;
    private int? idUnidadeDeNegocio;
    private DateTime dataDeReferencia;
    private List<RateioDTO.Origem> origens;
    private List<RateioDTO.Destino> destinos;

    [DataMember(Name = "A")]
    public int IdEmpresa
    {
      get
      {
        return this.idEmpresa;
      }
      set
      {
        RateioDTO rateioDto = this;
        if (this.idEmpresa == value)
          return;
        this.idEmpresa = value;
        rateioDto.NotifyPropertyChanged(ks.IdEmpresa);
      }
    }

    [DataMember(Name = "B")]
    public int IdAnoAgricola
    {
      get
      {
        return this.idAnoAgricola;
      }
      set
      {
        RateioDTO rateioDto = this;
        if (this.idAnoAgricola == value)
          return;
        this.idAnoAgricola = value;
        rateioDto.NotifyPropertyChanged(ks.IdAnoAgricola);
      }
    }

    [DataMember(Name = "C")]
    public int IdCentroDeCustos
    {
      get
      {
        return this.idCentroDeCustos;
      }
      set
      {
        RateioDTO rateioDto = this;
        if (this.idCentroDeCustos == value)
          return;
        this.idCentroDeCustos = value;
        rateioDto.NotifyPropertyChanged(ks.IdCentroDeCustos);
      }
    }

    [DataMember(Name = "D")]
    public int? IdUnidadeDeNegocio
    {
      get
      {
        return this.idUnidadeDeNegocio;
      }
      set
      {
        RateioDTO rateioDto = this;
        // Boxing an empty nullable gives null, so null against null counts as unchanged, while two
        // values compare by their ints.
        if (object.Equals((object) this.idUnidadeDeNegocio, (object) value))
          return;
        this.idUnidadeDeNegocio = value;
        rateioDto.NotifyPropertyChanged(ks.IdUnidadeDeNegocio);
      }
    }

    [DataMember(Name = "E")]
    public DateTime DataDeReferencia
    {
      get
      {
        return this.dataDeReferencia;
      }
      set
      {
        RateioDTO rateioDto = this;
        // DateTime.Equals compares ticks and ignores Kind. A value with the same ticks but a
        // different Kind returns here, and the stored Kind stays as it was.
        if (DateTime.Equals(this.dataDeReferencia, value))
          return;
        // SpecifyKind relabels without converting. Assigning a Local 10:00 stores 10:00 marked
        // Utc, not the equivalent UTC instant, so the label is accurate only for values already in
        // UTC.
        this.dataDeReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc);
        rateioDto.NotifyPropertyChanged(ks.DataDeReferencia);
      }
    }

    [DataMember(Name = "F")]
    public List<RateioDTO.Origem> Origens
    {
      get
      {
        return this.origens;
      }
      set
      {
        RateioDTO rateioDto = this;
        // List<T> does not override Equals, so this compares references, and in-place edits to
        // Origens raise nothing. Destinos behaves the same way.
        if (object.Equals((object) this.origens, (object) value))
          return;
        this.origens = value;
        rateioDto.NotifyPropertyChanged(ks.Origens);
      }
    }

    [DataMember(Name = "G")]
    public List<RateioDTO.Destino> Destinos
    {
      get
      {
        return this.destinos;
      }
      set
      {
        RateioDTO rateioDto = this;
        if (object.Equals((object) this.destinos, (object) value))
          return;
        this.destinos = value;
        rateioDto.NotifyPropertyChanged(ks.Destinos);
      }
    }

    /// <summary>
    /// Origem implements INotifyPropertyChanged itself instead of deriving from DTOBase, so it
    /// carries its own event and raising helper.
    /// </summary>
    [DataContract(Name = "DC091")]
    public class Origem : INotifyPropertyChanged
    {
      private int idContaContabil;
      private Decimal valorARatear;
      /// <summary>
      /// DataContractSerializer writes only DataMember members, so the event is already left out
      /// there. NonSerialized also keeps the backing field out of formatters that honour it.
      /// </summary>
      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;

      [DataMember(Name = "A")]
      public int IdContaContabil
      {
        get
        {
          return this.idContaContabil;
        }
        set
        {
          RateioDTO.Origem origem = this;
          if (this.idContaContabil == value)
            return;
          this.idContaContabil = value;
          origem.NotifyPropertyChanged(ks.IdContaContabil);
        }
      }

      [DataMember(Name = "B")]
      public Decimal ValorARatear
      {
        get
        {
          return this.valorARatear;
        }
        set
        {
          RateioDTO.Origem origem = this;
          if (Decimal.Equals(this.valorARatear, value))
            return;
          this.valorARatear = value;
          origem.NotifyPropertyChanged(ks.ValorARatear);
        }
      }

      /// <summary>
      /// DebuggerNonUserCode makes the debugger step over this helper. The local copy guards
      /// against the handler becoming null between the check and the call.
      /// </summary>
      [DebuggerNonUserCode]
      protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
      {
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if (propertyChanged != null)
          propertyChanged((object) this, eventArgs);
      }
    }

    /// <summary>
    /// Unlike Origem, Destino derives from DTOBase and forwards its notifications to the inherited
    /// OnPropertyChanged.
    /// </summary>
    [DataContract(Name = "DC092")]
    public class Destino : DTOBase
    {
      private int tipoDeDestino;
      private int idDestino;
      private int? idUnidadeDeNegocio;
      private Decimal percentagem;

      [DataMember(Name = "A")]
      public int TipoDeDestino
      {
        get
        {
          return this.tipoDeDestino;
        }
        set
        {
          RateioDTO.Destino destino = this;
          if (this.tipoDeDestino == value)
            return;
          this.tipoDeDestino = value;
          destino.NotifyPropertyChanged(ks.TipoDeDestino);
        }
      }

      [DataMember(Name = "B")]
      public int IdDestino
      {
        get
        {
          return this.idDestino;
        }
        set
        {
          RateioDTO.Destino destino = this;
          if (this.idDestino == value)
            return;
          this.idDestino = value;
          destino.NotifyPropertyChanged(ks.IdDestino);
        }
      }

      [DataMember(Name = "C")]
      public int? IdUnidadeDeNegocio
      {
        get
        {
          return this.idUnidadeDeNegocio;
        }
        set
        {
          RateioDTO.Destino destino = this;
          if (object.Equals((object) this.idUnidadeDeNegocio, (object) value))
            return;
          this.idUnidadeDeNegocio = value;
          destino.NotifyPropertyChanged(ks.IdUnidadeDeNegocio);
        }
      }

      [DataMember(Name = "D")]
      public Decimal Percentagem
      {
        get
        {
          return this.percentagem;
        }
        set
        {
          RateioDTO.Destino destino = this;
          // The value is stored as given, with no range check and no check that percentages across
          // Destinos add up to any total.
          if (Decimal.Equals(this.percentagem, value))
            return;
          this.percentagem = value;
          destino.NotifyPropertyChanged(ks.Percentagem);
        }
      }

      protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

    /// <summary>
    /// Forwards to the OnPropertyChanged inherited from DTOBase, as the nested Destino does.
    /// </summary>
    protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
  }
}
