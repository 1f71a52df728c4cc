/*
 * Holds an int month count and two flags, and raises PropertyChanged through
 * INotifyPropertyChanged only when a setter receives a value different from the stored one.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
  public class PreferenciasDeServicosAFaturarDTO : INotifyPropertyChanged
  {
    private int numeroDeMesesParaFaturamento;
    private bool isConsolidarNotasDoMesmoSacado;
    private bool isEditarNotas;
    /// <summary>
    /// The field: target applies NonSerialized to the compiler-generated delegate field, so
    /// subscribers are not serialized by formatters that honour that attribute.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public int NumeroDeMesesParaFaturamento
    {
      get
      {
        return this.numeroDeMesesParaFaturamento;
      }
      set
      {
        PreferenciasDeServicosAFaturarDTO serviceInvoicePreferencesDto = this;
        if (this.numeroDeMesesParaFaturamento == value)
          return;
        this.numeroDeMesesParaFaturamento = value;
        serviceInvoicePreferencesDto.NotifyPropertyChanged(ks.NumeroDeMesesParaFaturamento);
      }
    }

    public bool IsConsolidarNotasDoMesmoSacado
    {
      get
      {
        return this.isConsolidarNotasDoMesmoSacado;
      }
      set
      {
        PreferenciasDeServicosAFaturarDTO serviceInvoicePreferencesDto = this;
        if (this.isConsolidarNotasDoMesmoSacado == value)
          return;
        this.isConsolidarNotasDoMesmoSacado = value;
        serviceInvoicePreferencesDto.NotifyPropertyChanged(ks.IsConsolidarNotasDoMesmoSacado);
      }
    }

    public bool IsEditarNotas
    {
      get
      {
        return this.isEditarNotas;
      }
      set
      {
        PreferenciasDeServicosAFaturarDTO serviceInvoicePreferencesDto = this;
        if (this.isEditarNotas == value)
          return;
        this.isEditarNotas = value;
        serviceInvoicePreferencesDto.NotifyPropertyChanged(ks.IsEditarNotas);
      }
    }

    protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      // Copying the delegate to a local before the null check means a handler removed on another
      // thread in between cannot cause a null invocation. With no subscribers, nothing happens.
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if (propertyChanged != null)
        propertyChanged((object) this, eventArgs);
    }
  }
}
