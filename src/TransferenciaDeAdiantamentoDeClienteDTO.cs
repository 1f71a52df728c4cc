/*
 * Holds a request to move a client advance between a source and a destination company and client,
 * with a reference date and an amount. Each setter skips a value equal to the stored one, and
 * otherwise stores it and raises PropertyChanged for that property. The date is passed through
 * ToUtc before it is stored.
 */
using System;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class TransferenciaDeAdiantamentoDeClienteDTO : INotifyPropertyChanged
    {
        #region Propriedades

        /// <summary>
        /// The check compares the incoming value, before ToUtc, with the stored value, after ToUtc.
        /// DateTime.Equals compares ticks only and ignores Kind, so a value with the same ticks but
        /// a different Kind is dropped with no conversion and no event.
        /// </summary>
        public DateTime DataReferencia { get { return dataReferencia; } set { if (DateTime.Equals(dataReferencia, value)) return; dataReferencia = value.ToUtc(); OnPropertyChanged(new PropertyChangedEventArgs("DataReferencia")); } }
        DateTime dataReferencia;

        public Int32 IdEmpresaDeOrigem { get { return idEmpresaDeOrigem; } set { if (idEmpresaDeOrigem == value) return; idEmpresaDeOrigem = value; OnPropertyChanged(new PropertyChangedEventArgs("IdEmpresaDeOrigem")); } }
        Int32 idEmpresaDeOrigem;

        public Int32 IdEmpresaDeDestino { get { return idEmpresaDeDestino; } set { if (idEmpresaDeDestino == value) return; idEmpresaDeDestino = value; OnPropertyChanged(new PropertyChangedEventArgs("IdEmpresaDeDestino")); } }
        Int32 idEmpresaDeDestino;

        public Int32 IdClienteDeOrigem { get { return idClienteDeOrigem; } set { if (idClienteDeOrigem == value) return; idClienteDeOrigem = value; OnPropertyChanged(new PropertyChangedEventArgs("IdClienteDeOrigem")); } }
        Int32 idClienteDeOrigem;

        public Int32 IdClienteDeDestino { get { return idClienteDeDestino; } set { if (idClienteDeDestino == value) return; idClienteDeDestino = value; OnPropertyChanged(new PropertyChangedEventArgs("IdClienteDeDestino")); } }
        Int32 idClienteDeDestino;

        /// <summary>
        /// Decimal.Equals compares numeric value, so setting 1.00m over a stored 1.0m raises no
        /// event and the stored scale stays 1.0m.
        /// </summary>
        public Decimal Valor { get { return valor; } set { if (Decimal.Equals(valor, value)) return; valor = value; OnPropertyChanged(new PropertyChangedEventArgs("Valor")); } }
        decimal valor;

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Excludes the event's delegate field from binary serialization, so listeners do not
        /// travel with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the last handler being removed between the null check
            // and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
