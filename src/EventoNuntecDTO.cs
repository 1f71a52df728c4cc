/*
 * Holds one record with an id, a timestamp, an origin, a data string, an exceptions string and a
 * boolean flag, as an object that reports its own changes. Each setter compares the incoming value
 * with the stored one and, only when they differ, stores it and calls OnPropertyChanged with the
 * property's name. Bound listeners therefore hear only real changes, and DataEHora is passed
 * through the ToUtc extension before it is kept.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Constants;
using DataTransfer.DTO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class EventoNuntecDTO : INotifyPropertyChanged
    {
        #region Properties

        private System.Int32 _Id;
        public System.Int32 Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
        }

        private System.DateTime _DataEHora;
        public System.DateTime DataEHora
        {
            get { return _DataEHora; }
            set
            {
                // The check uses the incoming value as given, but what gets stored is the result
                // of ToUtc, so the stored value can differ from the one the caller assigned.
                if (!_DataEHora.Equals(value))
                {
                    _DataEHora = value.ToUtc();
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataEHora)));
                }
            }
        }

        private System.String _Origem;
        public System.String Origem
        {
            get { return _Origem; }
            set
            {
                // Ordinal comparison matches raw characters, so a change of letter case alone
                // still counts as a change and raises the event; two nulls compare equal, so
                // assigning null twice raises nothing.
                if (!string.Equals(_Origem,value,StringComparison.Ordinal))
                {
                    _Origem = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Origem)));
                }
            }
        }

        private System.String _Dados;
        public System.String Dados
        {
            get { return _Dados; }
            set
            {
                if (!string.Equals(_Dados,value,StringComparison.Ordinal))
                {
                    _Dados = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dados)));
                }
            }
        }

        private System.String _Excecoes;
        public System.String Excecoes
        {
            get { return _Excecoes; }
            set
            {
                if (!string.Equals(_Excecoes,value,StringComparison.Ordinal))
                {
                    _Excecoes = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Excecoes)));
                }
            }
        }

        private System.Boolean _IsPossuiExcecoes;
        public System.Boolean IsPossuiExcecoes
        {
            get { return _IsPossuiExcecoes; }
            set
            {
                if (_IsPossuiExcecoes != value)
                {
                    _IsPossuiExcecoes = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsPossuiExcecoes)));
                }
            }
        }
        #endregion


        public EventoNuntecDTO()
        {
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate field, so
        /// subscribers are not carried along when the object is binary-serialized.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter calls this after storing its value; the null check skips the call when no
        /// one has subscribed, and the sender passed is always this instance.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }
    }

}
