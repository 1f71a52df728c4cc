namespace DataTransfer.Interfaces
{
    /// <summary>
    /// The filter of a projected cash flow. No caller reads a member through the interface, so it
    /// declares none.
    /// </summary>
    public interface IFiltroDoFluxoDeCaixaProjetadoDTO
    {
    }
}
