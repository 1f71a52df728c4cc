/*
 * Holds a CT-e id together with a reason text, its access key and XML content, exposed for WCF and
 * raising property-change notifications.
 */
namespace DataTransfer.DTO
{
    [Infra.Perform.AutoRegisterForWcfDataContractApi]
    [Infra.Perform.AutoImplementsINotifyPropertyChanged]
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class AvisoDeRejeicaoDeCTeDTO
    {
        public int IdCTe { get; set; }
        public string Motivo { get; set; }
        public string ChaveDeAcesso { get; set; }
        public string ArquivoXml { get; set; }
    }
}
