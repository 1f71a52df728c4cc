/*
 * Carries five values for one record and raises PropertyChanged with the property's name whenever
 * a setter stores a value different from the current one, so a bound view or listener can follow
 * edits; every setter compares first and returns early on an equal value, so repeating an
 * assignment raises nothing.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class FaseDeCulturaDTO : INotifyPropertyChanged
    {
        private int _id;
        private byte[] _timeStamp;
        private int _idCultura;
        private int _sequencia;
        private string _nome;

        /// <summary>
        /// The attribute applies to the delegate field behind the event, so serialization that
        /// honors NonSerialized leaves the subscribed handlers out.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public byte[] TimeStamp
        {
            get => _timeStamp;
            set
            {
                // Equals on two arrays compares references, so a new array holding the same bytes
                // still counts as a change and raises the event.
                if (Equals(_timeStamp, value)) return;
                _timeStamp = value;
                OnPropertyChanged(nameof(TimeStamp));
            }
        }

        public int IdCultura
        {
            get => _idCultura;
            set
            {
                if (_idCultura == value) return;
                _idCultura = value;
                OnPropertyChanged(nameof(IdCultura));
            }
        }

        public int Sequencia
        {
            get => _sequencia;
            set
            {
                if (_sequencia == value) return;
                _sequencia = value;
                OnPropertyChanged(nameof(Sequencia));
            }
        }

        public string Nome
        {
            get => _nome;
            set
            {
                // Ordinal comparison is case-sensitive: "a" then "A" raises the event, while null
                // then null does not.
                if (string.Equals(_nome, value, StringComparison.Ordinal)) return;
                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        /// <summary>
        /// With no subscribers the null-conditional call does nothing; protected so a derived type
        /// can raise notifications for its own properties.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
