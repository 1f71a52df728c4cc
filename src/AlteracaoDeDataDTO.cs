using Infra.TypeExtension;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class AlteracaoDeDataDTO : INotifyPropertyChanged
    {
        private int _IdOrigem;
        private DateTime _Data;

        public int IdOrigem { get { return _IdOrigem; } set { if (_IdOrigem == value) return; _IdOrigem = value; OnPropertyChanged(ks.IdOrigem); } }
        public DateTime Data { get { return _Data; } set { if (Equals(_Data, value)) return; _Data = value.ToUtc(); OnPropertyChanged(ks.Data); } }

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
