using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ProducaoPorColaboradorDTO : INotifyPropertyChanged
    {
        private List<Item> _itens;
        public List<Item> Itens { get { return _itens; } set { if (Equals(_itens, value)) return; _itens = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Itens))); } }

        [DataContract(Name = "DC287", Namespace = "")]
        public class Item : INotifyPropertyChanged
        {
            private int _idFuncionario;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdFuncionario { get { return _idFuncionario; } set { if (_idFuncionario == value) return; _idFuncionario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFuncionario))); } }

            private int _idOrdemDeServico;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get { return _idOrdemDeServico; } set { if (_idOrdemDeServico == value) return; _idOrdemDeServico = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOrdemDeServico))); } }

            private string _nomeDoFuncionario;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoFuncionario { get { return _nomeDoFuncionario; } set { if (string.Equals(_nomeDoFuncionario, value, StringComparison.Ordinal)) return; _nomeDoFuncionario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoFuncionario))); } }

            private string _cpfDoFuncionario;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string CpfDoFuncionario { get { return _cpfDoFuncionario; } set { if (string.Equals(_cpfDoFuncionario, value, StringComparison.Ordinal)) return; _cpfDoFuncionario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CpfDoFuncionario))); } }

            private string _operacao;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Operacao { get { return _operacao; } set { if (string.Equals(_operacao, value, StringComparison.Ordinal)) return; _operacao = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Operacao))); } }

            private string _unidadeDeMedida;
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string UnidadeDeMedida { get { return _unidadeDeMedida; } set { if (string.Equals(_unidadeDeMedida, value, StringComparison.Ordinal)) return; _unidadeDeMedida = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UnidadeDeMedida))); } }

            private decimal _horasTrabalhadas;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal HorasTrabalhadas { get { return _horasTrabalhadas; } set { if (Equals(_horasTrabalhadas, value)) return; _horasTrabalhadas = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(HorasTrabalhadas))); } }

            private decimal _producaoTotal;
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal ProducaoTotal { get { return _producaoTotal; } set { if (Equals(_producaoTotal, value)) return; _producaoTotal = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProducaoTotal))); } }

            private decimal _meta;
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal Meta { get { return _meta; } set { if (Equals(_meta, value)) return; _meta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Meta))); } }

            private decimal _producaoAcimaDaMeta;
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ProducaoAcimaDaMeta { get { return _producaoAcimaDaMeta; } set { if (Equals(_producaoAcimaDaMeta, value)) return; _producaoAcimaDaMeta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProducaoAcimaDaMeta))); } }

            private decimal _valorUnitario;
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal ValorUnitario { get { return _valorUnitario; } set { if (Equals(_valorUnitario, value)) return; _valorUnitario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorUnitario))); } }

            private decimal _valorTotal;
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal ValorTotal { get { return _valorTotal; } set { if (Equals(_valorTotal, value)) return; _valorTotal = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotal))); } }

            private List<string> _codigosDosTalhoes;
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public List<string> CodigosDosTalhoes { get { return _codigosDosTalhoes; } set { if (Equals(_codigosDosTalhoes, value)) return; _codigosDosTalhoes = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigosDosTalhoes))); } }

            private DateTime _dataDeReferencia;
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public DateTime DataDeReferencia { get { return _dataDeReferencia; } set { if (Equals(_dataDeReferencia, value)) return; _dataDeReferencia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeReferencia))); } }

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
