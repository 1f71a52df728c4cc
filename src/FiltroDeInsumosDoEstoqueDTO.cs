/*
 * Only one integer id and one boolean flag, with no logic.
 */
namespace DataTransfer.DTO
{
    public class FiltroDeInsumosDoEstoqueDTO
    {
        public int IdLocalDeArmazenagem { get; set; }
        public bool IsConsiderarItensSemSaldo { get; set; }
    }
}
