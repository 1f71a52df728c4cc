using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class SituacaoTributariaDTO : INotifyPropertyChanged
    {
        private int _Id;
        private byte[] _TimeStamp;
        private string _Cst;
        private string _Descricao;
        private bool _IsIbsCbs;
        private bool _IsIbsCbsMono;
        private bool _IsRed;
        private bool _IsDif;
        private bool _IsTransfCred;
        private bool _IsCredPresIBSZFM;
        private bool _IsAjusteCompet;

        public int Id { get { return _Id; } set { if (_Id == value) return; _Id = value; OnPropertyChanged(ks.Id); } }
        public byte[] TimeStamp { get { return _TimeStamp; } set { if (Equals(_TimeStamp, value)) return; _TimeStamp = value; OnPropertyChanged(ks.TimeStamp); } }
        public string Cst { get { return _Cst; } set { if (string.Equals(_Cst, value, StringComparison.Ordinal)) return; _Cst = value; OnPropertyChanged(ks.Cst); } }
        public string Descricao { get { return _Descricao; } set { if (string.Equals(_Descricao, value, StringComparison.Ordinal)) return; _Descricao = value; OnPropertyChanged(ks.Descricao); } }
        public bool IsIbsCbs { get { return _IsIbsCbs; } set { if (_IsIbsCbs == value) return; _IsIbsCbs = value; OnPropertyChanged(ks.IsIbsCbs); } }
        public bool IsIbsCbsMono { get { return _IsIbsCbsMono; } set { if (_IsIbsCbsMono == value) return; _IsIbsCbsMono = value; OnPropertyChanged(ks.IsIbsCbsMono); } }
        public bool IsRed { get { return _IsRed; } set { if (_IsRed == value) return; _IsRed = value; OnPropertyChanged(ks.IsRed); } }
        public bool IsDif { get { return _IsDif; } set { if (_IsDif == value) return; _IsDif = value; OnPropertyChanged(ks.IsDif); } }
        public bool IsTransfCred { get { return _IsTransfCred; } set { if (_IsTransfCred == value) return; _IsTransfCred = value; OnPropertyChanged(ks.IsTransfCred); } }
        public bool IsCredPresIBSZFM { get { return _IsCredPresIBSZFM; } set { if (_IsCredPresIBSZFM == value) return; _IsCredPresIBSZFM = value; OnPropertyChanged(ks.IsCredPresIBSZFM); } }
        public bool IsAjusteCompet { get { return _IsAjusteCompet; } set { if (_IsAjusteCompet == value) return; _IsAjusteCompet = value; OnPropertyChanged(ks.IsAjusteCompet); } }

        /// <summary>
        /// Copia os valores da origem para o destino.
        /// </summary>
        /// <param name="origem">O SituacaoTributariaDTO que é fonte dos valores</param>
        /// <param name="destino">O SituacaoTributariaDTO que será alterado</param>
        public static void Copia(SituacaoTributariaDTO origem, SituacaoTributariaDTO destino)
        {
            destino.Id = origem.Id;
            destino.TimeStamp = origem.TimeStamp;
            destino.Cst = origem.Cst;
            destino.Descricao = origem.Descricao;
            destino.IsIbsCbs = origem.IsIbsCbs;
            destino.IsIbsCbsMono = origem.IsIbsCbsMono;
            destino.IsRed = origem.IsRed;
            destino.IsDif = origem.IsDif;
            destino.IsTransfCred = origem.IsTransfCred;
            destino.IsCredPresIBSZFM = origem.IsCredPresIBSZFM;
            destino.IsAjusteCompet = origem.IsAjusteCompet;
        }

        /// <summary>
        /// Retorna uma cópia desse SituacaoTributariaDTO
        /// </summary>
        public SituacaoTributariaDTO Clona()
        {
            var copia = new SituacaoTributariaDTO();
            Copia(this, copia);
            return copia;
        }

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
