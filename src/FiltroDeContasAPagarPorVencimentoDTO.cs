/*
 * Holds a filter for payables by due date: optional start and end dates, flags for forecasts and
 * for any business unit, and lists of company ids, business unit ids and billing methods. Copia
 * copies one filter onto another, and Clona creates a new filter through it.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class FiltroDeContasAPagarPorVencimentoDTO
    {
        private DateTime? dataInicial;
        private DateTime? dataFinal;
        /// <summary>
        /// Both setters pass the assigned value through the ToUtc extension, so reads return the
        /// converted value.
        /// </summary>
        public DateTime? DataInicial { get => dataInicial; set => dataInicial = value.ToUtc(); }
        public DateTime? DataFinal { get => dataFinal; set => dataFinal = value.ToUtc(); }
        public bool IsConsiderarPrevisoes { get; set; }
        public bool IsConsiderarQualquerUnidadeDeNegocio { get; set; }
        public List<int> IdsEmpresas { get; set; }
        public List<int> IdsUnidadesDeNegocio { get; set; }
        public List<string> FormasDeCobranca { get; set; }

        /// <summary>
        /// Dates go through the destination's setters, so ToUtc runs again on values already
        /// converted. Each list is copied into a new List, so edits to one filter's lists do not
        /// reach the other. All three source lists must be non-null.
        /// </summary>
        public static void Copia(FiltroDeContasAPagarPorVencimentoDTO origem,
                                 FiltroDeContasAPagarPorVencimentoDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.IsConsiderarPrevisoes = origem.IsConsiderarPrevisoes;
            destino.IsConsiderarQualquerUnidadeDeNegocio = origem.IsConsiderarQualquerUnidadeDeNegocio;
            destino.IdsEmpresas = new List<int>(origem.IdsEmpresas);
            destino.IdsUnidadesDeNegocio = new List<int>(origem.IdsUnidadesDeNegocio);
            destino.FormasDeCobranca = new List<string>(origem.FormasDeCobranca);
        }

        public FiltroDeContasAPagarPorVencimentoDTO Clona()
        {
            var clone = new FiltroDeContasAPagarPorVencimentoDTO();
            FiltroDeContasAPagarPorVencimentoDTO.Copia(this, clone);
            return clone;
        }
    }
}
