/*
 * Plain holder of code, message and correction strings, with no change notification.
 */
namespace DataTransfer.DTO
{
    public class MensagemDeRetornoNfeDTO
    {
        public string Codigo { get; set; }
        public string Mensagem { get; set; }
        public string Correcao { get; set; }
    }
}
