namespace DataTransfer.DTO
{
    /// <summary>
    /// Documents attached to a record (TributoSobreFolhaDTO, MapaDeCotacoesDTO); the holders only carry it, so it has no members yet.
    /// </summary>
    public class DocumentosVinculadosDTO
    {
    }
}
