namespace DataTransfer.DTO
{
    /// <summary>
    /// One billing requirement carried in FilaDeFaturamentoDTO; the queue only carries it, so it has no members yet.
    /// </summary>
    public class RequisitosParaFaturamentoDTO
    {
    }
}
