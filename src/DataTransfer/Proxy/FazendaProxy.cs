/*
 * Holds a farm entry's id, name and checked flag for binding, and raises PropertyChanged through
 * OnPropertyChanged only when a setter receives a different value. The name is compared ordinally,
 * so null to null raises nothing. The class has no data contract attributes and no copy helper.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.Proxy
{
    public class FazendaProxy : INotifyPropertyChanged
    {
        int id;
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                FazendaProxy fazenda = this;
                if (this.id == value)
                {
                    return;
                }
                this.id = value;
                fazenda.OnPropertyChanged(PropertyChangedEventArgsCache.Id);
            }
        }

        string nome;
        public string Nome
        {
            get
            {
                return this.nome;
            }
            set
            {
                FazendaProxy fazenda = this;
                // Under ordinal comparison, a change in letter case alone counts as a change.
                if (String.Equals(this.nome, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nome = value;
                fazenda.OnPropertyChanged(PropertyChangedEventArgsCache.Nome);
            }
        }

        bool isChecked;
        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                FazendaProxy fazenda = this;
                if (this.isChecked == value)
                {
                    return;
                }
                this.isChecked = value;
                fazenda.OnPropertyChanged(PropertyChangedEventArgsCache.IsChecked);
            }
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of formatter-based
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local first means a concurrent unsubscribe cannot null it
            // between the check and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
