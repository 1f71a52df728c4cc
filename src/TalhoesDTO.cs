/*
 * Holds a plot list in a BindingList, which raises list-change events for bound controls. Clay
 * content is nullable when unknown.
 */
namespace DataTransfer.DTO
{
    using System.ComponentModel;

    public class TalhoesDTO
    {
        public BindingList<TalhaoDTO> Talhoes { get; set; }
        
        public class TalhaoDTO
        {
            public int IdTalhao { get; set; }

            public string Codigo { get; set; }

            public string Nome { get; set; }

            public decimal AreaUtil { get; set; }

            public int? TeorDeArgila { get; set; }
        }
    }
}
