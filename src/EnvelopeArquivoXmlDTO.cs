/*
 * Pairs an integer id with the content of an XML file held as one string.
 */
namespace DataTransfer.DTO
{
    public class EnvelopeArquivoXmlDTO
    {
        public int Id { get; set; }

        public string ArquivoXml { get; set; }
    }
}
