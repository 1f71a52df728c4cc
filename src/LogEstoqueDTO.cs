/*
 * Holds six values: IdLocal, IdItem, an optional IdLote, DataInicial, MenorId and MaiorId. Each
 * sits behind a setter that returns on an equal value and otherwise stores it and calls ofp with
 * the matching ks member. No data-contract attributes mark the class. No setter checks one value
 * against another, so nothing keeps MenorId at or below MaiorId.
 */
namespace DataTransfer.DTO
{
    public class LogEstoqueDTO : DTOBase
    {
        /// <summary>
        /// Forwards to the inherited OnPropertyChanged, so every setter in this class raises
        /// notification through one path.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        int idLocal;
        int idItem;
        int? idLote;
        System.DateTime dataInicial;
        int menorId;
        int maiorId;
        public int IdLocal
        {
            get
            {
                return this.idLocal;
            }
            set
            {
                if (this.idLocal == value) {
                    return;
                }
                this.idLocal = value;
                this.ofp(ks.IdLocal);
            }
        }
        public int IdItem
        {
            get
            {
                return this.idItem;
            }
            set
            {
                if (this.idItem == value)
                {
                    return;
                }
                this.idItem = value;
                this.ofp(ks.IdItem);
            }
        }
        public int? IdLote
        {
            get
            {
                return this.idLote;
            }
            set
            {
                // Lifted nullable comparison treats null as equal to null, so clearing an
                // already-null lot raises nothing, while going from null to 0 counts as a change.
                if (this.idLote == value)
                {
                    return;
                }
                this.idLote = value;
                this.ofp(ks.IdLote);
            }
        }
        public System.DateTime DataInicial
        {
            get
            {
                return this.dataInicial;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs solely in Kind is
                // treated as unchanged and the stored Kind is kept.
                if (this.dataInicial == value)
                {
                    return;
                }
                this.dataInicial = value;
                this.ofp(ks.DataInicial);
            }
        }
        public int MenorId
        {
            get
            {
                return this.menorId;
            }
            set
            {
                if (this.menorId == value)
                {
                    return;
                }
                this.menorId = value;
                this.ofp(ks.MenorId);
            }
        }
        public int MaiorId
        {
            get
            {
                return this.maiorId;
            }
            set
            {
                if (this.maiorId == value)
                {
                    return;
                }
                this.maiorId = value;
                this.ofp(ks.MaiorId);
            }
        }
    }
}
