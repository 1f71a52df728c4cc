using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
	public class ParametrosParaEmissaoCartaDeCustasDTO : INotifyPropertyChanged
	{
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
		private int? _idFatura;
		public int? IdFatura
		{
			get => _idFatura;
			set
			{
				if (_idFatura == value)
				{
					return;
				}
				_idFatura = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFatura)));
			}
		}
		private int _idModeloDeDocumento;
		public int idModeloDeDocumento
		{
			get => _idModeloDeDocumento;
			set
			{
				if (_idModeloDeDocumento == value)
				{
					return;
				}
				_idModeloDeDocumento = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(idModeloDeDocumento)));
			}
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
