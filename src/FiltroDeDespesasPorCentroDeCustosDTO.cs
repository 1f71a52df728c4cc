/*
 * Holds a filter made of an end date, two lists of ids and an IncluirRateios flag. Each setter
 * returns early when the new value counts as equal to the current one. Otherwise it stores the
 * value and raises a change notification through the inherited OnPropertyChanged, so repeating the
 * current value raises nothing.
 */
namespace DataTransfer.DTO {
    using System;
    using System.Collections.Generic;

    public class FiltroDeDespesasPorCentroDeCustosDTO : DTOBase {
        private DateTime dataFinal;
        private List<int> idsEmpresas;
        private List<int> idsCentrosDeCustos;
        /// <summary>
        /// The explicit false matches the bool default, so a first assignment of false returns
        /// early and raises no notification.
        /// </summary>
        private bool incluirRateios = false;

        public DateTime DataFinal {
            get => this.dataFinal;
            set {
                // DateTime.Equals compares ticks only and ignores Kind, so a value with the same
                // clock reading but a different Kind returns here and leaves the field unchanged.
                if (DateTime.Equals(this.dataFinal, value))
                    return;
                // SpecifyKind relabels the value without converting it: 14:00 Local is stored as
                // 14:00 Utc.
                this.dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.NotifyPropertyChanged(ks.DataFinal);
            }
        }

        public List<int> IdsEmpresas {
            get => this.idsEmpresas;
            set {
                // List<int> doesn't override Equals, so this compares references. A new list with
                // identical contents still notifies, and editing the stored list in place never
                // does.
                if (object.Equals((object)this.idsEmpresas, (object)value))
                    return;
                this.idsEmpresas = value;
                this.NotifyPropertyChanged(ks.IdsEmpresas);
            }
        }

        public List<int> IdsCentrosDeCustos {
            get => this.idsCentrosDeCustos;
            set {
                if (object.Equals((object)this.idsCentrosDeCustos, (object)value))
                    return;
                this.idsCentrosDeCustos = value;
                this.NotifyPropertyChanged(ks.IdsCentrosDeCustos);
            }
        }

        public bool IncluirRateios {
            get => this.incluirRateios;
            set {
                if (this.incluirRateios == value)
                    return;
                this.incluirRateios = value;
                this.NotifyPropertyChanged(ks.IncluirRateios);
            }
        }

        /// <summary>
        /// Every setter in this class sends its event args to the base through this single method.
        /// </summary>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
