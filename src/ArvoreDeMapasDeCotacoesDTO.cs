using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class ArvoreDeMapasDeCotacoesDTO : INotifyPropertyChanged
    {
        private List<NodeAno> _Anos;
        public List<NodeAno> Anos { get { return _Anos; } set { if (Equals(_Anos, value)) return; _Anos = value; OnPropertyChanged(ks.Anos); } }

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

        public class NodeAno
        {
            public int Ano { get; set; }
            public List<NodeMes> Meses { get; set; }
        }

        public class NodeMes
        {
            public int Mes { get; set; }
        }
    }
}
