/*
 * Holds a date range, company ids and a flag for including opening and closing terms in a daily
 * journal report. Each setter returns early when the value is unchanged; otherwise it stores the
 * value and raises a notification through DTOBase. Copia and Clona duplicate the filter with a
 * fresh company list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{

    public class FiltroDoLivroDiarioDTO : DTOBase
    {
        DateTime dataInicial;
        public DateTime DataInicial
        {
            get => dataInicial;
            set
            {
                // The comparison uses ticks only, so the same ticks with a different Kind is
                // treated as unchanged. A new value is stored relabelled as UTC without converting
                // its clock time.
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
                // Compared by reference, so editing the list in place sends no notification; only
                // assigning a different list does.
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
                if (incluirTermosDeAberturaEEncerramento == value) return;
                incluirTermosDeAberturaEEncerramento = value;
                RaisePropertyChanged(Constants.Strings.IncluirTermosDeAberturaEEncerramento);
            }
        }

        /// <summary>
        /// origem.IdsEmpresas must be non-null or ToList throws, and by then the dates are already
        /// written to destino. The ToList copy keeps the two filters' company lists separate.
        /// </summary>
        public static void Copia(FiltroDoLivroDiarioDTO origem, FiltroDoLivroDiarioDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IncluirTermosDeAberturaEEncerramento = origem.IncluirTermosDeAberturaEEncerramento;
        }

        /// <summary>
        /// Returns a duplicate whose company list can be edited without touching this instance.
        /// </summary>
        public FiltroDoLivroDiarioDTO Clona()
        {
            var retorno = new FiltroDoLivroDiarioDTO();
            Copia(this, retorno);
            return retorno;
        }

        /// <summary>
        /// Passes prepared event args directly to DTOBase's OnPropertyChanged.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
