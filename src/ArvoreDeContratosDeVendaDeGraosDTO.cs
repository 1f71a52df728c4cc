/*
 * Carries a four-level tree of agricultural years, the stock items in each year, the clients for
 * each item and their contracts with the negotiated quantity. Only the root list is set through
 * the inherited SetField; the nested classes are plain auto-properties with no change handling.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ArvoreDeContratosDeVendaDeGraosDTO : DTOBase
    {
        public class AnoAgricola
        {
            public int IdAnoAgricola { get; set; }
            public string Nome { get; set; }
            public List<ItemDeEstoque> ItensDeEstoque { get; set; }
        }

        public class ItemDeEstoque
        {
            public int IdItemDeEstoque { get; set; }
            public string Nome { get; set; }
            public List<Cliente> Clientes { get; set; }
        }

        public class Cliente
        {
            public int IdCliente { get; set; }
            public string Nome { get; set; }
            public List<Contrato> Contratos { get; set; }
        }

        public class Contrato
        {
            public int IdContrato { get; set; }
            public string Numero { get; set; }
            public int QuantidadeNegociada { get; set; }
        }

        private List<AnoAgricola> _anosAgricolas;
        
        public List<AnoAgricola> AnosAgricolas
        { 
            get { return _anosAgricolas; } 
            // Changing the existing list in place skips SetField, so whatever SetField does on
            // assignment happens only when a list object is assigned here.
            set { SetField(ref _anosAgricolas, value); } 
        }
    }
}
