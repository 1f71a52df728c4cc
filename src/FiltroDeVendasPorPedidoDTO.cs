/*
 * Holds a sales-by-order report filter over period, companies, clients and stock items, each list
 * paired with a display-name string and an include-any flag; Clona pairs a fresh instance with
 * Copia, which transfers all ten properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeVendasPorPedidoDTO : INotifyPropertyChanged
    {
        public BasicPeriodoDTO Periodo { get; set; }

        public IEnumerable<int> IdsEmpresas { get; set; }

        public IEnumerable<int> IdsClientes { get; set; }

        public IEnumerable<int> IdsItensDeEstoque { get; set; }

        public string NomesDasEmpresas { get; set; }

        public string NomesDosClientes { get; set; }

        public string NomesDosItensDeEstoque { get; set; }

        public bool IsIncluirQualquerEmpresa { get; set; }

        public bool IsIncluirQualquerCliente { get; set; }

        public bool IsIncluirQualquerItemDeEstoque { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public static void Copia(
            FiltroDeVendasPorPedidoDTO origem,
            FiltroDeVendasPorPedidoDTO destino)
        {
            destino.Periodo = origem.Periodo.Clone();
            // Each of the three id sequences is materialized with ToList, giving the copy its own
            // lists; a null sequence in the source makes ToList throw ArgumentNullException before
            // the later properties are copied.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsClientes = origem.IdsClientes.ToList();
            destino.IdsItensDeEstoque = origem.IdsItensDeEstoque.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.IsIncluirQualquerCliente = origem.IsIncluirQualquerCliente;
            destino.IsIncluirQualquerItemDeEstoque = origem.IsIncluirQualquerItemDeEstoque;
            // Name strings are assigned directly; strings are immutable, so sharing them between
            // the two filters needs no copy.
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.NomesDosClientes = origem.NomesDosClientes;
            destino.NomesDosItensDeEstoque = origem.NomesDosItensDeEstoque;
        }

        public FiltroDeVendasPorPedidoDTO Clona()
        {
            var c = new FiltroDeVendasPorPedidoDTO();
            Copia(this, c);
            return c;
        }
    }
}
