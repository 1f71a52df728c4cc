/*
 * Holds one day's summary of the ration production plan for binding: the production date, counts
 * of products and orders, and the quantities to produce and already produced. Each setter returns
 * early when the value is unchanged, and otherwise stores it and raises PropertyChanged. Only the
 * date is normalized, through ToUtc.
 */
using Infra.TypeExtension;
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class SumarioDePlanoDiarioDeProducaoDeRacoesDTO : INotifyPropertyChanged
    {
        public DateTime DataDeProducao
        {
            get => dataDeProducao;
            set
            {
                // Compares the value as given against the stored normalized one. DateTime equality
                // ignores Kind, so only a difference in ticks passes the check.
                if (DateTime.Equals(dataDeProducao, value)) return;
    
                dataDeProducao = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeProducao)));
            }
        }
        private DateTime dataDeProducao;
        public int ContagemDeProdutos
        {
            get => contagemDeProdutos;
            set
            {
                if (contagemDeProdutos == value) return;
    
                contagemDeProdutos = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContagemDeProdutos)));
            }
        }
        private int contagemDeProdutos;
        public int ContagemDePedidos
        {
            get => contagemDePedidos;
            set
            {
                if (contagemDePedidos == value) return;
    
                contagemDePedidos = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContagemDePedidos)));
            }
        }
        private int contagemDePedidos;
        public decimal QuantidadeAProduzir
        {
            get => quantidadeAProduzir;
            set
            {
                // Decimal equality is numeric, so assigning 5.00 when 5.0 is stored raises nothing
                // and keeps the stored 5.0 with its original scale.
                if (decimal.Equals(quantidadeAProduzir, value)) return;
    
                quantidadeAProduzir = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(QuantidadeAProduzir)));
            }
        }
        private decimal quantidadeAProduzir;
        public decimal QuantidadeProduzida
        {
            get => quantidadeProduzida;
            set
            {
                if (decimal.Equals(quantidadeProduzida, value)) return;
    
                quantidadeProduzida = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(QuantidadeProduzida)));
            }
        }
        private decimal quantidadeProduzida;
        
        #region Constructors
        public SumarioDePlanoDiarioDeProducaoDeRacoesDTO() { }
        #endregion

        /// <summary>
        /// The attribute applies to the event's backing field, so serializers that honor
        /// NonSerialized leave the subscribers out.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // When no handler is attached, raising the event does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
