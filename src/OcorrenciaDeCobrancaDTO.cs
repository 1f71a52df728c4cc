using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC261", Namespace = "")]
    public class OcorrenciaDeCobrancaDTO : INotifyPropertyChanged
    {
        private int id;
        private int idArquivo;
        private int sequenciaDoArquivo;
        private string nomeDoArquivo;
        private DateTime dataDaGravacao;
        private DateTime dataDaImportacao;
        private DateTime dataDaOcorrencia;
        private string numeroDaContaCorrente;
        private string nossoNumero;
        private bool isPagamento;
        private string codigo;
        private Nullable<int> idTipo;
        private string descricao;
        private Nullable<int> idContaAReceber;
        private Nullable<int> idOrigem;
        private string nomeDoCliente;
        private Nullable<DateTime> dataDeVencimento;
        private Nullable<decimal> valor;
        private string mensagem;
        private string situacaoDeRegistro;
        private int idContaCorrente;

        [DataMember(Name = "A", EmitDefaultValue = false)]
        public Int32 Id
        {
            get { return id; }
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(EntityParameters.Id);
            }
        }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public Int32 IdArquivo
        {
            get { return idArquivo; }
            set
            {
                if (idArquivo == value) return;
                idArquivo = value;
                OnPropertyChanged(EntityParameters.IdArquivo);
            }
        }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public Int32 SequenciaDoArquivo
        {
            get { return sequenciaDoArquivo; }
            set
            {
                if (sequenciaDoArquivo == value) return;
                sequenciaDoArquivo = value;
                OnPropertyChanged(EntityParameters.SequenciaDoArquivo);
            }
        }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string NomeDoArquivo
        {
            get { return nomeDoArquivo; }
            set
            {
                if (String.Equals(nomeDoArquivo, value, StringComparison.Ordinal)) return;
                nomeDoArquivo = value;
                OnPropertyChanged(EntityParameters.NomeDoArquivo);
            }
        }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public DateTime DataDaGravacao
        {
            get { return dataDaGravacao; }
            set
            {
                if (DateTime.Equals(dataDaGravacao, value)) return;
                dataDaGravacao = value;
                OnPropertyChanged(EntityParameters.DataDaGravacao);
            }
        }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public DateTime DataDaImportacao
        {
            get { return dataDaImportacao; }
            set
            {
                if (DateTime.Equals(dataDaImportacao, value)) return;
                dataDaImportacao = value;
                OnPropertyChanged(EntityParameters.DataDaImportacao);
            }
        }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public DateTime DataDaOcorrencia
        {
            get { return dataDaOcorrencia; }
            set
            {
                if (DateTime.Equals(dataDaOcorrencia, value)) return;
                dataDaOcorrencia = value;
                OnPropertyChanged(EntityParameters.DataDaOcorrencia);
            }
        }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string NumeroDaContaCorrente
        {
            get { return numeroDaContaCorrente; }
            set
            {
                if (String.Equals(numeroDaContaCorrente, value, StringComparison.Ordinal)) return;
                numeroDaContaCorrente = value;
                OnPropertyChanged(EntityParameters.NumeroDaContaCorrente);
            }
        }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public string NossoNumero
        {
            get { return nossoNumero; }
            set
            {
                if (String.Equals(nossoNumero, value, StringComparison.Ordinal)) return;
                nossoNumero = value;
                OnPropertyChanged(EntityParameters.NossoNumero);
            }
        }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public bool IsPagamento
        {
            get { return isPagamento; }
            set
            {
                if (isPagamento == value) return;
                isPagamento = value;
                OnPropertyChanged(EntityParameters.IsPagamento);
            }
        }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                if (String.Equals(codigo, value, StringComparison.Ordinal)) return;
                codigo = value;
                OnPropertyChanged(EntityParameters.Codigo);
            }
        }

        [DataMember(Name = "L", EmitDefaultValue = false)]
        public Nullable<Int32> IdTipo
        {
            get { return idTipo; }
            set
            {
                if (Nullable.Equals(idTipo, value)) return;
                idTipo = value;
                OnPropertyChanged(EntityParameters.IdTipo);
            }
        }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        public string Descricao
        {
            get { return descricao; }
            set
            {
                if (String.Equals(descricao, value, StringComparison.Ordinal)) return;
                descricao = value;
                OnPropertyChanged(EntityParameters.Descricao);
            }
        }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public Nullable<int> IdContaAReceber
        {
            get { return idContaAReceber; }
            set
            {
                if (Nullable.Equals(idContaAReceber, value)) return;
                idContaAReceber = value;
                OnPropertyChanged(EntityParameters.IdContaAReceber);
            }
        }

        [DataMember(Name = "O", EmitDefaultValue = false)]
        public Nullable<int> IdOrigem
        {
            get { return idOrigem; }
            set
            {
                if (Nullable.Equals(idOrigem, value)) return;
                idOrigem = value;
                OnPropertyChanged(EntityParameters.IdOrigem);
            }
        }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public string NomeDoCliente
        {
            get { return nomeDoCliente; }
            set
            {
                if (String.Equals(nomeDoCliente, value, StringComparison.Ordinal)) return;
                nomeDoCliente = value;
                OnPropertyChanged(EntityParameters.NomeDoCliente);
            }
        }

        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public Nullable<DateTime> DataDeVencimento
        {
            get { return dataDeVencimento; }
            set
            {
                if (Nullable.Equals(dataDeVencimento, value)) return;
                dataDeVencimento = value;
                OnPropertyChanged(EntityParameters.DataDeVencimento);
            }
        }

        [DataMember(Name = "R", EmitDefaultValue = false)]
        public Nullable<decimal> Valor
        {
            get { return valor; }
            set
            {
                if (Nullable.Equals(valor, value)) return;
                valor = value;
                OnPropertyChanged(EntityParameters.Valor);
            }
        }

        [DataMember(Name = "S", EmitDefaultValue = false)]
        public string Mensagem
        {
            get { return mensagem; }
            set
            {
                if (String.Equals(mensagem, value, StringComparison.Ordinal)) return;
                mensagem = value;
                OnPropertyChanged(EntityParameters.Mensagem);
            }
        }

        [DataMember(Name = "T", EmitDefaultValue = false)]
        public string SituacaoDeRegistro
        {
            get { return situacaoDeRegistro; }
            set
            {
                if (String.Equals(situacaoDeRegistro, value, StringComparison.Ordinal)) return;
                situacaoDeRegistro = value;
                OnPropertyChanged(EntityParameters.SituacaoDeRegistro);
            }
        }

        [IgnoreDataMember]
        public Int32 IdContaCorrente
        {
            get { return idContaCorrente; }
            set
            {
                if (idContaCorrente == value) return;
                idContaCorrente = value;
                OnPropertyChanged(EntityParameters.IdContaCorrente);
            }
        }

        [field: NonSerialized]
        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var eventHandler = this.PropertyChanged;
            if (eventHandler == null)
                return;
            eventHandler.Invoke((object)this, eventArgs);
        }
    }
}
