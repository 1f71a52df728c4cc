namespace DataTransfer.DTO
{
    /// <summary>
    /// Plain holder with no change notification; each null means no preference for that
    /// classification.
    /// </summary>
    public class PreferenciaDeClassificacaoContabilDTO
    {
        /// <summary>
        /// Id ou null de ContaContabilRef
        /// </summary>
        public int? IdContaContabil { get; set; }

        /// <summary>
        /// Id ou null de CentroDeCustosRef
        /// </summary>
        public int? IdCentroDeCustos { get; set; }

        /// <summary>
        /// Id ou null de UnidadeDeNegocioRef
        /// </summary>
        public int? IdUnidadeDeNegocio { get; set; }

        /// <summary>
        /// Id ou null de ClienteFornecedor
        /// </summary>
        public int? IdClienteFornecedor { get; set; }
    }
}
