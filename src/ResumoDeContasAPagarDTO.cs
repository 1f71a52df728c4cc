/*
 * Carries a payables summary as a list of Item rows: a class id and name, an optional day range,
 * and three amounts. PrevisoesETitulos is set on its own, not computed.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ResumoDeContasAPagarDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int IdClasse { get; set; }
            public string NomeDaClasse { get; set; }
            public int? DiasInicial { get; set; }
            public int? DiasFinal { get; set; }
            public decimal Previsoes { get; set; }
            public decimal Titulos { get; set; }
            public decimal PrevisoesETitulos { get; set; }
        }
    }
}
