using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class RecebimentosDeTitulosDTO : INotifyPropertyChanged
    {
        private List<RecebimentosDeTitulosDTO.Item> itens;

        private List<RecebimentosDeTitulosDTO.Empresa> empresas;

        private List<RecebimentosDeTitulosDTO.Cliente> clientes;

        private List<RecebimentosDeTitulosDTO.ContaCorrente> contasCorrentes;

        public List<RecebimentosDeTitulosDTO.Item> Itens
        {
            get
            {
                return this.itens;
            }
            set
            {
                RecebimentosDeTitulosDTO recebimentosDeTitulosDTO = this;
                if (object.Equals(this.itens, value))
                {
                    return;
                }
                this.itens = value;
                recebimentosDeTitulosDTO.OnPropertyChanged(ks.Itens);
            }
        }

        public List<RecebimentosDeTitulosDTO.Empresa> Empresas
        {
            get
            {
                return this.empresas;
            }
            set
            {
                RecebimentosDeTitulosDTO recebimentosDeTitulosDTO = this;
                if (object.Equals(this.empresas, value))
                {
                    return;
                }
                this.empresas = value;
                recebimentosDeTitulosDTO.OnPropertyChanged(ks.Empresas);
            }
        }

        public List<RecebimentosDeTitulosDTO.Cliente> Clientes
        {
            get
            {
                return this.clientes;
            }
            set
            {
                RecebimentosDeTitulosDTO recebimentosDeTitulosDTO = this;
                if (object.Equals(this.clientes, value))
                {
                    return;
                }
                this.clientes = value;
                recebimentosDeTitulosDTO.OnPropertyChanged(ks.Clientes);
            }
        }

        public List<RecebimentosDeTitulosDTO.ContaCorrente> ContasCorrentes
        {
            get
            {
                return this.contasCorrentes;
            }
            set
            {
                RecebimentosDeTitulosDTO recebimentosDeTitulosDTO = this;
                if (object.Equals(this.contasCorrentes, value))
                {
                    return;
                }
                this.contasCorrentes = value;
                recebimentosDeTitulosDTO.OnPropertyChanged(ks.ContasCorrentes);
            }
        }

        public RecebimentosDeTitulosDTO()
        {
        }

        [field: NonSerialized]
        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;

        [DebuggerNonUserCode]
        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, eventArgs);
            }
        }

        [DataContract(Name = "DC274", Namespace = "")]
        public class Item : INotifyPropertyChanged
        {
            private int idRecebimento;

            private int idContaAReceber;

            private DateTime dataPagamento;

            private string numeroComprovante;

            private int? idMovimentacaoFinanceira;

            private int? idContaCorrente;

            private decimal valorTotalDaContaAReceber;

            private decimal valorPrincipalRecebido;

            private decimal valorDosJurosRecebidos;

            private decimal valorDaMultaRecebida;

            private decimal valorDeOutrosAcrescimosRecebidos;

            private decimal valorDosDescontosConcedidos;

            private decimal valorDaVariacaoCambialRecebida;

            private decimal valorTotalRecebido;

            private int idEmpresa;

            private int idCliente;

            private DateTime dataVencimento;

            private string numeroDocumento;

            private string numeroParcela;

            private List<string> codigosDocumentosFiscais;

            private List<int> cfopsDeSaida;

            private string nomeDaEmpresa;

            private string nomeDoCliente;

            private string cnpjDoCliente;

            private string cpfDoCliente;

            private string nomeDaContaCorrente;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdRecebimento
            {
                get
                {
                    return this.idRecebimento;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (this.idRecebimento == value)
                    {
                        return;
                    }
                    this.idRecebimento = value;
                    item.OnPropertyChanged(ks.IdRecebimento);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdContaAReceber
            {
                get
                {
                    return this.idContaAReceber;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (this.idContaAReceber == value)
                    {
                        return;
                    }
                    this.idContaAReceber = value;
                    item.OnPropertyChanged(ks.IdContaAReceber);
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataRecebimento
            {
                get
                {
                    return this.dataPagamento;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (DateTime.Equals(this.dataPagamento, value))
                    {
                        return;
                    }
                    this.dataPagamento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    item.OnPropertyChanged(ks.DataRecebimento);
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NumeroComprovante
            {
                get
                {
                    return this.numeroComprovante;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.numeroComprovante, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.numeroComprovante = value;
                    item.OnPropertyChanged(ks.NumeroComprovante);
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdMovimentacaoFinanceira
            {
                get
                {
                    return this.idMovimentacaoFinanceira;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (Nullable.Equals(this.idMovimentacaoFinanceira, value))
                    {
                        return;
                    }
                    this.idMovimentacaoFinanceira = value;
                    item.OnPropertyChanged(ks.IdMovimentacaoFinanceira);
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdContaCorrente
            {
                get
                {
                    return this.idContaCorrente;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (Nullable.Equals(this.idContaCorrente, value))
                    {
                        return;
                    }
                    this.idContaCorrente = value;
                    item.OnPropertyChanged(ks.IdContaCorrente);
                }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal ValorTotalDaContaAReceber
            {
                get
                {
                    return this.valorTotalDaContaAReceber;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorTotalDaContaAReceber, value))
                    {
                        return;
                    }
                    this.valorTotalDaContaAReceber = value;
                    item.OnPropertyChanged(ks.ValorTotalDaContaAReceber);
                }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorPrincipalRecebido
            {
                get
                {
                    return this.valorPrincipalRecebido;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorPrincipalRecebido, value))
                    {
                        return;
                    }
                    this.valorPrincipalRecebido = value;
                    item.OnPropertyChanged(ks.ValorPrincipalRecebido);
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal ValorDosJurosRecebidos
            {
                get
                {
                    return this.valorDosJurosRecebidos;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorDosJurosRecebidos, value))
                    {
                        return;
                    }
                    this.valorDosJurosRecebidos = value;
                    item.OnPropertyChanged(ks.ValorDosJurosRecebidos);
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal ValorDaMultaRecebida
            {
                get
                {
                    return this.valorDaMultaRecebida;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorDaMultaRecebida, value))
                    {
                        return;
                    }
                    this.valorDaMultaRecebida = value;
                    item.OnPropertyChanged(ks.ValorDaMultaRecebida);
                }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal ValorDeOutrosAcrescimosRecebidos
            {
                get
                {
                    return this.valorDeOutrosAcrescimosRecebidos;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorDeOutrosAcrescimosRecebidos, value))
                    {
                        return;
                    }
                    this.valorDeOutrosAcrescimosRecebidos = value;
                    item.OnPropertyChanged(ks.ValorDeOutrosAcrescimosRecebidos);
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal ValorDosDescontosConcedidos
            {
                get
                {
                    return this.valorDosDescontosConcedidos;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorDosDescontosConcedidos, value))
                    {
                        return;
                    }
                    this.valorDosDescontosConcedidos = value;
                    item.OnPropertyChanged(ks.ValorDosDescontosConcedidos);
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal ValorDaVariacaoCambialRecebida
            {
                get
                {
                    return this.valorDaVariacaoCambialRecebida;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorDaVariacaoCambialRecebida, value))
                    {
                        return;
                    }
                    this.valorDaVariacaoCambialRecebida = value;
                    item.OnPropertyChanged(ks.ValorDaVariacaoCambialRecebida);
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal ValorTotalRecebido
            {
                get
                {
                    return this.valorTotalRecebido;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (decimal.Equals(this.valorTotalRecebido, value))
                    {
                        return;
                    }
                    this.valorTotalRecebido = value;
                    item.OnPropertyChanged(ks.ValorTotalRecebido);
                }
            }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get
                {
                    return this.idEmpresa;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (this.idEmpresa == value)
                    {
                        return;
                    }
                    this.idEmpresa = value;
                    item.OnPropertyChanged(ks.IdEmpresa);
                }
            }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public int IdCliente
            {
                get
                {
                    return this.idCliente;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (this.idCliente == value)
                    {
                        return;
                    }
                    this.idCliente = value;
                    item.OnPropertyChanged(ks.IdCliente);
                }
            }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get
                {
                    return this.dataVencimento;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (DateTime.Equals(this.dataVencimento, value))
                    {
                        return;
                    }
                    this.dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    item.OnPropertyChanged(ks.DataVencimento);
                }
            }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public string NumeroDocumento
            {
                get
                {
                    return this.numeroDocumento;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.numeroDocumento, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.numeroDocumento = value;
                    item.OnPropertyChanged(ks.NumeroDocumento);
                }
            }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string NumeroParcela
            {
                get
                {
                    return this.numeroParcela;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.numeroParcela, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.numeroParcela = value;
                    item.OnPropertyChanged(ks.NumeroParcela);
                }
            }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public List<string> CodigosDocumentosFiscais
            {
                get
                {
                    return this.codigosDocumentosFiscais;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (object.Equals(this.codigosDocumentosFiscais, value))
                    {
                        return;
                    }
                    this.codigosDocumentosFiscais = value;
                    item.OnPropertyChanged(ks.CodigosDocumentosFiscais);
                }
            }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public List<int> CfopsDeSaida
            {
                get
                {
                    return this.cfopsDeSaida;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (object.Equals(this.cfopsDeSaida, value))
                    {
                        return;
                    }
                    this.cfopsDeSaida = value;
                    item.OnPropertyChanged(ks.CfopsDeSaida);
                }
            }

            [IgnoreDataMember]
            public string NomeDaEmpresa
            {
                get
                {
                    return this.nomeDaEmpresa;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.nomeDaEmpresa, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nomeDaEmpresa = value;
                    item.OnPropertyChanged(ks.NomeDaEmpresa);
                }
            }

            [IgnoreDataMember]
            public string NomeDoCliente
            {
                get
                {
                    return this.nomeDoCliente;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.nomeDoCliente, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nomeDoCliente = value;
                    item.OnPropertyChanged(ks.NomeDoCliente);
                }
            }

            [IgnoreDataMember]
            public string CnpjDoCliente
            {
                get
                {
                    return this.cnpjDoCliente;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.cnpjDoCliente, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.cnpjDoCliente = value;
                    item.OnPropertyChanged(ks.CnpjDoCliente);
                }
            }

            [IgnoreDataMember]
            public string CpfDoCliente
            {
                get
                {
                    return this.cpfDoCliente;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.cpfDoCliente, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.cpfDoCliente = value;
                    item.OnPropertyChanged(ks.CpfDoCliente);
                }
            }

            [IgnoreDataMember]
            public string NomeDaContaCorrente
            {
                get
                {
                    return this.nomeDaContaCorrente;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Item item = this;
                    if (string.Equals(this.nomeDaContaCorrente, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nomeDaContaCorrente = value;
                    item.OnPropertyChanged(ks.NomeDaContaCorrente);
                }
            }

            public Item()
            {
            }

            [field: NonSerialized]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            public event PropertyChangedEventHandler PropertyChanged;

            [DebuggerNonUserCode]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(this, eventArgs);
                }
            }
        }

        [DataContract(Name = "DC274a", Namespace = "")]
        public class Empresa : INotifyPropertyChanged
        {
            private int id;

            private string nome;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return this.id;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Empresa empresa = this;
                    if (this.id == value)
                    {
                        return;
                    }
                    this.id = value;
                    empresa.OnPropertyChanged(ks.Id);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return this.nome;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Empresa empresa = this;
                    if (string.Equals(this.nome, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nome = value;
                    empresa.OnPropertyChanged(ks.Nome);
                }
            }

            public Empresa()
            {
            }

            [field: NonSerialized]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            public event PropertyChangedEventHandler PropertyChanged;

            [DebuggerNonUserCode]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(this, eventArgs);
                }
            }
        }

        [DataContract(Name = "DC27b", Namespace = "")]
        public class Cliente : INotifyPropertyChanged
        {
            private int id;

            private string nome;

            private string cnpj;

            private string cpf;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return this.id;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Cliente cliente = this;
                    if (this.id == value)
                    {
                        return;
                    }
                    this.id = value;
                    cliente.OnPropertyChanged(ks.Id);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return this.nome;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Cliente cliente = this;
                    if (string.Equals(this.nome, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nome = value;
                    cliente.OnPropertyChanged(ks.Nome);
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Cnpj
            {
                get
                {
                    return this.cnpj;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Cliente cliente = this;
                    if (string.Equals(this.cnpj, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.cnpj = value;
                    cliente.OnPropertyChanged(ks.Cnpj);
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cpf
            {
                get
                {
                    return this.cpf;
                }
                set
                {
                    RecebimentosDeTitulosDTO.Cliente cliente = this;
                    if (string.Equals(this.cpf, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.cpf = value;
                    cliente.OnPropertyChanged(ks.Cpf);
                }
            }

            public Cliente()
            {
            }

            [field: NonSerialized]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            public event PropertyChangedEventHandler PropertyChanged;

            [DebuggerNonUserCode]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(this, eventArgs);
                }
            }
        }

        [DataContract(Name = "DC274c", Namespace = "")]
        public class ContaCorrente : INotifyPropertyChanged
        {
            private int id;

            private string nome;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return this.id;
                }
                set
                {
                    RecebimentosDeTitulosDTO.ContaCorrente contaCorrente = this;
                    if (this.id == value)
                    {
                        return;
                    }
                    this.id = value;
                    contaCorrente.OnPropertyChanged(ks.Id);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return this.nome;
                }
                set
                {
                    RecebimentosDeTitulosDTO.ContaCorrente contaCorrente = this;
                    if (string.Equals(this.nome, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nome = value;
                    contaCorrente.OnPropertyChanged(ks.Nome);
                }
            }

            public ContaCorrente()
            {
            }

            [field: NonSerialized]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            public event PropertyChangedEventHandler PropertyChanged;

            [DebuggerNonUserCode]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(this, eventArgs);
                }
            }
        }
    }
}
