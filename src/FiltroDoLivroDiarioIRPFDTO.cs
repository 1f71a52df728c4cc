/*
 * Holds a date range, company ids and a terms flag for an IRPF daily journal report, with the same
 * change-notification pattern as the other journal filter. Each setter skips unchanged values and
 * otherwise stores the value and raises a notification through DTOBase. Copia and Clona duplicate
 * the filter with a fresh company list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{

    public class FiltroDoLivroDiarioIRPFDTO : DTOBase
    {
        DateTime dataInicial;
        public DateTime DataInicial
        {
            get => dataInicial;
            set
            {
                // Ticks-only equality ignores Kind, so reassigning the same instant in another
                // Kind is a no-op. A new value is relabelled as UTC, not converted.
                if (DateTime.Equals(dataInicial, value)) return;
                dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                RaisePropertyChanged(Constants.Strings.DataInicial);
            }
        }

        DateTime dataFinal;
        public DateTime DataFinal
        {
            get => dataFinal;
            set
            {
                if (DateTime.Equals(dataFinal, value)) return;
                dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                RaisePropertyChanged(Constants.Strings.DataFinal);
            }
        }

        List<int> idsEmpresas;
        public List<int> IdsEmpresas
        {
            get => idsEmpresas;
            set
            {
                // Reference equality: a new list with identical ids still notifies, while in-place
                // edits to the current list notify nothing.
                if (Equals(idsEmpresas, value)) return;
                idsEmpresas = value;
                RaisePropertyChanged(Constants.Strings.IdsEmpresas);
            }
        }

        bool incluirTermosDeAberturaEEncerramento;
        public bool IncluirTermosDeAberturaEEncerramento
        {
            get => incluirTermosDeAberturaEEncerramento;
            set
            {
                // Bool comparison stops repeated assignments of the same value from raising
                // duplicate notifications.
                if (incluirTermosDeAberturaEEncerramento == value) return;
                incluirTermosDeAberturaEEncerramento = value;
                RaisePropertyChanged(Constants.Strings.IncluirTermosDeAberturaEEncerramento);
            }
        }

        /// <summary>
        /// A null origem.IdsEmpresas makes ToList throw after both dates are already set on
        /// destino. Otherwise destino receives its own list.
        /// </summary>
        public static void Copia(FiltroDoLivroDiarioIRPFDTO origem, FiltroDoLivroDiarioIRPFDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IncluirTermosDeAberturaEEncerramento = origem.IncluirTermosDeAberturaEEncerramento;
        }

        /// <summary>
        /// Returns an independent duplicate built through Copia.
        /// </summary>
        public FiltroDoLivroDiarioIRPFDTO Clona()
        {
            var retorno = new FiltroDoLivroDiarioIRPFDTO();
            Copia(this, retorno);
            return retorno;
        }

        /// <summary>
        /// Passes prepared event args straight to DTOBase's OnPropertyChanged.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
