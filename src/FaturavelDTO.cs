using System;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;



namespace DataTransfer.DTO
{
	[DataContract(Name = "DC024", Namespace = "")]
	public class FaturavelDTO : INotifyPropertyChanged
	{
		private int id;

		private byte[] timeStamp;

		private int idEmpresa;

		private int idCliente;

		private string origem;

		private int idOrigem;

		private string descricao;

		private decimal quantidade;

		private string unidadeDeMedida;

		private decimal valorUnitario;

		private decimal valorTotal;

		private DateTime dataDeVencimento;

		private int? idItemDeNotaFiscal;

		private int? idItemDeRecibo;

		private int idSacado;

		private int? idContrato;

		private int idServico;

		private int idUnidadeDeNegocio;

		private int idContaDeReceita;

		private string numeroDoContrato;

		private string numeroOuIdDoContrato;

		private string numeroDaNotaFiscal;

		private int? numeroDoRecibo;

		private string situacao;

		private decimal saldoFaturamentoAntecipado;

		private decimal? valorMateriais;

		private decimal? valorServicos;

		private string numeroDaNotaDeEmpenho;

		private string numeroDaDotacao;

		private string nomeDoDepartamento;

		private string nomeDaUnidade;

		private string nomeDoCentroDeCustos;

		private string placaOuIdentificacao;

		private DateTime? dataDeCriacao;

		private DateTime? dataDeEmissaoNFSe;

		private decimal valorNFsFornecedores;

		private decimal valorNFsFornecedoresPecas;

		private decimal valorNFsFornecedoresServicos;

		private decimal valorRetencoes;

		private decimal valorAjuste;

		private int? numeroDaOS;

		private DadosParaNotaDeDebito dadosParaND;

		private string observacoes;

		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;

