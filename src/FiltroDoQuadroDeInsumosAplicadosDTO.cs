/*
 * Carries the filter for the applied-inputs table: an agricultural-year id, a Safra string, lists
 * of crop, farm and stock-group ids, and a Periodo. Each list and the Periodo are paired with an
 * IsFiltrar flag. Clona returns a new instance filled by Copia, so the two never share a list.
 */
namespace DataTransfer.DTO {
    using System.Collections.Generic;
    using System.Linq;

    public class FiltroDoQuadroDeInsumosAplicadosDTO {
        public bool IsFiltrarCulturas { get; set; }

        public bool IsFiltrarFazendas { get; set; }

        public bool IsFiltrarGruposDeEstoque { get; set; }

        /// <summary>
        /// The flags and their data are independent properties. Nothing here keeps IsFiltrarPeriodo
        /// in step with whether Periodo is null.
        /// </summary>
        public bool IsFiltrarPeriodo { get; set; }

        public int IdAnoAgricola { get; set; }

        public string Safra { get; set; }

        public List<int> IdsCulturas { get; set; }

        public List<int> IdsFazendas { get; set; }

        public List<int> IdsGruposDeEstoque { get; set; }

        public BasicPeriodoDTO Periodo { get; set; }

        /// <summary>
        /// Replaces every property of destino with origem's values. Each id list becomes its own
        /// copy through ToList, and a null list stays null. Safra is shared by reference, which is
        /// harmless because strings are immutable. Periodo is reproduced through its own Clone, and
        /// a null Periodo stays null. A null argument throws NullReferenceException.
        /// </summary>
        public static void Copia(FiltroDoQuadroDeInsumosAplicadosDTO origem, FiltroDoQuadroDeInsumosAplicadosDTO destino)
        {
            destino.IsFiltrarCulturas = origem.IsFiltrarCulturas;
            destino.IsFiltrarFazendas = origem.IsFiltrarFazendas;
            destino.IsFiltrarGruposDeEstoque = origem.IsFiltrarGruposDeEstoque;
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.Safra = origem.Safra;
            destino.IdsCulturas = origem.IdsCulturas?.ToList();
            destino.IdsFazendas = origem.IdsFazendas?.ToList();
            destino.IdsGruposDeEstoque = origem.IdsGruposDeEstoque?.ToList();
            destino.Periodo = origem.Periodo?.Clone();
        }

        /// <summary>
        /// Builds the copy on a fresh instance, so the caller's original is never modified.
        /// </summary>
        public FiltroDoQuadroDeInsumosAplicadosDTO Clona()
        {
            FiltroDoQuadroDeInsumosAplicadosDTO destino = new FiltroDoQuadroDeInsumosAplicadosDTO();
            FiltroDoQuadroDeInsumosAplicadosDTO.Copia(this, destino);
            return destino;
        }
    }
}
