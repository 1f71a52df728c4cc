/*
 * Records a raw-material entry for a packing production order: container count, weights, unit
 * value and origin, with change notifications for binding. The launch date is kept in a private
 * property and reaches it only through a setter that applies ToUtc. Copia copies one entry onto
 * another.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.CodeDom.Compiler;

namespace DataTransfer.DTO
{
	[AddINotifyPropertyChangedInterface]
	public class EntradaDeMateriaPrimaPackingDTO
	{
		[AlsoNotifyFor(nameof(DataDeLancamento))]
		DateTime dataDeLancamento { get; set; }
		public int Id { get; set; }
		public byte[] TimeStamp { get; set; }
		public int? IdOrigem { get; set; }
		public string NomeLavouraDeOrigem { get; set; }
		public int IdOrdemDeProducao { get; set; }
		public int? NumeroDeContentores { get; set; }
		public decimal? PesoMedioPorContentor { get; set; }
		public int? PesoLiquidoTotal { get; set; }
		public decimal? ValorUnitarioDoProduto { get; set; }
		[DoNotNotify]
		public DateTime DataDeLancamento
		{
			get { return dataDeLancamento; }
			set
			{
				if (DateTime.Equals(this.DataDeLancamento, value)) { return; }
				this.dataDeLancamento = value.ToUtc();
			}
		}

		/// <summary>
		/// The date goes through the public setter, so it skips an equal value and passes through
		/// ToUtc again. TimeStamp is shared by reference.
		/// </summary>
		public static void Copia(EntradaDeMateriaPrimaPackingDTO origem, EntradaDeMateriaPrimaPackingDTO destino)
		{
			destino.Id = origem.Id;
			destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
			destino.IdOrigem = origem.IdOrigem;
			destino.NomeLavouraDeOrigem = origem.NomeLavouraDeOrigem;
			destino.ValorUnitarioDoProduto = origem.ValorUnitarioDoProduto;
			destino.NumeroDeContentores = origem.NumeroDeContentores;
			destino.PesoMedioPorContentor = origem.PesoMedioPorContentor;
			destino.PesoLiquidoTotal = origem.PesoLiquidoTotal;
			destino.DataDeLancamento = origem.DataDeLancamento;
			destino.TimeStamp = origem.TimeStamp;
		}
	}
}
