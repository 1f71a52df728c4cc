/*
 * Filter for sales orders by period and by sets of company and client ids, with their display
 * names and include-any flags; Clona builds a new instance and fills it through Copia.
 */
namespace DataTransfer.DTO
{
	using PropertyChanged;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;

	[AddINotifyPropertyChangedInterface]
	public class FiltroDePedidosDeVendaDTO
	{
		public BasicPeriodoDTO Periodo { get; set; }
		public IEnumerable<int> IdsEmpresas { get; set; }
		public IEnumerable<int> IdsClientes { get; set; }
		public string NomesDasEmpresas { get; set; }
		public string NomesDosClientes { get; set; }
		public bool IsIncluirQualquerEmpresa { get; set; }
		public bool IsIncluirQualquerCliente { get; set; }

		/// <summary>
		/// Overwrites every field of an existing destino. Periodo goes through Clone and the id
		/// sequences are materialized by ToList into new lists, so later changes to origem's
		/// collections don't reach destino; a null id sequence makes ToList throw.
		/// </summary>
		public static void Copia(FiltroDePedidosDeVendaDTO origem, FiltroDePedidosDeVendaDTO destino)
		{
			destino.Periodo = origem.Periodo.Clone();
			destino.IdsEmpresas = origem.IdsEmpresas.ToList();
			destino.IdsClientes = origem.IdsClientes.ToList();
			destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
			destino.IsIncluirQualquerCliente = origem.IsIncluirQualquerCliente;
			destino.NomesDasEmpresas = origem.NomesDasEmpresas;
			destino.NomesDosClientes = origem.NomesDosClientes;
		}

		public FiltroDePedidosDeVendaDTO Clona()
		{
			var filtro = new FiltroDePedidosDeVendaDTO();
			Copia(this, filtro);

			return filtro;
		}
	}
}
