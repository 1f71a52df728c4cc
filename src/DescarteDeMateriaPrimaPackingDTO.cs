/*
 * Holds one production order's discard quantities for pre-cleaning, harvest and packing, with
 * change notification for binding.
 */
using PropertyChanged;
using System.CodeDom.Compiler;

namespace DataTransfer.DTO
{
	[AddINotifyPropertyChangedInterface]
	public class DescarteDeMateriaPrimaPackingDTO
	{
		public int Id { get; set; }
		public byte[] TimeStamp { get; set; }
		public int IdOrdemDeProducao { get; set; }
		public decimal? DescartePreLimpeza { get; set; }
		public decimal? DescarteDeColheita { get; set; }
		public decimal? DescarteDeEmbalamento { get; set; }
		/// <summary>
		/// Copies each property in turn. Nullable quantities carry null across, and TimeStamp is
		/// shared by reference rather than duplicated.
		/// </summary>
		public static void Copia(DescarteDeMateriaPrimaPackingDTO origem, DescarteDeMateriaPrimaPackingDTO destino)
		{
			destino.Id = origem.Id;
			destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
			destino.DescartePreLimpeza = origem.DescartePreLimpeza;
			destino.DescarteDeColheita = origem.DescarteDeColheita;
			destino.DescarteDeEmbalamento = origem.DescarteDeEmbalamento;
			destino.TimeStamp = origem.TimeStamp;
		}
	}
}
