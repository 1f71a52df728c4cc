/*
 * Filters IRPF entries by an optional date range and by company ids; each end of the range is used
 * only when its IsConsiderar flag is set. Changes are announced through PropertyChanged, and
 * assignments that change nothing are skipped. Dates are routed through ToUtc on the way in. Copia
 * transfers values between two existing filters by way of the public setters, and Clona uses it to
 * produce a detached copy.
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
    public class FiltroDeLancamentosIRPFDTO : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Event args created once per property and shared by every instance of the filter.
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
                // The equality test compares the raw argument with the converted stored value, by
                // ticks only; Kind plays no part in it.
                if (object.Equals(DataInicial, value))
                {
                    return;
                }
                // The ToUtc result is what gets stored and what the getter later returns.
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
        /// The setter tests reference equality, since List&lt;int&gt; keeps object's Equals.
        /// In-place changes to the current list go unannounced.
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
        /// Overwrites destino field by field and puts IdsEmpresas into a new list, so later edits
        /// to one filter leave the other alone. A null IdsEmpresas in origem is copied as null.
        /// </summary>
        public static void Copia(FiltroDeLancamentosIRPFDTO origem, FiltroDeLancamentosIRPFDTO destino)
        {
            // Assignments use destino's setters, so only values that differ raise events there,
            // and nothing fires for an unchanged field. A null origem or destino throws
            // NullReferenceException here.
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.IsConsiderarDataFinal = origem.IsConsiderarDataFinal;
            destino.IsConsiderarDataInicial = origem.IsConsiderarDataInicial;
            destino.IdsEmpresas = origem.IdsEmpresas == null ? null : origem.IdsEmpresas.ToList();
        }

        public FiltroDeLancamentosIRPFDTO Clona()
        {
            // A fresh instance has no subscribers, so filling it through Copia notifies nobody.
            // Subscribers of the original stay with the original.
            FiltroDeLancamentosIRPFDTO clone = new FiltroDeLancamentosIRPFDTO();

            Copia(this, clone);

            return clone;
        }

        #endregion Methods

        #region PropertyChanged

        /// <summary>
        /// NonSerialized targets the event's backing field, so serialization leaves out
        /// subscribers. The empty delegate spares every raise a null check.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void NotifyOfPropertyChange(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged(this, eventArgs);
        }

        #endregion PropertyChanged
    }
}
