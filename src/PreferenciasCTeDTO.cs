/*
 * Holds two ids, a natureza de operação and a CFOP, with no behavior.
 */
namespace DataTransfer.DTO
{
    public class PreferenciasCTeDTO
    {
        public int IdNaturezaOperacao { get; set; }
        public int IdCfop { get; set; }
    }
}
