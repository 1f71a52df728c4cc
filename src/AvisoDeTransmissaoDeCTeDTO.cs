/*
 * Holds only a CT-e id and its access key, registered for the WCF data contract API with
 * property-change notification.
 */
namespace DataTransfer.DTO
{
    [Infra.Perform.AutoRegisterForWcfDataContractApi]
    [Infra.Perform.AutoImplementsINotifyPropertyChanged]
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class AvisoDeTransmissaoDeCTeDTO
    {
        public int IdCTe { get; set; }
        public string ChaveDeAcesso { get; set; }
    }
}
