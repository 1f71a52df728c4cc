/*
 * Plain row holding an account id, code, name, and debit and credit amounts, with no change
 * notification.
 */
namespace DataTransfer.DTO
{
    public class MovimentoContabilDTO
    {
        public int IdConta { get; set; }
        public int CodigoReduzidoDaConta { get; set; }
        public string NomeDaConta { get; set; }
        public decimal ValorDebito { get; set; }
        public decimal ValorCredito { get; set; }
    }
}
