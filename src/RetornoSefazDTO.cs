/*
 * Holds a Sefaz response: a success flag, the CStat code and XMotivo text, the access key and the
 * returned XML.
 */
namespace DataTransfer.DTO
{
    public class RetornoSefazDTO
    {
        public bool IsSucesso { get; set; }

        public string CStat { get; set; }

        public string XMotivo { get; set; }

        public string ChaveDeAcesso { get; set; }

        public string ArquivoXml { get; set; }
    }
}
