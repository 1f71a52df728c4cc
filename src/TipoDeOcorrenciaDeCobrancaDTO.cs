/*
 * Collection occurrence type for a bank: the bank code, occurrence code, description and meaning.
 * It derives from DTOBase.
 */
namespace DataTransfer.DTO
{
	public class TipoDeOcorrenciaDeCobrancaDTO : DTOBase
    {
        public int Id { get; set; }
        public string CodigoDoBanco { get; set; }
        public string CodigoDaOcorrencia { get; set; }
        public string Descricao { get; set; }
        public string Significado { get; set; }
    }
}
