/*
 * Holds the criteria for listing financial movements: an account id, a period and a flag for
 * grouping by reconciliation, plus the account and company display names. Every setter compares
 * the new value with the stored one and returns early when they are equal. PropertyChanged is
 * raised only on a real change, so bound listeners are not refreshed for assignments that change
 * nothing.
 */
using Infra.TypeExtension;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class FiltroDeMovimentacoesFinanceirasDTO : INotifyPropertyChanged
    {
        private int idConta;

        public int IdConta
        {
            get
            {
                return idConta;
            }

            set
            {
                if (idConta == value) return;
                idConta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdConta)));
            }
        }

        private BasicPeriodoDTO periodo;

        public BasicPeriodoDTO Periodo
        {
            get
            {
                return periodo;
            }

            set
            {
                // object.Equals treats two nulls as equal and otherwise calls BasicPeriodoDTO's
                // Equals, which is reference identity unless that type overrides it.
                if (object.Equals(periodo, value)) return;
                periodo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Periodo)));
            }
        }

        private bool agruparPorConciliacao;

        public bool AgruparPorConciliacao
        {
            get
            {
                return agruparPorConciliacao;
            }

            set
            {
                if (agruparPorConciliacao == value) return;
                agruparPorConciliacao = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AgruparPorConciliacao)));
            }
        }

        private string nomeDaConta;

        /// <summary>
        /// Excluded from data-contract serialization, like NomeDaEmpresa; both are for display
        /// only.
        /// </summary>
        [IgnoreDataMember]
        public string NomeDaConta
        {
            get
            {
                return nomeDaConta;
            }

            set
            {
                // The comparison is ordinal, so a change of case raises the event; null matches
                // null but not an empty string.
                if (String.Equals(nomeDaConta, value, StringComparison.Ordinal)) return;
                nomeDaConta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaConta)));
            }
        }

        private string nomeDaEmpresa;

        [IgnoreDataMember]
        public string NomeDaEmpresa
        {
            get
            {
                return nomeDaEmpresa;
            }

            set
            {
                if (String.Equals(nomeDaEmpresa, value, StringComparison.Ordinal)) return;
                nomeDaEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaEmpresa)));
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// serializers that honour that attribute skip the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local first means a handler removed on another thread
            // between the check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
