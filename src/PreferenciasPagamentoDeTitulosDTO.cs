/*
 * Holds payment preferences for titles: payment date, payment form and the account to draw on.
 * Each setter compares the incoming value with the stored one and raises PropertyChanged only on a
 * real change, so bound views refresh without redundant notifications.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class PreferenciasPagamentoDeTitulosDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// The attribute applies to the event's backing field, so attached handlers are kept out of
        /// serializers that honor NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        private DateTime dataDePagamento;
        public DateTime DataDePagamento
        {
            get => dataDePagamento;
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind is
                // ignored and the old Kind stays stored.
                if (dataDePagamento.Equals(value)) return;
                dataDePagamento = value;
                RaisePropertyChanged(ks.DataDePagamento);
            }
        }

        private string formaDePagamento;
        public string FormaDePagamento
        {
            get => formaDePagamento;
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a change and
                // raises the event.
                if (string.Equals(formaDePagamento, value, StringComparison.Ordinal)) return;
                formaDePagamento = value;
                RaisePropertyChanged(ks.FormaDePagamento);
            }
        }

        private int idContaSacada;
        public int IdContaSacada
        {
            get => idContaSacada;
            set
            {
                if (idContaSacada == value) return;
                idContaSacada = value;
                RaisePropertyChanged(ks.IdContaSacada);
            }
        }
    }
}
