/*
 * Holds four filter switches with their id lists and period, and copies them into another instance
 * or into a fresh one.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeAtivacoesDeCustosDTO
    {
        public bool IsFiltrarEmpresas { get; set; }
        public bool IsFiltrarAnosAgricolas { get; set; }
        public bool IsFiltrarCulturas { get; set; }
        public bool IsFiltrarPeriodo { get; set; }

        public List<int> IdsEmpresas { get; set; }
        public List<int> IdsAnosAgricolas { get; set; }
        public List<int> IdsCulturas { get; set; }
        public BasicPeriodoDTO Periodo { get; set; }

        /// <summary>
        /// Each id list becomes a new list via ToList, with null staying null, so later edits to
        /// one instance's lists do not reach the other. The switch flags are copied even when the
        /// matching list is null. origem.Periodo is cloned unconditionally, so it must be non-null.
        /// </summary>
        public static void Copia(FiltroDeAtivacoesDeCustosDTO origem, FiltroDeAtivacoesDeCustosDTO destino)
        {
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarAnosAgricolas = origem.IsFiltrarAnosAgricolas;
            destino.IsFiltrarCulturas = origem.IsFiltrarCulturas;
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;

            destino.IdsEmpresas = origem.IdsEmpresas?.ToList();
            destino.IdsAnosAgricolas = origem.IdsAnosAgricolas?.ToList();
            destino.IdsCulturas = origem.IdsCulturas?.ToList();
            destino.Periodo = origem.Periodo.Clone();
        }
        public FiltroDeAtivacoesDeCustosDTO Clona()
        {
            var resultado = new FiltroDeAtivacoesDeCustosDTO();
            Copia(this, resultado);
            return resultado;
        }
    }
}
