using PropertyChanged;
using System;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Animal batch record with an id, a concurrency-style TimeStamp, a location and a number.
    /// Change notification comes from the attribute, and each setter skips unchanged values. Copia
    /// copies field by field and duplicates the TimeStamp buffer. Clona therefore returns an
    /// independent copy whose array is not shared with the original.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class LoteDeAnimaisDTO
    {
        private int id;
        public int Id
        {
            get { return id; }
            set
            {
                if (id == value) return;
                id = value;
            }
        }

        private byte[] timeStamp;
        public byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // object.Equals on arrays compares references, so a different array holding
                // identical bytes is still stored.
                if (object.Equals(timeStamp, value)) return;
                timeStamp = value;
            }
        }

        private int idLocal;
        public int IdLocal
        {
            get { return idLocal; }
            set
            {
                if (idLocal == value) return;
                idLocal = value;
            }
        }

        private string nomeDoLocal;
        public string NomeDoLocal
        {
            get { return nomeDoLocal; }
            set
            {
                if (nomeDoLocal == value) return;
                nomeDoLocal = value;
            }
        }

        private string numero;
        public string Numero
        {
            get { return numero; }
            set
            {
                if (numero == value) return;
                numero = value;
            }
        }

        public static void Copia(LoteDeAnimaisDTO origem, LoteDeAnimaisDTO destino)
        {
            destino.IdLocal = origem.IdLocal;
            destino.NomeDoLocal = origem.NomeDoLocal;
            destino.Id = origem.Id;
            destino.Numero = origem.Numero;
            // ToArray gives the destination its own buffer, so later changes to either array stay
            // separate. A null TimeStamp stays null.
            destino.TimeStamp = origem.TimeStamp?.ToArray();
        }

        public LoteDeAnimaisDTO Clona()
        {
            var clone = new LoteDeAnimaisDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Computed on each read. Null parts concatenate as empty text, so Numero "7" with
        /// NomeDoLocal null gives "7 - ".
        /// </summary>
        public string Descricao { get { return Numero + " - " + NomeDoLocal; } }
    }
}
