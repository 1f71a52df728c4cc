/*
 * Carries the criteria for looking up a stock lot: the stock item id and the lot number. Each
 * setter raises PropertyChanged only when it receives a value different from the stored one, so a
 * bound view reacts to real edits without repeat notifications.
 */
#region código

using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable 168

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class FiltroDeConsultaDeLoteDeEstoqueDTO : INotifyPropertyChanged
    {
        private int idItemDeEstoque;
        public int IdItemDeEstoque
        {
            get => idItemDeEstoque;
            set
            {
                if (idItemDeEstoque == value)
                {
                    return;
                }

                idItemDeEstoque = value;
                RaisePropertyChanged(nameof(IdItemDeEstoque));
            }
        }

        private string numeroDoLote;
        public string NumeroDoLote
        {
            get => numeroDoLote;
            set
            {
                // Ordinal comparison, so a change in letter case alone still raises the event.
                if (string.Equals(numeroDoLote, value))
                {
                    return;
                }

                numeroDoLote = value;
                RaisePropertyChanged(nameof(NumeroDoLote));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
#endregion
