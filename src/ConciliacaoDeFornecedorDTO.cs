/*
 * Reconciles a supplier's accounting and financial balances: four stored amounts feed two derived
 * balances and their difference. Each setter raises change events for the derived values it
 * affects, through OnPropertyChanged inherited from DTOBase.
 */
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
	[DataContract(Namespace = "", Name = "DC057")]
	public class ConciliacaoDeFornecedorDTO : DTOBase {

		int idFornecedor;
		[DataMember(Name = "A")]
		public int IdFornecedor {
			get { return idFornecedor; }
			set {
				// Only its own name is raised, since no derived value reads IdFornecedor.
				if (idFornecedor == value)
					return;
				idFornecedor = value;
				OnChanged("IdFornecedor");
			}
		}

		decimal provisoes;
		[DataMember(Name = "B")]
		public decimal Provisoes {
			get { return provisoes; }
			set {
				if (Equals(provisoes, value))
					return;
				provisoes = value;
				// SaldoContabil and Diferenca have no setters, so these calls are how bound views
				// learn that they changed; any new input to them needs the same calls.
				OnChanged("SaldoContabil");
				OnChanged("Diferenca");
				OnChanged("Provisoes");

			}
		}

		decimal baixas;
		[DataMember(Name = "C")]
		public decimal Baixas {
			get { return baixas; }
			set {
				if(Equals(baixas, value))
					return;
				baixas = value;
				OnChanged("SaldoContabil");
				OnChanged("Diferenca");
				OnChanged("Baixas");
			}
		}

		decimal contasAPagar;
		[DataMember(Name = "D")]
		public decimal ContasAPagar {
			get { return contasAPagar; }
			set {
				if(Equals(contasAPagar, value))
					return;
				contasAPagar = value;
				OnChanged("SaldoFinanceiro");
				OnChanged("Diferenca");
				OnChanged("ContasAPagar");
			}
		}

		decimal pagamentos;
		[DataMember(Name = "E")]
		public decimal Pagamentos {
			get { return pagamentos; }
			set {
				if(Equals(pagamentos, value))
					return;
				pagamentos = value;
				OnChanged("SaldoFinanceiro");
				OnChanged("Diferenca");
				OnChanged("Pagamentos");
			}
		}

		public decimal SaldoContabil {
			get { return Provisoes - Baixas; }
		}

		public decimal SaldoFinanceiro {
			get { return ContasAPagar - Pagamentos; }
		}

		/// <summary>
		/// Not serialized and recomputed on each read. With Provisoes 100, Baixas 30, ContasAPagar
		/// 90 and Pagamentos 10, SaldoContabil is 70, SaldoFinanceiro is 80 and Diferenca is 10.
		/// </summary>
		public decimal Diferenca {
			get { return SaldoFinanceiro - SaldoContabil; }
		}

		protected void OnChanged(string propertyName) => OnPropertyChanged(propertyName);
	}
}
