using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Constants;
using Infra;
using PropertyChanged;
namespace DataTransfer.DTO
{
	public class ContasAPagarEReceberDTO : INotifyPropertyChanged
	{
		
		public class Item : INotifyPropertyChanged
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdPagamento
			{
				get
				{
					return this.idPagamento;
				}
				set
				{
					if (this.idPagamento == value)
					{
						return;
					}
					this.idPagamento = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPagamento)));
				}
			}

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdContaAPagar
			{
				get
				{
					return this.idContaAPagar;
				}
				set
				{
					if (this.idContaAPagar == value)
					{
						return;
					}
					this.idContaAPagar = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaAPagar)));
				}
			}

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public DateTime DataPagamento
			{
				get
				{
					return this.dataPagamento;
				}
				set
				{
					if (DateTime.Equals(this.dataPagamento, value))
					{
						return;
					}
					this.dataPagamento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataPagamento)));
				}
			}

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public string FormaPagamento
			{
				get
				{
					return this.formaPagamento;
				}
				set
				{
					if (string.Equals(this.formaPagamento, value, StringComparison.Ordinal))
					{
						return;
					}
					this.formaPagamento = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormaPagamento)));
				}
			}

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public string NumeroCheque
			{
				get
				{
					return this.numeroCheque;
				}
				set
				{
					if (string.Equals(this.numeroCheque, value, StringComparison.Ordinal))
					{
						return;
					}
					this.numeroCheque = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroCheque)));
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
					if (string.Equals(this.numeroComprovante, value, StringComparison.Ordinal))
					{
						return;
					}
					this.numeroComprovante = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroComprovante)));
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
					if (Nullable.Equals(this.idMovimentacaoFinanceira, value))
					{
						return;
					}
					this.idMovimentacaoFinanceira = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMovimentacaoFinanceira)));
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
					if (Nullable.Equals(this.idContaCorrente, value))
					{
						return;
					}
					this.idContaCorrente = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaCorrente)));
				}
			}

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal ValorTotalDaContaAPagar
			{
				get
				{
					return this.valorTotalDaContaAPagar;
				}
				set
				{
					if (decimal.Equals(this.valorTotalDaContaAPagar, value))
					{
						return;
					}
					this.valorTotalDaContaAPagar = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotalDaContaAPagar)));
				}
			}

			[DataMember(Name = "J", EmitDefaultValue = false)]
			public decimal ValorPrincipalPago
			{
				get
				{
					return this.valorPrincipalPago;
				}
				set
				{
					if (decimal.Equals(this.valorPrincipalPago, value))
					{
						return;
					}
					this.valorPrincipalPago = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorPrincipalPago)));
				}
			}

			[DataMember(Name = "K", EmitDefaultValue = false)]
			public decimal ValorDosJurosPagos
			{
				get
				{
					return this.valorDosJurosPagos;
				}
				set
				{
					if (decimal.Equals(this.valorDosJurosPagos, value))
					{
						return;
					}
					this.valorDosJurosPagos = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDosJurosPagos)));
				}
			}

			[DataMember(Name = "L", EmitDefaultValue = false)]
			public decimal ValorDaMultaPaga
			{
				get
				{
					return this.valorDaMultaPaga;
				}
				set
				{
					if (decimal.Equals(this.valorDaMultaPaga, value))
					{
						return;
					}
					this.valorDaMultaPaga = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDaMultaPaga)));
				}
			}

			[DataMember(Name = "M", EmitDefaultValue = false)]
			public decimal ValorDeOutrosAcrescimosPagos
			{
				get
				{
					return this.valorDeOutrosAcrescimosPagos;
				}
				set
				{
					if (decimal.Equals(this.valorDeOutrosAcrescimosPagos, value))
					{
						return;
					}
					this.valorDeOutrosAcrescimosPagos = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDeOutrosAcrescimosPagos)));
				}
			}

			[DataMember(Name = "N", EmitDefaultValue = false)]
			public decimal ValorDosDescontosObtidos
			{
				get
				{
					return this.valorDosDescontosObtidos;
				}
				set
				{
					if (decimal.Equals(this.valorDosDescontosObtidos, value))
					{
						return;
					}
					this.valorDosDescontosObtidos = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDosDescontosObtidos)));
				}
			}

			[DataMember(Name = "O", EmitDefaultValue = false)]
			public decimal ValorDaVariacaoCambialPaga
			{
				get
				{
					return this.valorDaVariacaoCambialPaga;
				}
				set
				{
					if (decimal.Equals(this.valorDaVariacaoCambialPaga, value))
					{
						return;
					}
					this.valorDaVariacaoCambialPaga = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDaVariacaoCambialPaga)));
				}
			}

			[DataMember(Name = "P", EmitDefaultValue = false)]
			public decimal ValorTotalPago
			{
				get
				{
					return this.valorTotalPago;
				}
				set
				{
					if (decimal.Equals(this.valorTotalPago, value))
					{
						return;
					}
					this.valorTotalPago = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotalPago)));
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
					if (this.idEmpresa == value)
					{
						return;
					}
					this.idEmpresa = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
				}
			}

			[DataMember(Name = "R", EmitDefaultValue = false)]
			public int IdFornecedor
			{
				get
				{
					return this.idFornecedor;
				}
				set
				{
					if (this.idFornecedor == value)
					{
						return;
					}
					this.idFornecedor = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFornecedor)));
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
					if (DateTime.Equals(this.dataVencimento, value))
					{
						return;
					}
					this.dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataVencimento)));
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
					if (string.Equals(this.numeroDocumento, value, StringComparison.Ordinal))
					{
						return;
					}
					this.numeroDocumento = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDocumento)));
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
					if (string.Equals(this.numeroParcela, value, StringComparison.Ordinal))
					{
						return;
					}
					this.numeroParcela = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroParcela)));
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
					if (object.Equals(this.codigosDocumentosFiscais, value))
					{
						return;
					}
					this.codigosDocumentosFiscais = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigosDocumentosFiscais)));
				}
			}

			[DataMember(Name = "W", EmitDefaultValue = false)]
			public List<int> CfopsDeEntrada
			{
				get
				{
					return this.cfopsDeEntrada;
				}
				set
				{
					if (object.Equals(this.cfopsDeEntrada, value))
					{
						return;
					}
					this.cfopsDeEntrada = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CfopsDeEntrada)));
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
					if (string.Equals(this.nomeDaEmpresa, value, StringComparison.Ordinal))
					{
						return;
					}
					this.nomeDaEmpresa = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaEmpresa)));
				}
			}

			[IgnoreDataMember]
			public string NomeDoFornecedor
			{
				get
				{
					return this.nomeDoFornecedor;
				}
				set
				{
					if (string.Equals(this.nomeDoFornecedor, value, StringComparison.Ordinal))
					{
						return;
					}
					this.nomeDoFornecedor = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoFornecedor)));
				}
			}

			[IgnoreDataMember]
			public string CnpjDoFornecedor
			{
				get
				{
					return this.cnpjDoFornecedor;
				}
				set
				{
					if (string.Equals(this.cnpjDoFornecedor, value, StringComparison.Ordinal))
					{
						return;
					}
					this.cnpjDoFornecedor = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CnpjDoFornecedor)));
				}
			}

			[IgnoreDataMember]
			public string CpfDoFornecedor
			{
				get
				{
					return this.cpfDoFornecedor;
				}
				set
				{
					if (string.Equals(this.cpfDoFornecedor, value, StringComparison.Ordinal))
					{
						return;
					}
					this.cpfDoFornecedor = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CpfDoFornecedor)));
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
					if (string.Equals(this.nomeDaContaCorrente, value, StringComparison.Ordinal))
					{
						return;
					}
					this.nomeDaContaCorrente = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaContaCorrente)));
				}
			}

			[field: NonSerialized]
			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			public event PropertyChangedEventHandler PropertyChanged;

			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			[DebuggerNonUserCode]
			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
			{
				PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
				if (propertyChanged != null)
				{
					propertyChanged(this, eventArgs);
				}
			}

			private DateTime dataPagamento;

			private DateTime dataVencimento;

			private int idPagamento;

			private int idContaAPagar;

			private string formaPagamento;

			private string numeroCheque;

			private string numeroComprovante;

			private int? idMovimentacaoFinanceira;

			private int? idContaCorrente;

			private decimal valorTotalDaContaAPagar;

			private decimal valorPrincipalPago;

			private decimal valorDosJurosPagos;

			private decimal valorDaMultaPaga;

			private decimal valorDeOutrosAcrescimosPagos;

			private decimal valorDosDescontosObtidos;

			private decimal valorDaVariacaoCambialPaga;

			private decimal valorTotalPago;

			private int idEmpresa;

			private int idFornecedor;

			private string numeroDocumento;

			private string numeroParcela;

			private List<string> codigosDocumentosFiscais;

			private List<int> cfopsDeEntrada;

			private string nomeDaEmpresa;

			private string nomeDoFornecedor;

			private string cnpjDoFornecedor;

			private string cpfDoFornecedor;

			private string nomeDaContaCorrente;
		}

		public class Empresa : INotifyPropertyChanged
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get
				{
					return this.id;
				}
				set
				{
					if (this.id == value)
					{
						return;
					}
					this.id = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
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
					if (string.Equals(this.nome, value, StringComparison.Ordinal))
					{
						return;
					}
					this.nome = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
				}
			}

			[field: NonSerialized]
			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			public event PropertyChangedEventHandler PropertyChanged;

			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			[DebuggerNonUserCode]
			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
			{
				PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
				if (propertyChanged != null)
				{
					propertyChanged(this, eventArgs);
				}
			}

			private int id;

			private string nome;
		}

		public class Fornecedor : INotifyPropertyChanged
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get
				{
					return this.id;
				}
				set
				{
					if (this.id == value)
					{
						return;
					}
					this.id = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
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
					if (string.Equals(this.nome, value, StringComparison.Ordinal))
					{
						return;
					}
					this.nome = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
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
					if (string.Equals(this.cnpj, value, StringComparison.Ordinal))
					{
						return;
					}
					this.cnpj = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cnpj)));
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
					if (string.Equals(this.cpf, value, StringComparison.Ordinal))
					{
						return;
					}
					this.cpf = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cpf)));
				}
			}

			[field: NonSerialized]
			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			public event PropertyChangedEventHandler PropertyChanged;

			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			[DebuggerNonUserCode]
			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
			{
				PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
				if (propertyChanged != null)
				{
					propertyChanged(this, eventArgs);
				}
			}

			private int id;

			private string nome;

			private string cnpj;

			private string cpf;
		}

		public class ContaCorrente : INotifyPropertyChanged
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get
				{
					return this.id;
				}
				set
				{
					if (this.id == value)
					{
						return;
					}
					this.id = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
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
					if (string.Equals(this.nome, value, StringComparison.Ordinal))
					{
						return;
					}
					this.nome = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
				}
			}

			[field: NonSerialized]
			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			public event PropertyChangedEventHandler PropertyChanged;

			[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
			[DebuggerNonUserCode]
			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
			{
				PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
				if (propertyChanged != null)
				{
					propertyChanged(this, eventArgs);
				}
			}

			private int id;

			private string nome;
		}
		public List<ContasAPagarEReceberDTO.Item> Itens
		{
			get
			{
				return this.itens;
			}
			set
			{
				if (object.Equals(this.itens, value))
				{
					return;
				}
				this.itens = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Itens)));
			}
		}

		public List<ContasAPagarEReceberDTO.Empresa> Empresas
		{
			get
			{
				return this.empresas;
			}
			set
			{
				if (object.Equals(this.empresas, value))
				{
					return;
				}
				this.empresas = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Empresas)));
			}
		}

		public List<ContasAPagarEReceberDTO.Fornecedor> Fornecedores
		{
			get
			{
				return this.fornecedores;
			}
			set
			{
				if (object.Equals(this.fornecedores, value))
				{
					return;
				}
				this.fornecedores = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Fornecedores)));
			}
		}

		public List<ContasAPagarEReceberDTO.ContaCorrente> ContasCorrentes
		{
			get
			{
				return this.contasCorrentes;
			}
			set
			{
				if (object.Equals(this.contasCorrentes, value))
				{
					return;
				}
				this.contasCorrentes = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContasCorrentes)));
			}
		}

		[field: NonSerialized]
		[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		public event PropertyChangedEventHandler PropertyChanged;

		[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		[DebuggerNonUserCode]
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, eventArgs);
			}
		}

		private List<ContasAPagarEReceberDTO.Item> itens;

		private List<ContasAPagarEReceberDTO.Empresa> empresas;

		private List<ContasAPagarEReceberDTO.Fornecedor> fornecedores;

		private List<ContasAPagarEReceberDTO.ContaCorrente> contasCorrentes;
	}
}
