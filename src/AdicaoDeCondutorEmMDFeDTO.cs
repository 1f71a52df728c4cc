/*
 * Pairs an MDFe id and a condutor id with the XML text of an authorization.
 */
namespace DataTransfer.DTO
{
    public class AdicaoDeCondutorEmMDFeDTO
    {
        public int IdMDFe { get; set; }

        public int IdCondutor { get; set; }

        public string XmlDaAutorizacao { get; set; }
    }
}
