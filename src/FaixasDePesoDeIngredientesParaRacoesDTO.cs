/*
 * Holds three weight bands (micro, meso, macro) and a log entry with a timestamp and user name, as
 * a data transfer object that notifies listeners of changes. Each band and the outer object raise
 * PropertyChanged only when an assigned value differs from the stored one. The outer object does
 * not subscribe to its bands, so edits inside a band are reported only by that band's own event.
 * The log stores its timestamp after passing it through ToUtc and raises no notifications.
 */
using System;
using System.ComponentModel;
using Infra.TypeExtension;
// ReSharper disable InconsistentNaming
// ReSharper disable ClassNeverInstantiated.Global
namespace DataTransfer.DTO
{
   public class FaixasDePesoDeIngredientesParaRacoesDTO : INotifyPropertyChanged
   {
      #region Attributes

      private FaixaDTO microIngredientes;
      private FaixaDTO mesoIngredientes;
      private FaixaDTO macroIngredientes;
      private LogDTO log;

      #endregion

      #region Events

      /// <summary>
      /// The attribute targets the compiler-generated delegate field, so subscribers are left out
      /// when the object is serialized by a formatter that honors NonSerialized.
      /// </summary>
      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;

      #endregion

      #region Public Properties

      public FaixaDTO MicroIngredientes
      {
         get => microIngredientes;
         set
         {
            // FaixaDTO shows no Equals override, so this compares references: assigning a new band
            // with identical limits still raises the event, while reassigning the same instance or
            // null over null does not.
            if(Equals(microIngredientes, value)) return;
            microIngredientes = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(MicroIngredientes)));
         }
      }

      public FaixaDTO MesoIngredientes
      {
         get => mesoIngredientes;
         set
         {
            if(Equals(mesoIngredientes, value)) return;
            mesoIngredientes = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(MesoIngredientes)));
         }
      }

      public FaixaDTO MacroIngredientes
      {
         get => macroIngredientes;
         set
         {
            if(Equals(macroIngredientes, value)) return;
            macroIngredientes = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(MacroIngredientes)));
         }
      }

      public LogDTO Log
      {
         get => log;
         set
         {
            if(Equals(log, value)) return;
            log = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Log)));
         }
      }

      #endregion

      #region Protected Methods

      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
      {
         // The null-conditional invoke reads the delegate once, so nothing happens when there are
         // no subscribers, and an unsubscribe during this call cannot cause a null dereference.
         PropertyChanged?.Invoke(this, eventArgs);
      }

      #endregion

      #region Embedded Classes

      public class FaixaDTO : INotifyPropertyChanged
      {
         #region Attributes

         private decimal pesoMinimo;
         private decimal pesoMaximo;
         private decimal tolerancia;

         #endregion

         #region Events

         [field: NonSerialized]
         public event PropertyChangedEventHandler PropertyChanged;

         #endregion

         #region Public Properties

         public decimal PesoMinimo
         {
            get => pesoMinimo;
            set
            {
               // decimal.Equals compares numeric value, so 1.0m and 1.00m count as equal and raise
               // no event even though their scale differs.
               if(decimal.Equals(pesoMinimo, value)) return;
               pesoMinimo = value;
               OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoMinimo)));
            }
         }

         public decimal PesoMaximo
         {
            get => pesoMaximo;
            set
            {
               if(decimal.Equals(pesoMaximo, value)) return;
               pesoMaximo = value;
               OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoMaximo)));
            }
         }

         public decimal Tolerancia
         {
            get => tolerancia;
            set
            {
               if(decimal.Equals(tolerancia, value)) return;
               tolerancia = value;
               OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tolerancia)));
            }
         }

         #endregion

         #region Protected Methods

         protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
         {
            PropertyChanged?.Invoke(this, eventArgs);
         }

         #endregion
      }

      public class LogDTO
      {
         #region Attributes

         private DateTime dataEHora;

         #endregion

         #region Public Properties

         public DateTime DataEHora
         {
            get => dataEHora;
            // The field keeps whatever ToUtc returns, so reading the property back may not give
            // exactly the value that was assigned.
            set => dataEHora = value.ToUtc();
         }

         public string NomeDoUsuario { get; set; }

         #endregion
      }

      #endregion
   }
}
