/*
 * Keeps an optional date range and a set of company ids as filter criteria.
 * IsConsiderarDataInicial and IsConsiderarDataFinal tell whether each end of the range applies.
 * Setters raise PropertyChanged only on a real change, and both dates pass through ToUtc before
 * they are stored. Copia writes one filter's values into another through those same setters, and
 * Clona builds on it to return an independent copy.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDeLancamentosContabeisDTO : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Cached event args, one per property, reused by every notification.
        /// </summary>
        private static readonly PropertyChangedEventArgs DataInicialPropertyName = new PropertyChangedEventArgs(nameof(DataInicial));
        private static readonly PropertyChangedEventArgs DataFinalPropertyName = new PropertyChangedEventArgs(nameof(DataFinal));
        private static readonly PropertyChangedEventArgs IsConsiderarDataInicialPropertyName = new PropertyChangedEventArgs(nameof(IsConsiderarDataInicial));
        private static readonly PropertyChangedEventArgs IsConsiderarDataFinalPropertyName = new PropertyChangedEventArgs(nameof(IsConsiderarDataFinal));
        private static readonly PropertyChangedEventArgs IdsEmpresasPropertyName = new PropertyChangedEventArgs(nameof(IdsEmpresas));

        private DateTime dataInicial;
        private DateTime dataFinal;
        private Boolean isConsiderarDataInicial;
        private Boolean isConsiderarDataFinal;
        private List<int> idsEmpresas;

        #endregion Fields

        #region Properties

        public DateTime DataInicial
        {
            get
            {
                return dataInicial;
            }
            set
            {
                // Compares the stored value, which has already passed through ToUtc, with the
                // incoming value before conversion. DateTime equality looks only at ticks and
                // ignores Kind.
                if (object.Equals(DataInicial, value))
                {
                    return;
                }
                // The field keeps the ToUtc result, not the raw argument, and the notification
                // follows the write.
                dataInicial = value.ToUtc();
                NotifyOfPropertyChange(DataInicialPropertyName);
            }
        }

        public DateTime DataFinal
        {
            get
            {
                return dataFinal;
            }
            set
            {
                if (object.Equals(DataFinal, value))
                {
                    return;
                }
                dataFinal = value.ToUtc();
                NotifyOfPropertyChange(DataFinalPropertyName);
            }
        }

        public Boolean IsConsiderarDataInicial
        {
            get
            {
                return isConsiderarDataInicial;
            }
            set
            {
                if (isConsiderarDataInicial == value)
                {
                    return;
                }
                isConsiderarDataInicial = value;
                NotifyOfPropertyChange(IsConsiderarDataInicialPropertyName);
            }
        }

        public Boolean IsConsiderarDataFinal
        {
            get
            {
                return isConsiderarDataFinal;
            }
            set
            {
                if (isConsiderarDataFinal == value)
                {
                    return;
                }
                isConsiderarDataFinal = value;
                NotifyOfPropertyChange(IsConsiderarDataFinalPropertyName);
            }
        }

        /// <summary>
        /// Compared by reference, as with any List&lt;int&gt;. A new list with equal ids still
        /// notifies, while editing the current list in place does not.
        /// </summary>
        public List<int> IdsEmpresas
        {
            get
            {
                return idsEmpresas;
            }
            set
            {
                if (object.Equals(idsEmpresas, value))
                {
                    return;
                }
                idsEmpresas = value;
                NotifyOfPropertyChange(IdsEmpresasPropertyName);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Copies every field into an existing destino and raises its notifications. IdsEmpresas is
        /// copied into a new list so the two filters do not share it. A null
        /// origem.IdsEmpresas is copied as null.
        /// </summary>
        public static void Copia(FiltroDeLancamentosContabeisDTO origem, FiltroDeLancamentosContabeisDTO destino)
        {
            // Each line goes through destino's setter, so destino raises PropertyChanged only for
            // values that differ. DataFinal is set before DataInicial, and listeners see the
            // events in that order. A null origem or destino throws NullReferenceException at this
            // first line.
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.IsConsiderarDataFinal = origem.IsConsiderarDataFinal;
            destino.IsConsiderarDataInicial = origem.IsConsiderarDataInicial;
            destino.IdsEmpresas = origem.IdsEmpresas == null ? null : origem.IdsEmpresas.ToList();
        }

        public FiltroDeLancamentosContabeisDTO Clona()
        {
            // The clone starts with default values and no subscribers. The events raised while
            // Copia fills it reach only its empty delegate, and handlers attached to this instance
            // are not carried over.
            FiltroDeLancamentosContabeisDTO clone = new FiltroDeLancamentosContabeisDTO();

            Copia(this, clone);

            return clone;
        }

        #endregion Methods

        #region PropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Runs the handlers synchronously with this instance as sender; the field is already
        /// written when they run.
        /// </summary>
        protected void NotifyOfPropertyChange(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged(this, eventArgs);
        }

        #endregion PropertyChanged
    }
}
