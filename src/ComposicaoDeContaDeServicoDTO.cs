/*
 * Describes one IdContaContabil within one IdVersaoDeOrcamento, with two lists of OperacaoDTO: one
 * for operations available and one for those allocated. Nothing here moves items between the lists
 * or checks that they are disjoint.
 */
using System.ComponentModel;

namespace DataTransfer.DTO {
	public class ComposicaoDeContaDeServicoDTO {

		int idVersaoDeOrcamento;
		public int IdVersaoDeOrcamento {
			get { return idVersaoDeOrcamento; }
			set { idVersaoDeOrcamento = value; }
		}

		int idContaContabil;
		public int IdContaContabil {
			get { return idContaContabil; }
			set { idContaContabil = value; }
		}

		string nomeDaContaContabil;
		public string NomeDaContaContabil {
			get { return nomeDaContaContabil; }
			set { nomeDaContaContabil = value; }
		}

		/// <summary>
		/// BindingList raises ListChanged on add and remove, so bound views of either list refresh;
		/// OperacaoDTO raises no property events, so edits to an item's fields do not reach those
		/// views.
		/// </summary>
		BindingList<OperacaoDTO> operacoesDisponiveis;
		public BindingList<OperacaoDTO> OperacoesDisponiveis {
			get { return operacoesDisponiveis; }
			set { operacoesDisponiveis = value; }
		}

		BindingList<OperacaoDTO> operacoesAlocadas;
		public BindingList<OperacaoDTO> OperacoesAlocadas {
			get { return operacoesAlocadas; }
			set { operacoesAlocadas = value; }
		}

		public class OperacaoDTO {

			int idOperacao;
			public int IdOperacao {
				get { return idOperacao; }
				set { idOperacao = value; }
			}

			string nome;
			public string Nome {
				get { return nome; }
				set { nome = value; }
			}

			string unidade;
			public string Unidade {
				get { return unidade; }
				set { unidade = value; }
			}

			decimal preco;
			public decimal Preco {
				get { return preco; }
				set { preco = value; }
			}
		}
	}
}
