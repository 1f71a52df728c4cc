
/*
 * Request pairing a per-harvest agricultural cost filter with the criteria to apply.
 */
namespace DataTransfer.DTO
{
    public class CustosPorSafraRequestDTO
    {
        public FiltroDeCustosAgricolasPorSafraDTO Filtro { get; set; }
        public CriteriosDeCustosPorSafraDTO Criterios { get; set; }
    }
}
