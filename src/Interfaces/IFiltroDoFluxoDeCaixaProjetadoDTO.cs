using System;
using System.Collections.Generic;

namespace DataTransfer.Interfaces
{
    /// <summary>
    /// The criteria of a projected cash flow.
    /// </summary>
    public interface IFiltroDoFluxoDeCaixaProjetadoDTO
    {
        String Intervalo { get; }
        List<Int32> IdsEmpresas { get; }
        List<Int32> IdsContasCorrentes { get; }
        List<Int32> IdsUnidadesDeNegocio { get; }
        Boolean QualquerUnidadeDeNegocio { get; }
        Boolean ConsiderarOrdensDeCompra { get; }
        Boolean ConsiderarServicosAFaturar { get; }
        Boolean ConsiderarContasAPagarVencidas { get; }
        Boolean ConsiderarContasAReceberVencidas { get; }
        Int32 CriterioVencimento { get; }
    }
}
