using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
	public class ChaveDeEstoqueDTO : INotifyPropertyChanged
	{
		private int _idLocalDeArmazenagem;
		public int IdLocalDeArmazenagem
		{
			get => _idLocalDeArmazenagem;
			set
			{
				if (_idLocalDeArmazenagem == value)
				{
					return;
				}
				_idLocalDeArmazenagem = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdLocalDeArmazenagem)));
			}
		}
		private int _idItemDeEstoque;
		public int IdItemDeEstoque
		{
			get => _idItemDeEstoque;
			set
			{
				if (_idItemDeEstoque == value)
				{
					return;
				}
				_idItemDeEstoque = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdItemDeEstoque)));
			}
		}
		private string _numeroDoLote;
		public string NumeroDoLote
		{
			get => _numeroDoLote;
			set
			{
				if (string.Equals(_numeroDoLote, value, StringComparison.Ordinal))
				{
					return;
				}
				_numeroDoLote = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoLote)));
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
