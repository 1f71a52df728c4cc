namespace DataTransfer.Interfaces
{
    /// <summary>
    /// What a grain grading shares: the grading table and the base quantity it was applied to.
    /// </summary>
    public interface IResultadoDeClassificacaoDeGraos
    {
        int IdTabela { get; set; }
        int? QuantidadeBase { get; set; }
    }
}
