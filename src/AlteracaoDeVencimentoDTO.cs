/*
 * Holds a proposed due-date change for one IdOrigem: the original date, the proposed date and a
 * Justificativa. Each setter returns early when the new value equals the stored one; otherwise it
 * stores the value and raises PropertyChanged through OnPropertyChanged. The two date setters
 * store the ToUtc result instead of the value itself.
 */
using System;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class AlteracaoDeVencimentoDTO : INotifyPropertyChanged
    {
        private DateTime dataVencimentoOriginal;
        private DateTime dataVencimentoProposta;
        private int idOrigem;
        private string justificativa;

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

        public DateTime DataVencimentOriginal
        {
            get => this.dataVencimentoOriginal;
            set
            {
                // DateTime.Equals compares ticks and ignores Kind, so a value with the same ticks
                // as the stored one is skipped whatever its Kind.
                if (this.dataVencimentoOriginal.Equals(value)) return;
                this.dataVencimentoOriginal = value.ToUtc();
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataVencimentOriginal)));
            }
        }

        public DateTime DataVencimentoProposta
        {
            get => this.dataVencimentoProposta;
            set
            {
                if (this.dataVencimentoProposta.Equals(value)) return;
                this.dataVencimentoProposta = value.ToUtc();
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataVencimentoProposta)));
            }
        }

        public string Justificativa
        {
            get => this.justificativa;
            set
            {
                // The comparison is ordinal, so values that differ only in case count as a change.
                // Null equals null, so setting null on a null field raises nothing.
                if (string.Equals(this.justificativa, value, StringComparison.Ordinal)) return;
                this.justificativa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Justificativa)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
