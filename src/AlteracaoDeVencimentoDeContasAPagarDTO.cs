/*
 * Carries a request to change the due date of several payable accounts: a list of their ids plus
 * one new date, which is passed through ToUtc whenever it is set.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class AlteracaoDeVencimentoDeContasAPagarDTO : INotifyPropertyChanged
    {
        private DateTime dataDeVencimento;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<int> IdsContasAPagar { get; set; }

        public DateTime DataDeVencimento
        {
            get => dataDeVencimento;
            set
            {
                // Conversion happens on every assignment, so the getter returns the ToUtc result
                // rather than the raw value.
                dataDeVencimento = value.ToUtc();
            }
        }
    }
}
