/*
 * Carries a proposed change to the DuplicataDTO items of one IdOrigem: the original list, the
 * proposed list and a Justificativa. Each outer setter returns early when the value matches the
 * stored one; otherwise it stores the value and raises PropertyChanged through OnPropertyChanged.
 * The nested DuplicataDTO is a plain holder that raises no notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class AlteracaoDeDuplicatasDTO : INotifyPropertyChanged
    {
        private int idOrigem;
        private List<DuplicataDTO> duplicatasOriginais;
        private List<DuplicataDTO> duplicatasPropostas;
        private string justificativa;

        /// <summary>
        /// Marks the event's backing delegate field as non-serialized, so formatters that honour
        /// NonSerialized leave subscribers out of the serialized object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdOrigem
        {
            get => this.idOrigem;
            set
            {
                if (this.idOrigem.Equals(value)) return;
                this.idOrigem = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOrigem)));
            }
        }

        public List<DuplicataDTO> DuplicatasOriginais
        {
            get => this.duplicatasOriginais;
            set
            {
                // object.Equals on a List is a reference check, so assigning a new list with the
                // same items still raises the event, while adding to or removing from the current
                // list raises nothing.
                if (Equals(this.duplicatasOriginais, value)) return;
                this.duplicatasOriginais = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DuplicatasOriginais)));
            }
        }

        public List<DuplicataDTO> DuplicatasPropostas
        {
            get => this.duplicatasPropostas;
            set
            {
                if (Equals(this.duplicatasPropostas, value)) return;
                this.duplicatasPropostas = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DuplicatasPropostas)));
            }
        }

        public string Justificativa
        {
            get => this.justificativa;
            set
            {
                if (string.Equals(this.justificativa, value, StringComparison.Ordinal)) return;
                this.justificativa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Justificativa)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        public class DuplicataDTO
        {
            private DateTime dataVencimento;

            public int Id { get; set; }
            public string NumeroParcela { get; set; }
            public DateTime DataVencimento
            {
                get => this.dataVencimento;
                // Every assignment stores the ToUtc result rather than the raw input, and raises
                // no change event.
                set => this.dataVencimento = value.ToUtc();
            }
            public decimal Valor { get; set; }
            public decimal ValorDasRetencoes { get; set; }
        }
    }
}
