/*
 * Holds a list of per-employee entries, each with an id, name, CPF and three decimal amounts, and
 * raises PropertyChanged whenever a property gets a different value. The outer class and the
 * nested Item each keep their own event and OnPropertyChanged. Every setter compares the old and
 * new values first, so assigning an equal value raises nothing. Item is a data contract with
 * one-letter member names and EmitDefaultValue false, so id 0, zero amounts and null strings are
 * left out of its serialized form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	public class BalancoDeAdiantamentosAFuncionariosDTO : INotifyPropertyChanged
	{
		private List<Item> _itens;

		/// <summary>
		/// Marking the event's backing field NonSerialized keeps subscriber delegates out of
		/// field-based serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public List<Item> Itens
		{
			get { return _itens; }
			set
			{
				// Equals on two lists compares references, so assigning a new list with the same
				// items still raises the event, while changing the current list in place raises
				// nothing.
				if (Equals(_itens, value)) return;
				_itens = value;
				OnPropertyChanged(ks.Itens);
			}
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate to a local first means a subscriber removed on another thread
			// between the null check and the call cannot cause a null invocation.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}

		[DataContract(Name = "DC279", Namespace = "")]
		public class Item : INotifyPropertyChanged
		{
			private int _idFuncionario;
			private string _nomeDoFuncionario;
			private string _cpfDoFuncionario;
			private decimal _saldoInicial;
			private decimal _debitos;
			private decimal _creditos;

			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdFuncionario
			{
				get { return _idFuncionario; }
				set
				{
					if (_idFuncionario == value) return;
					_idFuncionario = value;
					OnPropertyChanged(ks.IdFuncionario);
				}
			}

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string NomeDoFuncionario
			{
				get { return _nomeDoFuncionario; }
				set
				{
					// string.Equals compares ordinally and treats two nulls as equal, so assigning
					// null over null raises no event.
					if (string.Equals(_nomeDoFuncionario, value)) return;
					_nomeDoFuncionario = value;
					OnPropertyChanged(ks.NomeDoFuncionario);
				}
			}

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string CpfDoFuncionario
			{
				get { return _cpfDoFuncionario; }
				set
				{
					if (string.Equals(_cpfDoFuncionario, value)) return;
					_cpfDoFuncionario = value;
					OnPropertyChanged(ks.CpfDoFuncionario);
				}
			}

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public decimal SaldoInicial
			{
				get { return _saldoInicial; }
				set
				{
					// decimal.Equals compares numeric value and ignores scale, so assigning 1.00m
					// over a stored 1.0m returns early and keeps 1.0m.
					if (decimal.Equals(_saldoInicial, value)) return;
					_saldoInicial = value;
					OnPropertyChanged(ks.SaldoInicial);
				}
			}

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public decimal Debitos
			{
				get { return _debitos; }
				set
				{
					if (decimal.Equals(_debitos, value)) return;
					_debitos = value;
					OnPropertyChanged(ks.Debitos);
				}
			}

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public decimal Creditos
			{
				get { return _creditos; }
				set
				{
					if (decimal.Equals(_creditos, value)) return;
					_creditos = value;
					OnPropertyChanged(ks.Creditos);
				}
			}

			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
			{
				var handler = PropertyChanged;
				if (handler != null)
				{
					handler(this, eventArgs);
				}
			}
		}
	}
}
