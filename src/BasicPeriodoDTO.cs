/*
 * Holds a date range plus two flags saying whether each bound applies, and raises PropertyChanged
 * both for a changed value and for each derived property that reads it. Date setters ignore an
 * equal value and store the new one marked as UTC. The read-only properties compute from the two
 * dates and flags: a text description, whether each date was filled in and fits the SQL Server
 * datetime range, whether the start is after the end, and a day count. Clone and Copy go through
 * the setters, so the target object raises its own notifications.
 */
using Infra.TypeExtension;
using System;
using System.ComponentModel;
using System.Data.SqlTypes;

namespace DataTransfer.DTO
{
    public class BasicPeriodoDTO : INotifyPropertyChanged
    {
        private DateTime dataInicial;
        private DateTime dataFinal;
        private bool considerarDataInicial;
        private bool considerarDataFinal;

        /// <summary>
        /// The field target puts the attribute on the event's backing delegate, so subscribers are
        /// not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                // DateTime.Equals compares ticks only, ignoring Kind, so a value with the same
                // ticks but another Kind returns here and the stored Kind is kept.
                if (DateTime.Equals(dataInicial, value)) return;

                // SpecifyKind only relabels the value and does not convert it, so a local 10:00 is
                // stored as 10:00 UTC.
                dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                // Every derived property that reads DataInicial is notified here; a new derived
                // property that reads it must be added to this list.
                OnPropertyChanged(Ks.Descricao);
                OnPropertyChanged(Ks.IsDataInicialInformada);
                OnPropertyChanged(Ks.IsDataInicialValida);
                OnPropertyChanged(Ks.IsDataInicialPosteriorADataFinal);
                OnPropertyChanged(Ks.NumeroDeDias);

                OnPropertyChanged(Ks.DataInicial);
            }
        }

        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (DateTime.Equals(dataFinal, value)) return;

                dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                OnPropertyChanged(Ks.Descricao);
                OnPropertyChanged(Ks.IsDataFinalInformada);
                OnPropertyChanged(Ks.IsDataFinalValida);
                OnPropertyChanged(Ks.IsDataInicialPosteriorADataFinal);
                OnPropertyChanged(Ks.NumeroDeDias);

                OnPropertyChanged(Ks.DataFinal);
            }
        }

        public bool ConsiderarDataInicial
        {
            get { return considerarDataInicial; }
            set
            {
                if (considerarDataInicial == value) return;

                considerarDataInicial = value;

                // Of the derived properties, only Descricao reads the flags; Contains and
                // NumeroDeDias ignore them.
                OnPropertyChanged(Ks.Descricao);

                OnPropertyChanged(Ks.ConsiderarDataInicial);
            }
        }

        public bool ConsiderarDataFinal
        {
            get { return considerarDataFinal; }
            set
            {
                if (considerarDataFinal == value) return;

                considerarDataFinal = value;

                OnPropertyChanged(Ks.Descricao);
                OnPropertyChanged(Ks.ConsiderarDataFinal);
            }
        }

        /// <summary>
        /// Picks one of four texts from the two flags; for example, with only the start flag set it
        /// returns "A partir de" and the start date. The "/" in the format is replaced by the
        /// current culture's date separator.
        /// </summary>
        public string Descricao
        {
            get
            {
                if (!ConsiderarDataInicial && !ConsiderarDataFinal)
                    return "Período não definido";

                if (!ConsiderarDataInicial)
                    return string.Format("Até {0:dd/MM/yyyy}", dataFinal);

                if (!ConsiderarDataFinal)
                    return string.Format("A partir de {0:dd/MM/yyyy}", dataInicial);

                return string.Format("De {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", dataInicial, dataFinal);
            }
        }

        /// <summary>
        /// DateTime.MinValue counts as "not filled in", so a default(DateTime) date is not
        /// informed.
        /// </summary>
        public bool IsDataInicialInformada => DataInicial > DateTime.MinValue;

        public bool IsDataFinalInformada => DataFinal > DateTime.MinValue;

        /// <summary>
        /// The &amp;&amp; binds tighter than the ||, so a date that is not filled in is valid, and
        /// one that is filled in must lie strictly inside the SqlDateTime range.
        /// </summary>
        public bool IsDataInicialValida => !IsDataInicialInformada || DataInicial > (DateTime)SqlDateTime.MinValue && DataInicial < (DateTime)SqlDateTime.MaxValue;

        public bool IsDataFinalValida => !IsDataFinalInformada || DataFinal > (DateTime)SqlDateTime.MinValue && DataFinal < (DateTime)SqlDateTime.MaxValue;

        public bool IsDataInicialPosteriorADataFinal
        {
            get
            {
                // The comparison is made only when both dates are filled in and valid; every other
                // case reports false.
                if (!IsDataInicialInformada || !IsDataFinalInformada) return false;

                if (!IsDataInicialValida || !IsDataFinalValida) return false;

                return DataInicial > DataFinal;
            }
        }

        public int NumeroDeDias
        {
            get
            {
                // Missing or invalid dates give 0 rather than calling the extension method.
                if (!IsDataInicialInformada || !IsDataFinalInformada) return 0;

                if (!IsDataInicialValida || !IsDataFinalValida) return 0;

                return DataInicial.DiferencaEmDias(DataFinal);
            }
        }

        /// <summary>
        /// The flags go through their setters, but no handler can be attached yet, so no
        /// notification reaches anyone. The dates stay at default and count as not filled in.
        /// </summary>
        public BasicPeriodoDTO()
        {
            ConsiderarDataInicial = true;
            ConsiderarDataFinal = true;
        }

        public BasicPeriodoDTO(DateTime dataInicial, DateTime dataFinal)
        {
            // Assigning the fields directly skips the setters, so these dates keep the Kind they
            // were passed with.
            this.dataInicial = dataInicial;
            this.dataFinal = dataFinal;

            ConsiderarDataInicial = true;
            ConsiderarDataFinal = true;
        }

        public BasicPeriodoDTO Clone()
        {
            // The parameterless constructor sets both flags to true first; Copy then overwrites
            // them with the source values.
            var clone = new BasicPeriodoDTO();

            Copy(this, clone);

            return clone;
        }

        /// <summary>
        /// Copy uses the setters, so destino raises notifications for each changed value, and its
        /// dates become UTC-marked.
        /// </summary>
        public static void Copy(BasicPeriodoDTO origem, BasicPeriodoDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.ConsiderarDataInicial = origem.ConsiderarDataInicial;
            destino.ConsiderarDataFinal = origem.ConsiderarDataFinal;
        }

        public bool Contains(DateTime date)
        {
            // Both bounds are inclusive. The test reads the raw fields and ignores the flags, and
            // the comparison uses ticks regardless of Kind.
            return dataInicial <= date && dataFinal >= date;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call skips raising the event when there are no subscribers.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
