/*
 * Carries an MDF-e id, an event text and a reason text, with woven property-change notifications.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AvisoDeRejeicaoDeEventoDeMDFeDTO
    {
        public int IdMDFe { get; set; }
        public string Evento { get; set; }
        public string Motivo { get; set; }
    }
}
