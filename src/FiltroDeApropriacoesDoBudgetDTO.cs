/*
 * Holds filter choices: boolean switches, three integer id lists and a date range. Copia copies
 * these values into another instance, and Clona builds a new instance filled by Copia.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeApropriacoesDoBudgetDTO
    {
        public bool IsConsiderarTransferencias { get; set; }
        public bool IsFiltrarEmpresas { get; set; }
        public bool IsFiltrarContasCorrentes { get; set; }
        public bool IsFiltrarContas { get; set; }
        public bool IsFiltrarData { get; set; }
        public List<int> IdsEmpresas { get; set; }
        public List<int> IdsContasCorrentes { get; set; }
        public List<int> IdsContas { get; set; }
        public BasicPeriodoDTO Periodo { get; set; }

        /// <summary>
        /// Each list is copied into a new List and the period is cloned, so changes to the copy do
        /// not reach the source. A null list stays null.
        /// </summary>
        public static void Copia(
            FiltroDeApropriacoesDoBudgetDTO origem,
            FiltroDeApropriacoesDoBudgetDTO destino)
        {
            destino.IsConsiderarTransferencias = origem.IsConsiderarTransferencias;
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarContasCorrentes = origem.IsFiltrarContasCorrentes;
            destino.IsFiltrarContas = origem.IsFiltrarContas;
            destino.IsFiltrarData = origem.IsFiltrarData;
            destino.IdsEmpresas = origem.IdsEmpresas?.ToList();
            destino.IdsContasCorrentes = origem.IdsContasCorrentes?.ToList();
            destino.IdsContas = origem.IdsContas?.ToList();
            // No null check is made here, so origem.Periodo must be set before copying.
            destino.Periodo = origem.Periodo.Clone();
        }

        /// <summary>
        /// The new instance starts with null lists and no period, then Copia fills them.
        /// </summary>
        public FiltroDeApropriacoesDoBudgetDTO Clona()
        {
            var clone = new FiltroDeApropriacoesDoBudgetDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
