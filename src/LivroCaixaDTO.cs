/*
 * Carries a cash book report. Filtro gives the requested company ids and date range. The result
 * holds the company names, a period text and a bindable list of Detalhe rows, each with account,
 * counterpart, cost centre, in and out amounts and a running balance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
	public class LivroCaixaDTO
	{
		public class Filtro
		{
			private System.DateTime dataInicial;
			private System.DateTime dataFinal;

			public List<int> IdsEmpresas { get; set; }

			/// <summary>
			/// SpecifyKind only relabels the value as UTC and does not convert the clock time, so a
			/// local 08:00 stays 08:00.
			/// </summary>
			public System.DateTime DataInicial { get => dataInicial; set => dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
			public System.DateTime DataFinal { get => dataFinal; set => dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
		}

		public class Detalhe
		{
			private System.DateTime dataReferencia;

			public int IdLancamentoContabil { get; set; }
			public System.DateTime DataReferencia { get => dataReferencia; set => dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
			public string NomeFavorecido { get; set; }
			public int IdContaContabil { get; set; }
			public int CodigoReduzidoDaContaContabil { get; set; }
			public string ClassificacaoContabil { get; set; }
			public string NomeDaContaContabil { get; set; }
			public int? IdUnidadeDeNegocio { get; set; }
			public string NomeDaUnidadeDeNegocio { get; set; }
			public int? IdCentroDeCusto { get; set; }
			public string NomeDoCentroDeCusto { get; set; }
			public int IdContraPartida { get; set; }
			public int CodigoReduzidoDaContraPartida { get; set; }
			public string ClassificacaoDaContraPartida { get; set; }
			public string NomeDaContraPartida { get; set; }
			public string Historico { get; set; }
			/// <summary>
			/// Entrada and Saida are nullable, so a row can carry only one of them; ValorSaldo is
			/// non-nullable.
			/// </summary>
			public decimal? ValorEntrada { get; set; }
			public decimal? ValorSaida { get; set; }
			public decimal ValorSaldo { get; set; }
		}

		public string NomesDasEmpresas { get; set; }

		public string Periodo { get; set; }

		/// <summary>
		/// BindingList raises list-change events, so a bound grid follows rows that are added or
		/// removed.
		/// </summary>
		public BindingList<Detalhe> Detalhes { get; set; }
	}
}
