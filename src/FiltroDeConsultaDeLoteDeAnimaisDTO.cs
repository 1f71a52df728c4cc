/*
 * Filter holding a location id and a batch number. The attribute adds change notification to these
 * properties, and each setter returns early when the value is unchanged.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDeConsultaDeLoteDeAnimaisDTO
    {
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

        private string numeroDoLote;
        public string NumeroDoLote
        {
            get { return numeroDoLote; }
            set
            {
                if (numeroDoLote == value) return;
                numeroDoLote = value;
            }
        }
    }
}
