using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoBalancoDeAdiantamentosAFuncionariosDTO : INotifyPropertyChanged
    {
        private BasicPeriodoDTO _periodo;
        public BasicPeriodoDTO Periodo { get { return _periodo; } set { if (Equals(_periodo, value)) return; _periodo = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Periodo))); } }

        private IEnumerable<int> _idsEmpresas;
        public IEnumerable<int> IdsEmpresas { get { return _idsEmpresas; } set { if (Equals(_idsEmpresas, value)) return; _idsEmpresas = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdsEmpresas))); } }

        private IEnumerable<int> _idsFornecedores;
        public IEnumerable<int> IdsFornecedores { get { return _idsFornecedores; } set { if (Equals(_idsFornecedores, value)) return; _idsFornecedores = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdsFornecedores))); } }

        private string _nomesDasEmpresas;
        public string NomesDasEmpresas { get { return _nomesDasEmpresas; } set { if (string.Equals(_nomesDasEmpresas, value, System.StringComparison.Ordinal)) return; _nomesDasEmpresas = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomesDasEmpresas))); } }

        private bool _isIncluirQualquerEmpresa;
        public bool IsIncluirQualquerEmpresa { get { return _isIncluirQualquerEmpresa; } set { if (_isIncluirQualquerEmpresa == value) return; _isIncluirQualquerEmpresa = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsIncluirQualquerEmpresa))); } }

        public static void Copia(FiltroDoBalancoDeAdiantamentosAFuncionariosDTO origem, FiltroDoBalancoDeAdiantamentosAFuncionariosDTO destino)
        {
            destino.Periodo = origem.Periodo.Clone();
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsFornecedores = origem.IdsFornecedores.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
        }
        public FiltroDoBalancoDeAdiantamentosAFuncionariosDTO Clona()
        {
            FiltroDoBalancoDeAdiantamentosAFuncionariosDTO retorno = new FiltroDoBalancoDeAdiantamentosAFuncionariosDTO();
            Copia(this, retorno);
            return retorno;
        }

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
