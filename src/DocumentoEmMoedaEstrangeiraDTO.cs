namespace DataTransfer.DTO
{
    /// <summary>
    /// A document in foreign currency; FixacaoDeCambioDTO and the payable entries only carry it, so it has no members yet.
    /// </summary>
    public class DocumentoEmMoedaEstrangeiraDTO
    {
    }
}
