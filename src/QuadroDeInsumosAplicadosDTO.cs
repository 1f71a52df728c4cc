/*
 * Plain container for a table of applied inputs: a list of Lavoura entries with area and a list of
 * Item rows with per-item doses, with no base class and no change notification.
 */
namespace DataTransfer.DTO
{
    public class QuadroDeInsumosAplicadosDTO
    {
        public class Lavoura
        {
            public int Sequencia { get; set; }
            public int IdLavoura { get; set; }
            public string CodigoDoTalhao { get; set; }
            public decimal Area { get; set; }
        }

        public class Item
        {
            public int IdItemDeEstoque { get; set; }
            public string NomeDoItemDeEstoque { get; set; }
            public string AbreviaturaDaUnidadeDeMedida { get; set; }
            public decimal[] Doses { get; set; }
            /// <summary>
            /// DoseMediaPonderada is stored as given; nothing here computes it from Doses.
            /// </summary>
            public decimal DoseMediaPonderada { get; set; }
        }

        public System.Collections.Generic.List<Lavoura> Lavouras { get; set; }
        public System.Collections.Generic.List<Item> Itens { get; set; }
    }
}
