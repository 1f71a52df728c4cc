using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class ServicosISSDTO : INotifyPropertyChanged
    {
        private List<ServicoISSDTO> _servicos;
        public List<ServicoISSDTO> Servicos { get { return _servicos; } set { if (Equals(_servicos, value)) return; _servicos = value; OnPropertyChanged(ks.Servicos); } }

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
