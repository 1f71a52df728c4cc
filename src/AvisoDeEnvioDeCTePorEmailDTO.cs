/*
 * Pairs a CT-e id with an e-mail address in a WCF-registered data contract that raises
 * property-change notifications.
 */
namespace DataTransfer.DTO
{
    [Infra.Perform.AutoRegisterForWcfDataContractApi]
    [Infra.Perform.AutoImplementsINotifyPropertyChanged]
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class AvisoDeEnvioDeCTePorEmailDTO
    {
        public int IdCTe { get; set; }
        public string Email { get; set; }
    }
}
