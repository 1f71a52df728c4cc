/*
 * Holds a value per account and month. Hash joins a six-digit padded IdConta with a two-digit Mes,
 * so IdConta 42 and Mes 7 give "00004207".
 */
namespace DataTransfer.DTO
{
    public class MovimentoContabilPorContaEMesDTO
    {
        public int IdConta { get; set; }
        public int Mes { get; set; }
        public decimal Valor { get; set; }
        public string Hash
        {
            get
            {
                var hashPartial1 = this.IdConta.ToString("000000");
                var hashPartial2 = this.Mes.ToString("00");
                return hashPartial1 + hashPartial2;
            }
        }
    }
}
