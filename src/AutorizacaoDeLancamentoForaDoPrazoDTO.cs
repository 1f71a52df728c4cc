/*
 * Holds an authorization record: a string uid, an integer id and user id, a byte-array stamp, two
 * periods and a reason text. Every setter compares the new value with the stored one and calls
 * OnPropertyChanged with the property's name only when they differ, so reassigning an equal value
 * is silent.
 */
using System;


namespace DataTransfer.DTO
{
    public class AutorizacaoDeLancamentoForaDoPrazoDTO : DTOBase
    {
        private string uid;
        private int id;
        private Byte[] timeStamp;
        private int idUsuario;
        private PeriodoDTO periodoDeReferencia;
        private PeriodoDTO periodoDeVigencia;
        private string motivo;


        public string Uid
        {
            get { return uid; }
            set
            {
                // Ordinal comparison is case-sensitive: "abc" to "ABC" notifies, while null to
                // null does not.
                if (string.Equals(uid, value, StringComparison.Ordinal)) return;
                uid = value;
                OnPropertyChanged("Uid");
            }
        }


        public int Id
        {
            get { return id; }
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged("Id");
            }
        }


        public Byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // Equals on arrays compares references, so a new array with the same bytes still
                // counts as a change and notifies.
                if (Equals(timeStamp, value)) return;
                timeStamp = value;
                OnPropertyChanged("TimeStamp");
            }
        }


        public int IdUsuario
        {
            get { return idUsuario; }
            set
            {
                if (idUsuario == value) return;
                idUsuario = value;
                OnPropertyChanged("IdUsuario");
            }
        }


        public PeriodoDTO PeriodoDeReferencia
        {
            get { return periodoDeReferencia; }
            set
            {
                // Uses object.Equals, so whether an equal but distinct PeriodoDTO notifies depends
                // on whether PeriodoDTO overrides Equals.
                if (Equals(periodoDeReferencia, value)) return;
                periodoDeReferencia = value;
                OnPropertyChanged("PeriodoDeReferencia");
            }
        }


        public PeriodoDTO PeriodoDeVigencia
        {
            get { return periodoDeVigencia; }
            set
            {
                if (Equals(periodoDeVigencia, value)) return;
                periodoDeVigencia = value;
                OnPropertyChanged("PeriodoDeVigencia");
            }
        }


        public string Motivo
        {
            get { return motivo; }
            set
            {
                if (string.Equals(motivo, value, StringComparison.Ordinal)) return;
                motivo = value;
                OnPropertyChanged("Motivo");
            }
        }
    }
}
