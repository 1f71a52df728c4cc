/*
 * Carries one installment with change notification: its number, due date and three decimal
 * amounts. The due date is stored once as a DateTime but exposed twice, as DataVencimento and as
 * the formatted string Vencimento, so setting either notifies both names. Copia moves values
 * between instances through the setters, and Clona uses it to build a copy.
 */
using System;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ParcelaDTO : INotifyPropertyChanged
    {
        private DateTime dataVencimento;
        private int _NumeroParcela;

        private decimal _ValorPrincipal;
        private decimal _ValorDosJurosProvisionados;
        private decimal _Valor;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int NumeroParcela
        {
            get { return _NumeroParcela; }
            set
            {
                if (_NumeroParcela == value)
                    return;

                _NumeroParcela = value;

                OnPropertyChanged(Constants.Parcela.NumeroParcela);
            }
        }

        public System.DateTime DataVencimento
        {
            get { return dataVencimento; }
            set
            {
                if (dataVencimento.Equals(value))
                    return;

                // SpecifyKind relabels the value as UTC without shifting the clock, so 10:00 local
                // is stored as 10:00 UTC. The Equals check above compares ticks only, so a value
                // differing just in Kind returns early and keeps the old Kind.
                dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(Constants.Parcela.Vencimento);
                OnPropertyChanged(Constants.Parcela.DataVencimento);
            }
        }

        public string Vencimento
        {
            // Formats with the current culture, where "/" is replaced by that culture's date
            // separator. An unset date renders as day 01/01/0001.
            get { return DataVencimento.ToString("dd/MM/yyyy"); }
            set
            {
                if (Vencimento == value)
                    return;

                DataVencimento = value.FormatAndParse();
                // Raised even when the parsed date equals the stored one and the DataVencimento
                // setter returned early without notifying.
                OnPropertyChanged(Constants.Parcela.Vencimento);
            }
        }

        public decimal ValorPrincipal
        {
            get { return _ValorPrincipal; }
            set
            {
                if (_ValorPrincipal.Equals(value))
                    return;

                _ValorPrincipal = value;
                
                OnPropertyChanged(Constants.Parcela.ValorPrincipal);
            }
        }

        public decimal ValorDosJurosProvisionados
        {
            get { return _ValorDosJurosProvisionados; }
            set
            {
                if (_ValorDosJurosProvisionados.Equals(value))
                    return;

                _ValorDosJurosProvisionados = value;
                
                OnPropertyChanged(Constants.Parcela.ValorDosJurosProvisionados);
            }
        }

        public decimal Valor
        {
            get { return _Valor; }
            set
            {
                if (_Valor.Equals(value))
                    return;

                _Valor = value;
                
                OnPropertyChanged(Constants.Parcela.Valor);
            }
        }
        
        public static void Copia(ParcelaDTO origem, ParcelaDTO destino)
        {
            destino.DataVencimento = origem.DataVencimento;
            destino.NumeroParcela = origem.NumeroParcela;
            destino.Valor = origem.Valor;
            destino.ValorDosJurosProvisionados = origem.ValorDosJurosProvisionados;
            destino.ValorPrincipal = origem.ValorPrincipal;
            // By now destino holds the same date, so its Vencimento text already matches and this
            // assignment returns early.
            destino.Vencimento = origem.Vencimento;
        }
        
        public ParcelaDTO Clona()
        {
            // All fields are value types, so the clone shares no state with this instance. It
            // starts with no subscribers, so Copia's notifications reach nobody.
            ParcelaDTO c = new ParcelaDTO();
            Copia(this, c);
            return c;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
