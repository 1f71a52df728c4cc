/*
 * Carries an MDF-e id and a reason text, with woven property-change notifications.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AvisoDeRejeicaoDeMDFeDTO
    {
        public int IdMDFe { get; set; }
        public string Motivo { get; set; }
    }
}
