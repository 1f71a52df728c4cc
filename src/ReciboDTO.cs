/*
 * Carries one record's id, timestamp, issue date, amount, origin, text and optional supplier id,
 * and raises PropertyChanged from each setter when a value changes. Assigning Id writes the new
 * number into a placeholder in Texto. Valida collects every failed rule into one message and
 * throws it as a single Exception.
 */
using System;
using System.Text;
using PropertyChanged;

namespace DataTransfer.DTO {
	public class ReciboDTO : DTOBase {
		private int id;
		private DateTime dataDeEmissao;
		private byte[] timeStamp;
		private decimal valor;
		private string origem;
		private int idOrigem;
		private string texto;
		private int? idFornecedor;

		public int Id {
			get { return this.id; }
			set {
				if (this.id == value) {
					return;
				}

				this.id = value;
				OnPropertyChanged(ks.Id);
                // The placeholder is filled only if Texto is set before Id. After the first
                // replacement, later Id changes find no placeholder and leave the text alone. A
                // null Texto stays null.
                this.Texto = this.Texto?.Replace("[Numero do Recibo]", this.id.ToString());
			}
		}
		public byte[] TimeStamp {
			get { return this.timeStamp; }
			set {
				// Equals compares array references, so a new array holding the same bytes still
				// raises the event.
				if (Equals(this.timeStamp, value)) {
					return;
				}

				this.timeStamp = value;
				OnPropertyChanged(ks.TimeStamp);
			}
		}
		public DateTime DataDeEmissao {
			get { return this.dataDeEmissao; }
			set {
				if (DateTime.Equals(this.dataDeEmissao, value)) {
					return;
				}

				// Relabelled as UTC without conversion, the same as in Item.
				this.dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				OnPropertyChanged(ks.DataDeEmissao);
			}
		}
		public decimal Valor {
			get { return this.valor; }
			set {
				if (decimal.Equals(this.valor, value)) {
					return;
				}

				this.valor = value;
				OnPropertyChanged(ks.Valor);
			}
		}
		public string Origem {
			get { return this.origem; }
			set {
				if (string.Equals(this.origem, value, StringComparison.Ordinal)) {
					return;
				}

				this.origem = value;
				OnPropertyChanged(ks.Origem);
			}
		}
		public int IdOrigem {
			get { return this.idOrigem; }
			set {
				if (this.idOrigem == value) {
					return;
				}

				this.idOrigem = value;
				OnPropertyChanged(ks.IdOrigem);
			}
		}
		public string Texto {
			get { return this.texto; }
			set {
				if (string.Equals(this.texto, value, StringComparison.Ordinal)) {
					return;
				}

				this.texto = value;
				OnPropertyChanged(ks.Texto);
			}
		}
		public int? IdFornecedor {
			get { return this.idFornecedor; }
			set {
				if (Equals(this.idFornecedor, value)) {
					return;
				}

				this.idFornecedor = value;
				OnPropertyChanged(ks.IdFornecedor);
			}
		}

		/// <summary>
		/// The issue date must fall from five years before today to one year after it. Valor and
		/// IdOrigem must be positive, Origem must appear in the configured list, and Texto must not
		/// be blank.
		/// </summary>
		public void Valida() {
			var mensagens = new StringBuilder();

			var hoje=DateTime.Today;
			var inicioRangeDeDatas = hoje.AddYears(-5);
			var fimRangeDeDatas = hoje.AddYears(1);

			// The bounds fall at midnight while DataDeEmissao can carry a time of day, so a date
			// exactly one year ahead at 08:00 falls outside the range.
			if (this.DataDeEmissao.CompareTo(inicioRangeDeDatas) < 0 || this.DataDeEmissao.CompareTo(fimRangeDeDatas) > 0) {
				mensagens.AppendLine("Data de emissão inválida!");
			}
			if (this.Valor <= 0) {
				mensagens.AppendLine("Valor inválido!");
			}
			if (this.Origem == null || !Constants.Constants.OrigensDeRecibos.Origens.Contains(this.Origem)) {
				mensagens.AppendLine("Origem inválida!");
			}
			if (this.IdOrigem <= 0) {
				mensagens.AppendLine("Identificador da origem inválido!");
			}

			if (this.Texto == null || this.Texto.Trim().Length==0) {
				mensagens.AppendLine("Texto não informado!");
			}
			// Nothing is thrown when every rule passes. Otherwise the message lists each failure
			// on its own line.
			if (mensagens.Length>0) {
				throw new Exception(mensagens.ToString());
			}
		}
	}
}
