namespace DataTransfer.Interfaces
{
    /// <summary>
    /// A grain grading result. No caller reads a member through the interface, so it declares none.
    /// </summary>
    public interface IResultadoDeClassificacaoDeGraos
    {
    }
}
