/*
 * Filters storage costs by one storage location, one stock item and a range of fortnights.
 */
using Infra.Type;

namespace DataTransfer.DTO
{
    public class FiltroDeCustosDeArmazenagemDTO
    {
        public int IdLocalDeArmazenagem { get; set; }
        public int IdItemDeEstoque { get; set; }
        public Quinzena QuinzenaInicial { get; set; }
        public Quinzena QuinzenaFinal { get; set; }
    }
}
