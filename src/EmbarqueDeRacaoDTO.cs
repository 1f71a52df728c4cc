/*
 * Holds one record as bindable properties, and the PropertyChanged attribute adds change
 * notification to the class. Each setter returns early when the incoming value equals the stored
 * one, so an unchanged assignment leaves the field as it is. Both date setters pass the value
 * through ToUtc before storing it. Strings compare ordinally and nullable numbers compare with
 * Nullable.Equals.
 */
using System;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
	[AddINotifyPropertyChangedInterface]
	public class EmbarqueDeRacaoDTO
	{
		public int IdOrdem
		{
			get => idOrdem;
			set
			{
				if (idOrdem == value)
				{
					return;
				}

				idOrdem = value;
			}
		}

		public string NomeDaGranja
		{
			get => nomeDaGranja;
			set
			{
				// Ordinal comparison means values that differ only in letter case count as
				// different and are stored.
				if (string.Equals(nomeDaGranja, value, StringComparison.Ordinal))
				{
					return;
				}

				nomeDaGranja = value;
			}
		}

		public DateTime DataDeEmissao
		{
			get => dataDeEmissao;
			set
			{
				// The early-return check compares the raw incoming value with the stored value,
				// which has already been through ToUtc.
				if (DateTime.Equals(dataDeEmissao, value))
				{
					return;
				}

				dataDeEmissao = value.ToUtc();
			}
		}

		public decimal QuantidadeTotal
		{
			get => quantidadeTotal;
			set
			{
				if (decimal.Equals(quantidadeTotal, value))
				{
					return;
				}

				quantidadeTotal = value;
			}
		}

		public int? IdPesagem
		{
			get => idPesagem;
			set
			{
				// Nullable.Equals treats two nulls as equal, and it treats null and any number as
				// different.
				if (Nullable.Equals(idPesagem, value))
				{
					return;
				}

				idPesagem = value;
			}
		}

		public int? NumeroDoTicket
		{
			get => numeroDoTicket;
			set
			{
				if (Nullable.Equals(numeroDoTicket, value))
				{
					return;
				}

				numeroDoTicket = value;
			}
		}

		public int? PesoBalanca
		{
			get => pesoBalanca;
			set
			{
				if (Nullable.Equals(pesoBalanca, value))
				{
					return;
				}

				pesoBalanca = value;
			}
		}

		public DateTime? DataDeEmbarque
		{
			get => dataDeEmbarque;
			set
			{
				if (Nullable.Equals(dataDeEmbarque, value))
				{
					return;
				}

				// This ToUtc call takes the nullable value, so null reaches it as well.
				dataDeEmbarque = value.ToUtc();
			}
		}

		public string NomeDoMotorista
		{
			get => nomeDoMotorista;
			set
			{
				if (string.Equals(nomeDoMotorista, value, StringComparison.Ordinal))
				{
					return;
				}

				nomeDoMotorista = value;
			}
		}

		public string PlacaDoVeiculo
		{
			get => placaDoVeiculo;
			set
			{
				if (string.Equals(placaDoVeiculo, value, StringComparison.Ordinal))
				{
					return;
				}

				placaDoVeiculo = value;
			}
		}

		#region private fields

		private int idOrdem;
		private string nomeDaGranja;
		private DateTime dataDeEmissao;
		private decimal quantidadeTotal;
		private int? idPesagem;
		private int? numeroDoTicket;
		private int? pesoBalanca;
		private DateTime? dataDeEmbarque;
		private string nomeDoMotorista;
		private string placaDoVeiculo;

		#endregion private fields
	}
}
