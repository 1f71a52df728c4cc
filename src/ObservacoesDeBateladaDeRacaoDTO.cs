/*
 * Pairs a ration batch id with its free-text observations. Each setter raises PropertyChanged only
 * when it receives a value different from the stored one, so a view can bind to both.
 */
#region código

using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable 168

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class ObservacoesDeBateladaDeRacaoDTO : INotifyPropertyChanged
    {
        private int idBatelada;
        public int IdBatelada
        {
            get => idBatelada;
            set
            {
                if (idBatelada == value)
                {
                    return;
                }

                idBatelada = value;
                RaisePropertyChanged(nameof(IdBatelada));
            }
        }

        private string observacoes;
        public string Observacoes
        {
            get => observacoes;
            set
            {
                // Ordinal and null-tolerant; replacing null with an empty string, or the reverse,
                // still raises the event.
                if (string.Equals(observacoes, value))
                {
                    return;
                }

                observacoes = value;
                RaisePropertyChanged(nameof(Observacoes));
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
