namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe de Transferencia de Dados (DTO) para Lavouras de Ordens de Serviço.
    /// </summary>
    public class LavouraDeOrdemDeServicoDTO
    {
        #region Propriedades

        public int IdOrdemDeServico { get; set; }

        public int IdLavoura { get; set; }

        public int IdEmpresa { get; set; }

        public string CodigoDoTalhao { get; set; }

        public string NomeDoTalhao { get; set; }

        public string NomeDaVariedade { get; set; }

        /// <summary>
        /// Area of the field assigned to this work order.
        /// </summary>
        public decimal Area { get; set; }

        #endregion
    }
}
