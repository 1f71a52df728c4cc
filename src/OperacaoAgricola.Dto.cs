/*
 * Describes an agricultural operation that carries its unit of measure both as an Id and as an
 * abbreviation, plus an active flag and an optional production stage given as a nullable Id with
 * its name, with change notification woven in.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class OperacaoAgricolaDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Nome { get; set; }
        public int IdUnidadeDeMedida { get; set; }
        public bool IsAtiva { get; set; }
        public string AbreviaturaDaUnidadeDeMedida { get; set; }
        public int? CodigoNuntec { get; set; }
        public int? IdEtapaDeProducao { get; set; }
        public string NomeDaEtapaDeProducao { get; set; }
    }
}
