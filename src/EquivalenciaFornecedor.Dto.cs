/*
 * Carries one supplier equivalence record, a Classe/Valor pair tied to a supplier Id and an
 * equivalent Id, with PropertyChanged weaving in change notification.
 */
using System.Data.Linq.Mapping;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class EquivalenciaFornecedorDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public int IdFornecedor { get; set; }
        public string Classe { get; set; }
        public string Valor { get; set; }
        public int IdEquivalente { get; set; }
    }
}
