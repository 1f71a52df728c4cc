/*
 * Describes an event on a stock item by its process id, event type and comments; Fody's attribute
 * weaves change notifications into its setters.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class EventoDeItemDeEstoqueDTO
    {
        public int IdProcesso { get; set; }

        public string TipoDeEvento { get; set; }

        public string Comentarios { get; set; }

        public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
    }
}
