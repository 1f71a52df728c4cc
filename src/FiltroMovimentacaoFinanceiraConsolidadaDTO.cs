/*
 * Filters consolidated financial movements by a period and by three id lists (companies, current
 * accounts, business units), each with its own on/off flag. Copia overwrites every property of
 * destino from origem, and Clona returns such a copy in a new object.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroMovimentacaoFinanceiraConsolidadaDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }
        public List<int> IdsEmpresas { get; set; }
        public List<int> IdsContasCorrentes { get; set; }
        public List<int> IdsUnidadesDeNegocio { get; set; }
        public bool IsFiltrarEmpresas { get; set; }
        public bool IsFiltrarContasCorrentes { get; set; }
        public bool IsFiltrarUnidadesDeNegocio { get; set; }

        public static void Copia(FiltroMovimentacaoFinanceiraConsolidadaDTO origem, FiltroMovimentacaoFinanceiraConsolidadaDTO destino)
        {
            // ToList gives destino its own list instances. Every source list must be non-null
            // here, because ToList throws on null.
            destino.IdsContasCorrentes = origem.IdsContasCorrentes.ToList();
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsUnidadesDeNegocio = origem.IdsUnidadesDeNegocio.ToList();
            destino.IsFiltrarContasCorrentes = origem.IsFiltrarContasCorrentes;
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            // Periodo is taken through its Clone instead of being shared by reference.
            destino.Periodo = origem.Periodo.Clone();
        }
        public FiltroMovimentacaoFinanceiraConsolidadaDTO Clona()
        {
            var clone = new FiltroMovimentacaoFinanceiraConsolidadaDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
