using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace DataTransfer.DTO
{
    public class ReclassificacaoDePartidasContabeisDTO : INotifyPropertyChanged
    {
        private List<Partida> _partidas;
        public List<Partida> Partidas { get { return _partidas; } set { if (Equals(_partidas, value)) return; _partidas = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Partidas))); } }

        public class Partida
        {
            public int IdLancamento { get; set; }
            public int IdPartida { get; set; }
        }

        private int _idConta;
        public int IdConta { get { return _idConta; } set { if (_idConta == value) return; _idConta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdConta))); } }

        private int? _idCentroDeCustos;
        public int? IdCentroDeCustos { get { return _idCentroDeCustos; } set { if (_idCentroDeCustos == value) return; _idCentroDeCustos = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdCentroDeCustos))); } }

        private int? _idUnidadeDeNegocio;
        public int? IdUnidadeDeNegocio { get { return _idUnidadeDeNegocio; } set { if (_idUnidadeDeNegocio == value) return; _idUnidadeDeNegocio = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUnidadeDeNegocio))); } }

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
