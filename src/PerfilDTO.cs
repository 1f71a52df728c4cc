/*
 * Represents a profile with an id, a name and a row timestamp as a bindable object whose setters
 * notify only on real changes. Helpers copy one profile's values onto another or make a detached
 * duplicate.
 */
using PropertyChanged;
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{

    public class PerfilDTO : INotifyPropertyChanged
    {
        private int id;
        private byte[] timeStamp;
        private string nome;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public byte[] TimeStamp
        {
            get
            {
                return timeStamp;
            }
            set
            {
                // Arrays use reference equality here, so a different array holding the same bytes
                // still raises the event.
                if (!object.Equals(timeStamp, value))
                {
                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }
        }

        public string Nome
        {
            get
            {
                return nome;
            }
            set
            {
                if (!string.Equals(nome, value, StringComparison.Ordinal))
                {
                    nome = value;
                    OnPropertyChanged(nameof(Nome));
                }
            }
        }

        /// <summary>
        /// Assigns through the setters, so destino raises PropertyChanged for each value that
        /// differs. The TimeStamp array reference is shared, not copied. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public static void Copia(PerfilDTO origem, PerfilDTO destino)
        {
           destino.Id = origem.Id;
           destino.Nome = origem.Nome;
           destino.TimeStamp = origem.TimeStamp;

        }

        /// <summary>
        /// The copy starts with no subscribers, so it can be edited without notifying listeners of
        /// the original.
        /// </summary>
        public PerfilDTO Clona()
        {
            var retorno = new PerfilDTO();
            Copia(this, retorno);
            return retorno;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
