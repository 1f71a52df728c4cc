/*
 * Holds a CT-e id with its emission date, protocol number, access key and XML text, registered for
 * the WCF data contract API and raising property-change notifications.
 */
using System;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    [Infra.Perform.AutoRegisterForWcfDataContractApi]
    [Infra.Perform.AutoImplementsINotifyPropertyChanged]
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class AvisoDeAutorizacaoDeUsoDeCTeDTO
    {
        private DateTime dataDeEmissao;

        public int IdCTe { get; set; }

        /// <summary>
        /// The setter passes the value through ToUtc before storing it, so reads return the
        /// converted date rather than the raw input.
        /// </summary>
        public DateTime DataDeEmissao { get { return dataDeEmissao; } set { dataDeEmissao = value.ToUtc(); } }

        public string NumeroProtocoloAutorizacao { get; set; }

        public string ChaveDeAcesso { get; set; }

        public string ArquivoXml { get; set; }
    }
}
