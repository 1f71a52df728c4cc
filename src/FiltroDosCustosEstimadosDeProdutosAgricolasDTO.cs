using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class FiltroDosCustosEstimadosDeProdutosAgricolasDTO : INotifyPropertyChanged
    {
        private int _IdAnoAgricola;
        private string _Safra;

        public int IdAnoAgricola { get { return _IdAnoAgricola; } set { if (_IdAnoAgricola == value) return; _IdAnoAgricola = value; OnPropertyChanged(ks.IdAnoAgricola); } }
        public string Safra { get { return _Safra; } set { if (string.Equals(_Safra, value, StringComparison.Ordinal)) return; _Safra = value; OnPropertyChanged(ks.Safra); } }

        #region INotifyPropertyChanged

        #pragma warning disable 0067 //dishabilita o aviso de evento jamais disparado

        [field: NonSerialized]
        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;

        #pragma warning restore 0067

        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0"), DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;

            handler?.Invoke(this, eventArgs);
        }

        #endregion INotifyPropertyChanged
    }
}
