/*
 * Holds preferences for outgoing notas fiscais as three ids: company, inscrição estadual and an
 * optional ano agrícola. Each setter raises PropertyChanged with the property name only when the
 * new value differs from the stored one.
 */
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class PreferenciasNotaFiscalDeSaidaDTO : INotifyPropertyChanged
    {
        private int idEmpresa;
        public int IdEmpresa
        {
            get => idEmpresa;
            set
            {
                if (idEmpresa == value) return;
                idEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
            }
        }

        private int idInscricaoEstadual;
        public int IdInscricaoEstadual
        {
            get => idInscricaoEstadual;
            set
            {
                if (idInscricaoEstadual == value) return;
                idInscricaoEstadual = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdInscricaoEstadual)));
            }
        }

        private int? idAnoAgricola;
        public int? IdAnoAgricola
        {
            get => idAnoAgricola;
            set
            {
                // With int?, setting null when the field is already null is no change, while
                // moving between null and any number, 0 included, raises the event.
                if (idAnoAgricola == value) return;
                idAnoAgricola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAnoAgricola)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
