/*
 * Groups a company id, a year and month of competence, and an option string with a list of items.
 * Each item pairs a revenue id with a decimal value.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class RateioDeTributoSobreFolhaRequest
    {
        public int IdEmpresa { get; set; }
        public int AnoDeCompetencia { get; set; }
        public int MesDeCompetencia { get; set; }
        public string OpcaoDeRateio { get; set; }
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int IdReceitaESocial { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
