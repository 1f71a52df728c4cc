/*
 * Carries an MDF-e id and a receipt-number string, with woven change notifications.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AvisoDeTransmissaoDeMDFeDTO
    {
        public int IdMDFe { get; set; }
        public string NumeroReciboSefaz { get; set; }
    }
}
