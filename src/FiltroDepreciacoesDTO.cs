/*
 * Keeps a frequency string, a reference month and year and an optional id, and raises
 * PropertyChanged for each changed value and for the computed values that depend on it. Frequencia
 * drives the three Is flags and, with month and year, DataDeReferencia, so each setter announces
 * those dependents before itself. Copia writes through the setters, so copying into a subscribed
 * instance raises the same notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class FiltroDepreciacoesDTO : INotifyPropertyChanged
    {
        #region Fields

        private string m_Frequencia;
        public string Frequencia
        {
            get => m_Frequencia;
            set
            {
                // Ordinal equality means text differing only in case counts as a change; an equal
                // value returns early and raises nothing.
                if (string.Equals(m_Frequencia, value, StringComparison.Ordinal))
                    return;
                m_Frequencia = value;

                // The three flags and DataDeReferencia are computed from Frequencia, never stored,
                // so bindings to them need these notifications to refresh.
                NotifyPropertyChanged(nameof(IsFrequenciaAnual));
                NotifyPropertyChanged(nameof(IsFrequenciaMensal));
                NotifyPropertyChanged(nameof(DataDeReferencia));
                NotifyPropertyChanged(nameof(IsFrequenciaNaoSeAplica));
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Must be 1 to 12 once the frequency is Mensal and the year is nonzero, or reading
        /// DataDeReferencia throws ArgumentOutOfRangeException from the DateTime constructor.
        /// </summary>
        private int m_MesDeReferencia;
        public int MesDeReferencia
        {
            get => m_MesDeReferencia;
            set
            {
                if (m_MesDeReferencia == value)
                    return;
                m_MesDeReferencia = value;

                NotifyPropertyChanged(nameof(DataDeReferencia));
                NotifyPropertyChanged();
            }
        }

        private int m_AnoDeReferencia;
        public int AnoDeReferencia
        {
            get => m_AnoDeReferencia;
            set
            {
                if (m_AnoDeReferencia == value)
                    return;
                m_AnoDeReferencia = value;

                NotifyPropertyChanged(nameof(DataDeReferencia));
                NotifyPropertyChanged();
            }
        }

        private int? m_IdAnoAgricola;
        public int? IdAnoAgricola
        {
            get => m_IdAnoAgricola;
            set
            {
                if (m_IdAnoAgricola == value)
                    return;
                m_IdAnoAgricola = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Exact, case-sensitive matches: any other text, including null, leaves all three flags
        /// false and DataDeReferencia null.
        /// </summary>
        public bool IsFrequenciaAnual => Frequencia == "Anual";

        public bool IsFrequenciaMensal => Frequencia == "Mensal";

        public bool IsFrequenciaNaoSeAplica => Frequencia == "Não se aplica";

        /// <summary>
        /// Only a monthly frequency yields a date, always the first day of the chosen month; while
        /// MesDeReferencia or AnoDeReferencia is still 0, the defaults, no date exists and null is
        /// returned.
        /// </summary>
        public DateTime? DataDeReferencia => IsFrequenciaMensal && MesDeReferencia != 0 && AnoDeReferencia != 0 ? (DateTime?)new DateTime(AnoDeReferencia, MesDeReferencia, 1) : null;

        #endregion Fields

        #region Events

        /// <summary>
        /// Formatters that honour the attribute skip this field, so subscribers are not serialized;
        /// the explicit add and remove route the event here.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler m_PropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add => m_PropertyChanged += value;
            remove => m_PropertyChanged -= value;
        }

        #endregion Events

        #region Methods
        public static void Copia(FiltroDepreciacoesDTO origem, FiltroDepreciacoesDTO destino)
        {
            // Frequencia is set first, so the month and year setters then raise DataDeReferencia
            // against the new frequency.
            destino.Frequencia = origem.Frequencia;
            destino.MesDeReferencia = origem.MesDeReferencia;
            destino.AnoDeReferencia = origem.AnoDeReferencia;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
        }

        public FiltroDepreciacoesDTO Clona()
        {
            var out_filtro = new FiltroDepreciacoesDTO();

            Copia(this, out_filtro);

            return out_filtro;
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            m_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Methods
    }
}