		[DataMember(Name = "A", EmitDefaultValue = false)]
		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				FaturavelDTO instance = this;
				if (id == value)
				{
					return;
				}
				id = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.Id);
			}
		}

		[DataMember(Name = "B", EmitDefaultValue = false)]
		public byte[] TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				FaturavelDTO instance = this;
				if (object.Equals(timeStamp, value))
				{
					return;
				}
				timeStamp = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.TimeStamp);
			}
		}

		[DataMember(Name = "C", EmitDefaultValue = false)]
		public int IdEmpresa
		{
			get
			{
				return idEmpresa;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idEmpresa == value)
				{
					return;
				}
				idEmpresa = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdEmpresa);
			}
		}

		[DataMember(Name = "D", EmitDefaultValue = false)]
		public int IdCliente
		{
			get
			{
				return idCliente;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idCliente == value)
				{
					return;
				}
				idCliente = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdCliente);
			}
		}

		[DataMember(Name = "E", EmitDefaultValue = false)]
		public string Origem
		{
			get
			{
				return origem;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(origem, value, StringComparison.Ordinal))
				{
					return;
				}
				origem = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.Origem);
			}
		}

		[DataMember(Name = "F", EmitDefaultValue = false)]
		public int IdOrigem
		{
			get
			{
				return idOrigem;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idOrigem == value)
				{
					return;
				}
				idOrigem = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdOrigem);
			}
		}

		[DataMember(Name = "G", EmitDefaultValue = false)]
		public string Descricao
		{
			get
			{
				return descricao;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(descricao, value, StringComparison.Ordinal))
				{
					return;
				}
				descricao = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.Descricao);
			}
		}

		[DataMember(Name = "H", EmitDefaultValue = false)]
		public decimal Quantidade
		{
			get
			{
				return quantidade;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(quantidade, value))
				{
					return;
				}
				quantidade = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.Quantidade);
			}
		}

		[DataMember(Name = "I", EmitDefaultValue = false)]
		public string UnidadeDeMedida
		{
			get
			{
				return unidadeDeMedida;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(unidadeDeMedida, value, StringComparison.Ordinal))
				{
					return;
				}
				unidadeDeMedida = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.UnidadeDeMedida);
			}
		}

		[DataMember(Name = "J", EmitDefaultValue = false)]
		public decimal ValorUnitario
		{
			get
			{
				return valorUnitario;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorUnitario, value))
				{
					return;
				}
				valorUnitario = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorUnitario);
			}
		}

		[DataMember(Name = "K", EmitDefaultValue = false)]
		public decimal ValorTotal
		{
			get
			{
				return valorTotal;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorTotal, value))
				{
					return;
				}
				valorTotal = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorTotalAjustado);
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorTotal);
			}
		}

		[DataMember(Name = "L", EmitDefaultValue = false)]
		public DateTime DataDeVencimento
		{
			get
			{
				return dataDeVencimento;
			}
			set
			{
				FaturavelDTO instance = this;
				if (DateTime.Equals(dataDeVencimento, value))
				{
					return;
				}
				dataDeVencimento = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.DataDeVencimento);
			}
		}

		[DataMember(Name = "M", EmitDefaultValue = false)]
		public int? IdItemDeNotaFiscal
		{
			get
			{
				return idItemDeNotaFiscal;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<int>.Equals(idItemDeNotaFiscal, value))
				{
					idItemDeNotaFiscal = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdItemDeNotaFiscal);
				}
			}
		}

		[DataMember(Name = "N", EmitDefaultValue = false)]
		public int? IdItemDeRecibo
		{
			get
			{
				return idItemDeRecibo;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<int>.Equals(idItemDeRecibo, value))
				{
					idItemDeRecibo = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdItemDeRecibo);
				}
			}
		}

		[DataMember(Name = "O", EmitDefaultValue = false)]
		public int IdSacado
		{
			get
			{
				return idSacado;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idSacado == value)
				{
					return;
				}
				idSacado = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdSacado);
			}
		}

		[DataMember(Name = "P", EmitDefaultValue = false)]
		public int? IdContrato
		{
			get
			{
				return idContrato;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<int>.Equals(idContrato, value))
				{
					idContrato = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdContrato);
				}
			}
		}

		[DataMember(Name = "Q", EmitDefaultValue = false)]
		public int IdServico
		{
			get
			{
				return idServico;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idServico == value)
				{
					return;
				}
				idServico = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdServico);
			}
		}

		[DataMember(Name = "R", EmitDefaultValue = false)]
		public int IdUnidadeDeNegocio
		{
			get
			{
				return idUnidadeDeNegocio;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idUnidadeDeNegocio == value)
				{
					return;
				}
				idUnidadeDeNegocio = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdUnidadeDeNegocio);
			}
		}

		[DataMember(Name = "S", EmitDefaultValue = false)]
		public int IdContaDeReceita
		{
			get
			{
				return idContaDeReceita;
			}
			set
			{
				FaturavelDTO instance = this;
				if (idContaDeReceita == value)
				{
					return;
				}
				idContaDeReceita = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.IdContaDeReceita);
			}
		}

		[DataMember(Name = "T", EmitDefaultValue = false)]
		public string NumeroDoContrato
		{
			get
			{
				return numeroDoContrato;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(numeroDoContrato, value, StringComparison.Ordinal))
				{
					return;
				}
				numeroDoContrato = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDoContrato);
			}
		}

		[DataMember(Name = "U", EmitDefaultValue = false)]
		public string NumeroOuIdDoContrato
		{
			get
			{
				return numeroOuIdDoContrato;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(numeroOuIdDoContrato, value, StringComparison.Ordinal))
				{
					return;
				}
				numeroOuIdDoContrato = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroOuIdDoContrato);
			}
		}

		[DataMember(Name = "V", EmitDefaultValue = false)]
		public string NumeroDaNotaFiscal
		{
			get
			{
				return numeroDaNotaFiscal;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(numeroDaNotaFiscal, value, StringComparison.Ordinal))
				{
					return;
				}
				numeroDaNotaFiscal = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDaNotaFiscal);
			}
		}

		[DataMember(Name = "X", EmitDefaultValue = false)]
		public int? NumeroDoRecibo
		{
			get
			{
				return numeroDoRecibo;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<int>.Equals(numeroDoRecibo, value))
				{
					numeroDoRecibo = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDoRecibo);
				}
			}
		}

		[DataMember(Name = "Y", EmitDefaultValue = false)]
		public string Situacao
		{
			get
			{
				return situacao;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(situacao, value, StringComparison.Ordinal))
				{
					return;
				}
				situacao = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.Situacao);
			}
		}

		[DataMember(Name = "Z", EmitDefaultValue = false)]
		public decimal SaldoFaturamentoAntecipado
		{
			get
			{
				return saldoFaturamentoAntecipado;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(saldoFaturamentoAntecipado, value))
				{
					return;
				}
				saldoFaturamentoAntecipado = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.SaldoFaturamentoAntecipado);
			}
		}

		[DataMember(Name = "a", EmitDefaultValue = false)]
		public decimal? ValorMateriais
		{
			get
			{
				return valorMateriais;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<decimal>.Equals(valorMateriais, value))
				{
					valorMateriais = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorMateriais);
				}
			}
		}

		[DataMember(Name = "b", EmitDefaultValue = false)]
		public decimal? ValorServicos
		{
			get
			{
				return valorServicos;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<decimal>.Equals(valorServicos, value))
				{
					valorServicos = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorServicos);
				}
			}
		}

		[DataMember(Name = "c", EmitDefaultValue = false)]
		public string NumeroDaNotaDeEmpenho
		{
			get
			{
				return numeroDaNotaDeEmpenho;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(numeroDaNotaDeEmpenho, value, StringComparison.Ordinal))
				{
					return;
				}
				numeroDaNotaDeEmpenho = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDaNotaDeEmpenho);
			}
		}

		[DataMember(Name = "d", EmitDefaultValue = false)]
		public string NumeroDaDotacao
		{
			get
			{
				return numeroDaDotacao;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(numeroDaDotacao, value, StringComparison.Ordinal))
				{
					return;
				}
				numeroDaDotacao = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDaDotacao);
			}
		}

		[DataMember(Name = "e", EmitDefaultValue = false)]
		public string NomeDoDepartamento
		{
			get
			{
				return nomeDoDepartamento;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(nomeDoDepartamento, value, StringComparison.Ordinal))
				{
					return;
				}
				nomeDoDepartamento = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoDepartamento);
			}
		}

		[DataMember(Name = "f", EmitDefaultValue = false)]
		public string NomeDaUnidade
		{
			get
			{
				return nomeDaUnidade;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(nomeDaUnidade, value, StringComparison.Ordinal))
				{
					return;
				}
				nomeDaUnidade = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDaUnidade);
			}
		}

		[DataMember(Name = "g", EmitDefaultValue = false)]
		public string NomeDoCentroDeCustos
		{
			get
			{
				return nomeDoCentroDeCustos;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(nomeDoCentroDeCustos, value, StringComparison.Ordinal))
				{
					return;
				}
				nomeDoCentroDeCustos = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoCentroDeCustos);
			}
		}

		[DataMember(Name = "h", EmitDefaultValue = false)]
		public string PlacaOuIdentificacao
		{
			get
			{
				return placaOuIdentificacao;
			}
			set
			{
				FaturavelDTO instance = this;
				if (string.Equals(placaOuIdentificacao, value, StringComparison.Ordinal))
				{
					return;
				}
				placaOuIdentificacao = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.PlacaOuIdentificacao);
			}
		}

		[DataMember(Name = "i", EmitDefaultValue = false)]
		public DateTime? DataDeCriacao
		{
			get
			{
				return dataDeCriacao;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<DateTime>.Equals(dataDeCriacao, value))
				{
					dataDeCriacao = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.DataDeCriacao);
				}
			}
		}

		[DataMember(Name = "j", EmitDefaultValue = false)]
		public DateTime? DataDeEmissaoNFSe
		{
			get
			{
				return dataDeEmissaoNFSe;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<DateTime>.Equals(dataDeEmissaoNFSe, value))
				{
					dataDeEmissaoNFSe = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.DataDeEmissaoNFSe);
				}
			}
		}

		[DataMember(Name = "k", EmitDefaultValue = false)]
		public decimal ValorNFsFornecedores
		{
			get
			{
				return valorNFsFornecedores;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorNFsFornecedores, value))
				{
					return;
				}
				valorNFsFornecedores = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorNFsFornecedores);
			}
		}

		[DataMember(Name = "l", EmitDefaultValue = false)]
		public decimal ValorNFsFornecedoresPecas
		{
			get
			{
				return valorNFsFornecedoresPecas;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorNFsFornecedoresPecas, value))
				{
					return;
				}
				valorNFsFornecedoresPecas = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorNFsFornecedoresPecas);
			}
		}

		[DataMember(Name = "m", EmitDefaultValue = false)]
		public decimal ValorNFsFornecedoresServicos
		{
			get
			{
				return valorNFsFornecedoresServicos;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorNFsFornecedoresServicos, value))
				{
					return;
				}
				valorNFsFornecedoresServicos = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorNFsFornecedoresServicos);
			}
		}

		[DataMember(Name = "n", EmitDefaultValue = false)]
		public decimal ValorRetencoes
		{
			get
			{
				return valorRetencoes;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorRetencoes, value))
				{
					return;
				}
				valorRetencoes = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorRetencoes);
			}
		}

		[DataMember(Name = "o", EmitDefaultValue = false)]
		public decimal ValorAjuste
		{
			get
			{
				return valorAjuste;
			}
			set
			{
				FaturavelDTO instance = this;
				if (decimal.Equals(valorAjuste, value))
				{
					return;
				}
				valorAjuste = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorTotalAjustado);
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.ValorAjuste);
			}
		}

		[DataMember(Name = "p", EmitDefaultValue = false)]
		public int? NumeroDaOS
		{
			get
			{
				return numeroDaOS;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!Nullable<int>.Equals(numeroDaOS, value))
				{
					numeroDaOS = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDaOS);
				}
			}
		}

		[DataMember(Name = "q", EmitDefaultValue = false)]
		public DadosParaNotaDeDebito DadosParaND
		{
			get
			{
				return dadosParaND;
			}
			set
			{
				FaturavelDTO instance = this;
				if (object.Equals(dadosParaND, value))
				{
					return;
				}
				dadosParaND = value;
				instance.OnPropertyChanged(PropertyChangedEventArgsCache.DadosParaND);
			}
		}

		[IgnoreDataMember]
		public string Observacoes
		{
			get
			{
				return observacoes;
			}
			set
			{
				FaturavelDTO instance = this;
				if (!string.Equals(observacoes, value, StringComparison.Ordinal))
				{
					observacoes = value;
					instance.OnPropertyChanged(PropertyChangedEventArgsCache.Observacoes);
				}
			}
		}

		public decimal ValorTotalAjustado
		{
			get
			{
				return ValorTotal + ValorAjuste;
			}
		}

		public static void Copia(FaturavelDTO origem, FaturavelDTO destino)
		{
			destino.DataDeVencimento = origem.DataDeVencimento;
			destino.DataDeEmissaoNFSe = origem.DataDeEmissaoNFSe;
			destino.Descricao = origem.Descricao;
			destino.Id = origem.Id;
			destino.IdCliente = origem.IdCliente;
			destino.IdContaDeReceita = origem.IdContaDeReceita;
			destino.IdContrato = origem.IdContrato;
			destino.IdEmpresa = origem.IdEmpresa;
			destino.IdItemDeNotaFiscal = origem.IdItemDeNotaFiscal;
			destino.IdItemDeRecibo = origem.IdItemDeRecibo;
			destino.IdOrigem = origem.IdOrigem;
			destino.IdSacado = origem.IdSacado;
			destino.IdServico = origem.IdServico;
			destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
			destino.NumeroDaNotaFiscal = origem.NumeroDaNotaFiscal;
			destino.NumeroDoContrato = origem.NumeroDoContrato;
			destino.NumeroDoRecibo = origem.NumeroDoRecibo;
			destino.Origem = origem.Origem;
			destino.Quantidade = origem.Quantidade;
			destino.SaldoFaturamentoAntecipado = origem.SaldoFaturamentoAntecipado;
			destino.Situacao = origem.Situacao;
			destino.TimeStamp = origem.TimeStamp;
			destino.UnidadeDeMedida = origem.UnidadeDeMedida;
			destino.ValorMateriais = origem.ValorMateriais;
			destino.ValorServicos = origem.ValorServicos;
			destino.ValorTotal = origem.ValorTotal;
			destino.ValorUnitario = origem.ValorUnitario;
			destino.NumeroDaNotaDeEmpenho = origem.NumeroDaNotaDeEmpenho;
			destino.NumeroDaDotacao = origem.NumeroDaDotacao;
			destino.NomeDoDepartamento = origem.NomeDoDepartamento;
			destino.NomeDaUnidade = origem.NomeDaUnidade;
			destino.NomeDoCentroDeCustos = origem.NomeDoCentroDeCustos;
			destino.PlacaOuIdentificacao = origem.PlacaOuIdentificacao;
			destino.DataDeCriacao = origem.DataDeCriacao;
			destino.NumeroOuIdDoContrato = origem.NumeroOuIdDoContrato;
			destino.ValorNFsFornecedores = origem.ValorNFsFornecedores;
			destino.ValorNFsFornecedoresPecas = origem.ValorNFsFornecedoresPecas;
			destino.ValorNFsFornecedoresServicos = origem.ValorNFsFornecedoresServicos;
			destino.ValorRetencoes = origem.ValorRetencoes;
			destino.Observacoes = origem.Observacoes;
			destino.ValorAjuste = origem.ValorAjuste;
			destino.NumeroDaOS = origem.NumeroDaOS;
			destino.DadosParaND = origem.DadosParaND;
		}

		public FaturavelDTO Clona()
		{
			FaturavelDTO faturavelDTO = new FaturavelDTO();
			FaturavelDTO destino = faturavelDTO;
			FaturavelDTO origem = this;
			Copia(origem, destino);
			return faturavelDTO;
		}

		[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		[DebuggerNonUserCode]
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, eventArgs);
			}
		}

		[DataContract(Name = "DC024a", Namespace = "")]
		public class DadosParaNotaDeDebito
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get;
				set;
			}

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int NumeroNotaFiscal
			{
				get;
				set;
			}

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public DateTime DataDeEmissao
			{
				get;
				set;
			}

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int IdFornecedor
			{
				get;
				set;
			}

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public string NomeDoFornecedor
			{
				get;
				set;
			}

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int? IdItemDeEstoque
			{
				get;
				set;
			}

			[DataMember(Name = "G", EmitDefaultValue = false)]
			public decimal Valor
			{
				get;
				set;
			}

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public decimal ValorRetencoes
			{
				get;
				set;
			}
		}
	}
}
