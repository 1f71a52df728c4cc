using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
	public class TransferenciaDeRetencaoDTO : INotifyPropertyChanged
	{
		private List<int> _idsCustos;
		public List<int> IdsCustos
		{
			get => _idsCustos;
			set
			{
				if (Equals(_idsCustos, value))
				{
					return;
				}
				_idsCustos = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdsCustos)));
			}
		}
		private LocalDeArmazenagemDTO _localDeOrigem;
		public LocalDeArmazenagemDTO LocalDeOrigem
		{
			get => _localDeOrigem;
			set
			{
				if (Equals(_localDeOrigem, value))
				{
					return;
				}
				_localDeOrigem = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(LocalDeOrigem)));
			}
		}
		private LocalDeArmazenagemDTO _localDeDestino;
		public LocalDeArmazenagemDTO LocalDeDestino
		{
			get => _localDeDestino;
			set
			{
				if (Equals(_localDeDestino, value))
				{
					return;
				}
				_localDeDestino = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(LocalDeDestino)));
			}
		}
		private ContaContabilDTO _contaCredito;
		public ContaContabilDTO ContaCredito
		{
			get => _contaCredito;
			set
			{
				if (Equals(_contaCredito, value))
				{
					return;
				}
				_contaCredito = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContaCredito)));
			}
		}
		private UnidadeDeNegocioDTO _unidadeDeNegocio;
		public UnidadeDeNegocioDTO UnidadeDeNegocio
		{
			get => _unidadeDeNegocio;
			set
			{
				if (Equals(_unidadeDeNegocio, value))
				{
					return;
				}
				_unidadeDeNegocio = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UnidadeDeNegocio)));
			}
		}
		private int _idAnoAgricola;
		public int IdAnoAgricola
		{
			get => _idAnoAgricola;
			set
			{
				if (_idAnoAgricola == value)
				{
					return;
				}
				_idAnoAgricola = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAnoAgricola)));
			}
		}
		public class LocalDeArmazenagemDTO
		{
			public int Id { get; set; }
			public string Nome { get; set; }
		}

		public class ContaContabilDTO
		{
			public int Id { get; set; }
			public string Classificacao { get; set; }
			public string Nome { get; set; }
			public int CodigoReduzido { get; set; }
			public bool IsExigeUnidadeDeNegocio { get; set; }
		}

		public class UnidadeDeNegocioDTO
		{
			public int Id { get; set; }
			public string Nome { get; set; }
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
