using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
	public class SolicitacaoDeAjusteDeEstoqueDTO : INotifyPropertyChanged
	{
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
		private AjusteDeEstoqueDTO _ajuste;
		public AjusteDeEstoqueDTO Ajuste
		{
			get => _ajuste;
			set
			{
				if (Equals(_ajuste, value))
				{
					return;
				}
				_ajuste = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ajuste)));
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
