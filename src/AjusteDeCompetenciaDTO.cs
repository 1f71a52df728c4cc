/*
 * Holds one adjustment that moves an amount from one accounting month to another as a bindable
 * object. Each setter ignores a value equal to the stored one; otherwise it stores the value and
 * raises a change notification through RaisePropertyChanged. The two reference-date setters cut
 * their input down to the first day of its month and tag it as UTC, so once set the pair compare
 * as whole months. Valida checks the filled-in object and throws one exception that lists every
 * problem it finds.
 */
using Infra;
using System;
using System.Text;

namespace DataTransfer.DTO
{
	public class AjusteDeCompetenciaDTO : DTOBase
	{
		private DateTime dataDeReferenciaOriginal;
		private DateTime dataDeReferenciaAjustada;
		private int id;
		private byte[] timeStamp;
		private int idEmpresa;
		private string nomeDaEmpresa;
		private int idContaContabil;
		private string nomeDaContaContabil;
		private int? idUnidadeDeNegocio;
		private string nomeDaUnidadeDeNegocio;
		private decimal valor;
		private string numeroDocumento;
		private int? idLancamento;
		private string observacoes;

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				if (id == value)
					return;
				id = value;
				RaisePropertyChanged(ks.Id);
			}
		}
		/// <summary>
		/// Object.Equals on byte arrays compares references, so assigning a new array with the same
		/// bytes still stores it and raises the notification.
		/// </summary>
		public byte[] TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				if (Object.Equals(timeStamp, value))
					return;
				timeStamp = value;
				RaisePropertyChanged(ks.TimeStamp);
			}
		}
		public int IdEmpresa
		{
			get
			{
				return idEmpresa;
			}
			set
			{
				if (idEmpresa == value)
					return;
				idEmpresa = value;
				RaisePropertyChanged(ks.IdEmpresa);
			}
		}

		public string NomeDaEmpresa
		{
			get
			{
				return nomeDaEmpresa;
			}
			set
			{
				if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal))
					return;
				nomeDaEmpresa = value;
				RaisePropertyChanged(ks.NomeDaEmpresa);
			}
		}

		public int IdContaContabil
		{
			get
			{
				return idContaContabil;
			}
			set
			{
				if (idContaContabil == value)
					return;
				idContaContabil = value;
				RaisePropertyChanged(ks.IdContaContabil);
			}
		}

		public string NomeDaContaContabil
		{
			get
			{
				return nomeDaContaContabil;
			}
			set
			{
				if (string.Equals(nomeDaContaContabil, value, StringComparison.Ordinal))
					return;
				nomeDaContaContabil = value;
				RaisePropertyChanged(ks.NomeDaContaContabil);
			}
		}
		/// <summary>
		/// Null means no business unit was given; Valida rejects null only when the caller requires
		/// a unit.
		/// </summary>
		public int? IdUnidadeDeNegocio
		{
			get
			{
				return idUnidadeDeNegocio;
			}
			set
			{
				if (Nullable.Equals(idUnidadeDeNegocio, value))
					return;
				idUnidadeDeNegocio = value;
				RaisePropertyChanged(ks.IdUnidadeDeNegocio);
			}
		}

		public string NomeDaUnidadeDeNegocio
		{
			get
			{
				return nomeDaUnidadeDeNegocio;
			}
			set
			{
				if (string.Equals(nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal))
					return;
				nomeDaUnidadeDeNegocio = value;
				RaisePropertyChanged(ks.NomeDaUnidadeDeNegocio);
			}
		}
		public decimal Valor
		{
			get
			{
				return valor;
			}
			set
			{
				if (decimal.Equals(valor, value))
					return;
				valor = value;
				RaisePropertyChanged(ks.Valor);
			}
		}
		public DateTime DataDeReferenciaOriginal
		{
			get { return dataDeReferenciaOriginal; }
			set
			{
				// DateTime.Equals compares ticks and ignores Kind, so the raw input is compared
				// with the stored normalized value: assigning exactly that first-of-month midnight
				// returns early, but any other moment in the same month passes, stores the same
				// value again and raises the notification again.
				if (DateTime.Equals(dataDeReferenciaOriginal, value))
					return;
				// For example, a value on day 17 at 14:30 becomes day 1 at 00:00 of the same month
				// and year.
				DateTime d = new DateTime(value.Year, value.Month, 1);
				// SpecifyKind only relabels the value and does not shift the clock, so the year
				// and month stay exactly as given even when the input was local time.
				dataDeReferenciaOriginal = DateTime.SpecifyKind(d.Date, DateTimeKind.Utc);
				RaisePropertyChanged(ks.DataDeReferenciaOriginal);
			}
		}
		public DateTime DataDeReferenciaAjustada
		{
			get { return dataDeReferenciaAjustada; }
			set
			{
				if (DateTime.Equals(dataDeReferenciaAjustada, value))
					return;
				// Same normalization as the original date, so the two values can be compared by
				// month and year alone.
				DateTime d = new DateTime(value.Year, value.Month, 1);
				dataDeReferenciaAjustada = DateTime.SpecifyKind(d.Date, DateTimeKind.Utc);
				RaisePropertyChanged(ks.DataDeReferenciaAjustada);
			}
		}
		public string NumeroDocumento
		{
			get
			{
				return numeroDocumento;
			}
			set
			{
				if (string.Equals(numeroDocumento, value, StringComparison.Ordinal))
					return;
				numeroDocumento = value;
				RaisePropertyChanged(ks.NumeroDocumento);
			}
		}

		public int? IdLancamento
		{
			get
			{
				return idLancamento;
			}
			set
			{
				if (Nullable.Equals(idLancamento, value))
					return;
				idLancamento = value;
				RaisePropertyChanged(ks.IdLancamento);
			}
		}

		public string Observacoes
		{
			get
			{
				return observacoes;
			}
			set
			{
				if (string.Equals(observacoes, value, StringComparison.Ordinal))
					return;
				observacoes = value;
				RaisePropertyChanged(ks.Observacoes);
			}
		}

		public void Valida(bool exigeCentroDeCustos, bool exigeUnidadeDeNegocio)
		{
			var mensagens = new StringBuilder();

			// Only month and year are compared. Two dates that were never set both hold the
			// default value, so they also count as equal and produce this message.
			if (DataDeReferenciaAjustada.Month == DataDeReferenciaOriginal.Month && DataDeReferenciaAjustada.Year == DataDeReferenciaOriginal.Year)
				mensagens.AppendLine("A competência ajustada é igual à original!");

			// Zero is the int default, so it stands for "not filled in".
			if (IdEmpresa == 0)
				mensagens.AppendLine("Empresa não informada!");

			if (IdContaContabil == 0)
				mensagens.AppendLine("Conta contábil não informada!");

			if (exigeUnidadeDeNegocio && !IdUnidadeDeNegocio.HasValue)
				mensagens.AppendLine("Unidade de negócios não informada!");

			// Rejects zero and negative amounts alike.
			if (Valor <= 0)
				mensagens.AppendLine("Valor incorreto!");

			// All failures go out together in one exception, one message per line. The method
			// returns normally when there are none.
			if (mensagens.Length > 0)
				throw new Exception(mensagens.ToString());
		}

		/// <summary>
		/// Forwards the prebuilt event arguments to OnPropertyChanged inherited from DTOBase, which
		/// gives every setter above a single notification path.
		/// </summary>
		protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
	}
}
