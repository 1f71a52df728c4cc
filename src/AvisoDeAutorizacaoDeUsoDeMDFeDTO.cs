/*
 * Carries an MDF-e id, emission date, protocol number, access key and XML text. The date setter
 * passes every assigned value through ToUtc before storing it.
 */
using System;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AvisoDeAutorizacaoDeUsoDeMDFeDTO
    {
        public int IdMDFe { get; set; }
        public DateTime DataDeEmissao
        {
            get => dataDeEmissao;
            // Because conversion happens on set, the getter may return a different value than the
            // one assigned.
            set => dataDeEmissao = value.ToUtc();
        }

        private DateTime dataDeEmissao;
        public string NumeroProtocoloAutorizacao { get; set; }
        public string ChaveDeAcesso { get; set; }
        public string ArquivoXml { get; set; }
    }
}
