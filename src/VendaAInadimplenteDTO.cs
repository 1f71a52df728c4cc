using Infra.TypeExtension;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
	public class VendaAInadimplenteDTO : INotifyPropertyChanged
	{
		private int _idOrigem;
		public int IdOrigem
		{
			get => _idOrigem;
			set
			{
				if (_idOrigem == value)
				{
					return;
				}
				_idOrigem = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOrigem)));
			}
		}
		private int _idEmpresa;
		public int IdEmpresa
		{
			get => _idEmpresa;
			set
			{
				if (_idEmpresa == value)
				{
					return;
				}
				_idEmpresa = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
			}
		}
		private string _numeroDoDocumento;
		public string NumeroDoDocumento
		{
			get => _numeroDoDocumento;
			set
			{
				if (string.Equals(_numeroDoDocumento, value, StringComparison.Ordinal))
				{
					return;
				}
				_numeroDoDocumento = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoDocumento)));
			}
		}
		private string _naturezaDaOperacao;
		public string NaturezaDaOperacao
		{
			get => _naturezaDaOperacao;
			set
			{
				if (string.Equals(_naturezaDaOperacao, value, StringComparison.Ordinal))
				{
					return;
				}
				_naturezaDaOperacao = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(NaturezaDaOperacao)));
			}
		}
		private int _idCliente;
		public int IdCliente
		{
			get => _idCliente;
			set
			{
				if (_idCliente == value)
				{
					return;
				}
				_idCliente = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdCliente)));
			}
		}
		private string _cnpjCpfDoCliente;
		public string CnpjCpfDoCliente
		{
			get => _cnpjCpfDoCliente;
			set
			{
				if (string.Equals(_cnpjCpfDoCliente, value, StringComparison.Ordinal))
				{
					return;
				}
				_cnpjCpfDoCliente = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CnpjCpfDoCliente)));
			}
		}
		private string _nomeDoCliente;
		public string NomeDoCliente
		{
			get => _nomeDoCliente;
			set
			{
				if (string.Equals(_nomeDoCliente, value, StringComparison.Ordinal))
				{
					return;
				}
				_nomeDoCliente = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoCliente)));
			}
		}
		private decimal _valorDaVenda;
		public decimal ValorDaVenda
		{
			get => _valorDaVenda;
			set
			{
				if (decimal.Equals(_valorDaVenda, value))
				{
					return;
				}
				_valorDaVenda = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDaVenda)));
			}
		}
		private string _justificativa;
		public string Justificativa
		{
			get => _justificativa;
			set
			{
				if (string.Equals(_justificativa, value, StringComparison.Ordinal))
				{
					return;
				}
				_justificativa = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Justificativa)));
			}
		}
		private List<DuplicataDTO> _duplicatasDaNota;
		public List<DuplicataDTO> DuplicatasDaNota
		{
			get => _duplicatasDaNota;
			set
			{
				if (Equals(_duplicatasDaNota, value))
				{
					return;
				}
				_duplicatasDaNota = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DuplicatasDaNota)));
			}
		}
		private List<ContaAReceberDTO> _contasAReceberEmAtraso;
		public List<ContaAReceberDTO> ContasAReceberEmAtraso
		{
			get => _contasAReceberEmAtraso;
			set
			{
				if (Equals(_contasAReceberEmAtraso, value))
				{
					return;
				}
				_contasAReceberEmAtraso = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContasAReceberEmAtraso)));
			}
		}

		public class DuplicataDTO
		{
			public int Id { get; set; }
			private DateTime dataVencimento;
			public string NumeroParcela { get; set; }
			public DateTime DataVencimento
			{
				get
				{
					return dataVencimento;
				}
				set
				{
					dataVencimento = value.ToUtc();
				}
			}
			public decimal Valor { get; set; }
		}

		public class ContaAReceberDTO
		{
			public int Id { get; set; }
			public string NumeroDocumento { get; set; }
			private DateTime dataVencimento;
			public string NumeroParcela { get; set; }
			public DateTime DataVencimento
			{
				get
				{
					return dataVencimento;
				}
				set
				{
					dataVencimento = value.ToUtc();
				}
			}
			public decimal SaldoAReceber { get; set; }
		}

		[field: NonSerialized]
		[GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
		public event PropertyChangedEventHandler PropertyChanged;
		[GeneratedCode("PropertyChanged.Fody", "4.1.0.0"), DebuggerNonUserCode]
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, eventArgs);
			}
		}
	}
}
