/*
 * Links a weighing, by IdPesagem, to a document identified by type, id and number, with a
 * reference date and the weight assigned to that link. It is a change-notifying object built on
 * DTOBase. Each setter returns early on an equal value; otherwise it stores the value and calls
 * OnPropertyChanged with its ks key.
 */
using System;

namespace DataTransfer.DTO {
    public class VinculoDePesagemDTO : DTOBase {
        private int idPesagem;
        public int IdPesagem {
            get {
                return idPesagem;
            }
            set {
                if (idPesagem == value)
                    return;

                idPesagem = value;
                OnPropertyChanged(ks.IdPesagem);
            }
        }

        private string tipoDeDocumento;
        public string TipoDeDocumento {
            get {
                return tipoDeDocumento;
            }
            set {
                // Ordinal comparison is exact, so a type written in different letter case counts
                // as a different value and notifies.
                if (string.Equals(tipoDeDocumento, value, StringComparison.Ordinal))
                    return;

                tipoDeDocumento = value;
                OnPropertyChanged(ks.TipoDeDocumento);
            }
        }

        private int idDocumento;
        public int IdDocumento {
            get {
                return idDocumento;
            }
            set {
                if (idDocumento == value)
                    return;

                idDocumento = value;
                OnPropertyChanged(ks.IdDocumento);
            }
        }

        private string numeroDoDocumento;
        public string NumeroDoDocumento {
            get {
                return numeroDoDocumento;
            }
            set {
                if (string.Equals(numeroDoDocumento, value, StringComparison.Ordinal))
                    return;

                numeroDoDocumento = value;
                OnPropertyChanged(ks.NumeroDoDocumento);
            }
        }

        private DateTime dataDeReferencia;
        public DateTime DataDeReferencia {
            get {
                return dataDeReferencia;
            }
            set {
                // Unlike ContratoDeMutuoDTO.Data, this date is stored with whatever Kind it
                // arrives with. DateTime.Equals ignores Kind, so the same clock time with another
                // Kind is not a change.
                if (DateTime.Equals(dataDeReferencia, value))
                    return;

                dataDeReferencia = value;
                OnPropertyChanged(ks.DataDeReferencia);
            }
        }

        private decimal pesoVinculado;
        public decimal PesoVinculado {
            get {
                return pesoVinculado;
            }
            set {
                if (decimal.Equals(pesoVinculado, value))
                    return;

                pesoVinculado = value;
                OnPropertyChanged(ks.PesoVinculado);
            }
        }
    }
}
