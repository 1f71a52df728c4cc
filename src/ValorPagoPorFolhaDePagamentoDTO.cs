using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace DataTransfer.DTO
{
    public class ValorPagoPorFolhaDePagamentoDTO : INotifyPropertyChanged
    {
        private int _idFolha;
        public int IdFolha { get { return _idFolha; } set { if (_idFolha == value) return; _idFolha = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFolha))); } }

        private decimal _valorPago;
        public decimal ValorPago { get { return _valorPago; } set { if (Equals(_valorPago, value)) return; _valorPago = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPago))); } }

        [field: NonSerialized]
        [field: SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
