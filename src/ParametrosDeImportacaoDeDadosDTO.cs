/*
 * Plain parameter holder for a data import: a file name, a business unit id, an account id and a
 * transaction date, with no validation.
 */
namespace DataTransfer.DTO
{
    using System;

    public class ParametrosDeImportacaoDeDadosDTO
    {
        public string NomeDoArquivo { get; set; }
        public int IdUnidadeDeNegocio { get; set; }
        public int IdContaContabil { get; set; }
        public DateTime DataDaTransacao { get; set; }
    }
}
