/*
 * Plain container for a federation unit's id, timestamp, abbreviation and name, plus a nullable
 * CsrtNFe id and a CsrtNFe string for each of the Homologacao and Producao variants.
 */
using Infra.TypeExtension;
namespace DataTransfer.DTO
{
    public class UnidadeDaFederacaoDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Sigla { get; set; }
        public string Nome { get; set; }
        public int? IdCsrtNFeHomologacao { get; set; }
        public int? IdCsrtNFeProducao { get; set; }
        public string CsrtNFeHomologacao { get; set; }
        public string CsrtNFeProducao { get; set; }
    }
}
