/*
 * Filter of a date range relabelled as Utc, an account id, an account text, a company id list and
 * a flag, each setter notifying through the inherited OnPropertyChanged only when the value
 * changes. Unlike FiltroDoLivroRazaoIRPFDTO, it starts with an empty company list and the flag on,
 * and offers no copy or clone.
 */
using System;
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    public class FiltroDoRazaoIRPFDTO : DTOBase
    {
        DateTime dataInicial;
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                // Equality ignores Kind, so only a change in ticks reaches SpecifyKind; the stored
                // value is never converted, just labelled Utc.
                if (DateTime.Equals(dataInicial, value))
                    return;

                dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.IndicarModificado(ks.DataInicial);
            }

        }


        DateTime dataFinal;
        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (DateTime.Equals(dataFinal, value))
                    return;

                dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.IndicarModificado(ks.DataFinal);
            }

        }


        int idContaContabil;
        public int IdContaContabil
        {
            get { return idContaContabil; }
            set
            {
                if (idContaContabil == value)
                    return;

                idContaContabil = value;
                this.IndicarModificado(ks.IdContaContabil);
            }
        }


        string contaDoDRE;
        public string ContaDoDRE 
        {
            get { return contaDoDRE; }
            set
            {
                // Ordinal comparison is case-sensitive, and two nulls count as equal, so assigning
                // null to an unset field notifies nothing.
                if (string.Equals(contaDoDRE, value, StringComparison.Ordinal))
                    return;

                contaDoDRE = value;
                this.IndicarModificado(ks.ContaDoDRE);
            }
        }

        bool isConsiderarEncerramentoExercicio;
        public bool IsConsiderarEncerramentoExercicio 
        {
            get { return isConsiderarEncerramentoExercicio; }
            set
            {
                if (isConsiderarEncerramentoExercicio == value)
                    return;

                isConsiderarEncerramentoExercicio = value;
                this.IndicarModificado(ks.IsConsiderarEncerramentoExercicio);
            }
        }


        /// <summary>
        /// Both assignments go through the setters, so a freshly built instance has already raised
        /// IdsEmpresas and IsConsiderarEncerramentoExercicio notifications, the first because null
        /// differs from the new list, the second because false differs from true.
        /// </summary>
        public FiltroDoRazaoIRPFDTO()
        {
            IdsEmpresas = new List<Int32>();
            IsConsiderarEncerramentoExercicio = true;
        }

        List<Int32> idsEmpresas;
        public List<Int32> IdsEmpresas
        {
            get { return idsEmpresas; }
            set
            {
                // Reference comparison: a new list with equal contents still notifies.
                if (Object.Equals(idsEmpresas, value))
                    return;

                idsEmpresas = value;
                this.IndicarModificado(ks.IdsEmpresas);
            }
        }


        

        protected void IndicarModificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
