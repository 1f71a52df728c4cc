/*
 * Holds a budget appropriation and its per-account lines as objects that announce their changes.
 * Every setter compares the new value with the stored one and returns early when they are equal.
 * OnPropriedadeAlterada therefore fires only on real changes and passes a key from
 * ChavesDePropriedadesDTO to the OnPropertyChanged inherited from DTOBase. The nested Item class
 * follows the same pattern with its own forwarding helper.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO {
	public class ApropriacaoDoBudgetDTO : DTOBase {

		private string origem;
		private int idOrigem;
		private string descricao;
		private decimal valor;
		private List<Item> itens;

		public string Origem {
			get => origem;
			set {
				// The comparison is ordinal, so values that differ only in case count as a change
				// and raise the event, while two nulls count as equal.
				if(string.Equals(origem, value, StringComparison.Ordinal)) return;
				origem = value;
				OnPropriedadeAlterada(ChavesDePropriedadesDTO.Origem);
			}
		}

		public int IdOrigem {
			get => idOrigem;
			set {
				if(idOrigem == value) return;
				idOrigem = value;
				OnPropriedadeAlterada(ChavesDePropriedadesDTO.IdOrigem);
			}
		}

		public string Descricao {
			get => descricao;
			set {
				if(string.Equals(descricao, value, StringComparison.Ordinal)) return;
				descricao = value;
				OnPropriedadeAlterada(ChavesDePropriedadesDTO.Descricao);
			}
		}

		public decimal Valor {
			get => valor;
			set {
				// decimal.Equals ignores scale, so changing 1.0m to 1.00m stores nothing and
				// raises no notification.
				if(decimal.Equals(valor, value)) return;
				valor = value;
				OnPropriedadeAlterada(ChavesDePropriedadesDTO.Valor);
			}
		}

		public List<Item> Itens {
			get => itens;
			set {
				// List<T> is compared by reference here, so assigning a different list with the
				// same items raises the event. Adding to or removing from the current list raises
				// nothing.
				if(Equals(itens, value)) return;
				itens = value;
				OnPropriedadeAlterada(ChavesDePropriedadesDTO.Itens);
			}
		}

		
		public class Item : DTOBase {

			private int idApropriacao;
			private int idConta;
			private string nomeDaConta;
			private decimal percentagem;
			private decimal valor;

			public int IdApropriacao {
				get => idApropriacao;
				set {
					if(idApropriacao == value) return;
					idApropriacao = value;
					OnPropriedadeAlterada(ChavesDePropriedadesDTO.IdApropriacao);
				}
			}

			public int IdConta {
				get => idConta;
				set {
					if(idConta == value) return;
					idConta = value;
					OnPropriedadeAlterada(ChavesDePropriedadesDTO.IdConta);
				}
			}

			public string NomeDaConta {
				get => nomeDaConta;
				set {
					if(string.Equals(nomeDaConta, value, StringComparison.Ordinal)) return;
					nomeDaConta = value;
					OnPropriedadeAlterada(ChavesDePropriedadesDTO.NomeDaConta);
				}
			}

			public decimal Percentagem {
				get => percentagem;
				set {
					if(decimal.Equals(percentagem, value))return;
					percentagem = value;
					OnPropriedadeAlterada(ChavesDePropriedadesDTO.Percentagem);
				}
			}

			public decimal Valor {
				get => valor;
				set {
					if(decimal.Equals(valor, value))return;
					valor = value;
					OnPropriedadeAlterada(ChavesDePropriedadesDTO.Valor);
				}
			}

			protected void OnPropriedadeAlterada(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
		}

		/// <summary>
		/// Both this class and Item keep their own copy of this helper, and each copy forwards to
		/// OnPropertyChanged from DTOBase.
		/// </summary>
		protected void OnPropriedadeAlterada(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
	}
}
