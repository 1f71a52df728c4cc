/*
 * Holds one combination of storage place, stock item and optional lote ids, and each setter raises
 * PropertyChanged with the property name only when the value actually changes.
 */
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class LocalItemLoteDTO : INotifyPropertyChanged
    {
        private int idLocal;
        public int IdLocal
        {
            get => idLocal;
            set
            {
                if (idLocal == value) return;
                idLocal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdLocal)));
            }
        }
        private int idItem;
        public int IdItem
        {
            get => idItem;
            set
            {
                if (idItem == value) return;
                idItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdItem)));
            }
        }

        private int? idLote;
        public int? IdLote
        {
            get => idLote;
            set
            {
                // Lifted comparison on int?: null to null counts as equal and raises nothing,
                // while null to 0 or 0 to null is a change.
                if (idLote == value) return;
                idLote = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdLote)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
