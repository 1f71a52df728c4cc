namespace DataTransfer.DTO
{
    /// <summary>
    /// Representa um prazo de pagamento de uma condição de pagamento.
    /// </summary>
    public class PrazoDePagamentoDTO
    {
        /// <summary>
        /// Percentual do valor a pagar no prazo em relação ao valor total da condição de pagamento.
        /// </summary>
        public decimal Percentagem { get; set; }

        /// <summary>
        /// Dias para o prazo.
        /// </summary>
        public int Dias { get; set; }
    }
}
