using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class ArvoreDeAtivacoesDeCustosAgricolasDTO : INotifyPropertyChanged
    {
        private List<AnoDTO> _Anos;
        public List<AnoDTO> Anos { get { return _Anos; } set { if (Equals(_Anos, value)) return; _Anos = value; OnPropertyChanged(ks.Anos); } }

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

        public class AnoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<CulturaDTO> Culturas { get; set; }
        }

        public class CulturaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<EmpresaDTO> Empresas { get; set; }
        }

        public class EmpresaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
