/*
 * One row of quantities per crop, business unit and company, all whole numbers.
 * QuantidadeFinalProjetada is stored, not derived from the other quantities here. IsTotal is a
 * flag set by whatever fills the row.
 */
namespace DataTransfer.DTO
{
    public class ProjecaoDeEstoqueAgricolaDTO
    {
        public int IdCultura { get; set; }
        public string NomeDaCultura { get; set; }
        public int IdUnidadeDeNegocio { get; set; }
        public string NomeDaUnidadeDeNegocio { get; set; }
        public int IdEmpresa { get; set; }
        public string NomeDaEmpresa { get; set; }
        public int QuantidadeEmEstoque { get; set; }
        public int QuantidadeAColher { get; set; }
        public int QuantidadeEmContratosDeVenda { get; set; }
        public int QuantidadeEmOpcoesDeVenda { get; set; }
        public int QuantidadeFinalProjetada { get; set; }
        public bool IsTotal { get; set; }
    }
}
