namespace DataTransfer.DTO
{
    /// <summary>
    /// One NF-e summary listed in ResumosNFeDTO; the list only carries it, so it has no members yet.
    /// </summary>
    public class ResumoNFeDTO
    {
    }
}
