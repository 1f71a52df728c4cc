/*
 * Carries a supplier's id, legal and trade names, and separate CNPJ and CPF fields for
 * integration.
 */
namespace DataTransfer.DTO
{
    public class FornecedorIntegracaoDTO
    {
        public int IdFornecedor { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
    }
}
