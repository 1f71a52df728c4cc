namespace DataTransfer.DTO
{
    /// <summary>
    /// Criteria of CustosPorSafraRequestDTO; the request only carries it, so it has no members yet.
    /// </summary>
    public class CriteriosDeCustosPorSafraDTO
    {
    }
}
