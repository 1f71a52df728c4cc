/*
 * Plain property bag for a crop, with no change notification. It holds conversion settings and
 * three accounting accounts, each given as a nullable id plus its classification and name.
 */
namespace DataTransfer.DTO
{
    public class CulturaDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// Comercial and Cobertura are ints, not bools. Their meaning is not defined here.
        /// </summary>
        public int Comercial { get; set; }
        public int Cobertura { get; set; }
        public bool Ativo { get; set; }
        public int IdUnidadeDeMedida { get; set; }
        public decimal FatorDeConversaoBushelSaca { get; set; }
        public int PesoEspecifico { get; set; }
        public int? IdContaDeCulturasEmFormacao { get; set; }
        /// <summary>
        /// This field is separate from IdContaDeCulturasEmFormacao just above. Both exist and
        /// neither is derived from the other.
        /// </summary>
        public int? IdContaCulturasEmFormacao { get; set; }
        public int? IdContaCmv { get; set; }
        public int? IdContaDeReceita { get; set; }
        public string ClassificacaoDaContaDeCulturasEmFormacao { get; set; }
        public string ClassificacaoDaContaDeCmv { get; set; }
        public string ClassificacaoDaContaDeReceita { get; set; }
        public string NomeDaContaDeCulturasEmFormacao { get; set; }
        public string NomeDaContaDeCmv { get; set; }
        public string NomeDaContaDeReceita { get; set; }
        /// <summary>
        /// Read-only alias for Nome, with no setter. Changing Nome changes the caption.
        /// </summary>
        public string Caption
        {
            get { return this.Nome; }
        }
    }
}
