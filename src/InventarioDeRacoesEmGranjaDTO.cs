/*
 * Carries one month's feed and corn stock figures for a farm and storage location, with per-item
 * balances in nested Item objects and the month's date range derived from Mes and Ano.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace DataTransfer.DTO
{
	/// <summary>
	/// The PropertyChanged weaver adds INotifyPropertyChanged here and in Item, so bound views see
	/// property edits.
	/// </summary>
	[AddINotifyPropertyChangedInterface]
	public class InventarioDeRacoesEmGranjaDTO
	{
		[AddINotifyPropertyChangedInterface]
		public class Item
		{
			public int IdItemDeEstoque { get; set; }
			public string NomeDoItemDeEstoque { get; set; }
			public int IdUnidadeDeMedida { get; set; }
			public int IdGrupoDeEstoque { get; set; }
			public decimal SaldoAnterior { get; set; }
			public decimal Entradas { get; set; }
			public decimal OutrasSaidas { get; set; }
			public decimal Consumo { get; set; }
			public decimal SaldoAtual { get; set; }
			public decimal PercentagemMilhoSeco { get; set; }
			public decimal PercentagemMilhoUmido { get; set; }
			public decimal EstimativaDeConsumoMilhoSeco { get; set; }
			public decimal EstimativaDeConsumoMilhoUmido { get; set; }
		}
		public int Id { get; set; }
		public byte[] TimeStamp { get; set; }
		public int IdGranja { get; set; }
		public int IdLocalDeArmazenagem { get; set; }
		public int IdAnoAgricola { get; set; }
		public int Ano { get; set; }
		public int Mes { get; set; }
		public string NomeDaGranja { get; set; }
		public string NomeDoLocalDeArmazenagem { get; set; }
		/// <summary>
		/// Mes is zero-padded to two digits and Ano shows at least two, so Mes 3 and Ano 2024 give
		/// "03/2024".
		/// </summary>
		public string DescricaoDoMesEAno => $"{Mes:00}/{Ano:##00}";
		public decimal EstimativaDeConsumoMilhoSeco { get; set; }
		public decimal EstimativaDeConsumoMilhoUmido { get; set; }
		public List<Item> Itens { get; set; }
		/// <summary>
		/// The DateTime constructor throws when Mes is outside 1–12 or Ano outside 1–9999,
		/// including the default zeros.
		/// </summary>
		public DateTime DataInicial => new DateTime(Ano, Mes, 1);
		public DateTime DataFinal => Mes.UltimoDiaDoMes(Ano);
	}
}
