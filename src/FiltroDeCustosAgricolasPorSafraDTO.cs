namespace DataTransfer.DTO
{
    /// <summary>
    /// Filter of CustosPorSafraRequestDTO; the request only carries it, so it has no members yet.
    /// </summary>
    public class FiltroDeCustosAgricolasPorSafraDTO
    {
    }
}
