/*
 * Holds the options for a receivables-by-department query: a flag for each filter, the id lists
 * those filters use, and a reference date stored with Utc kind. Copia and Clona produce a copy
 * that does not share any id list with the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeContasAReceberPorDepartamentoDTO
    {
        public bool IsFiltrarEmpresas { get; set; }
        public bool IsFiltrarClientesDORNEVO { get; set; }
        public bool IsFiltrarSacados { get; set; }
        public bool IsConsiderarTitulos { get; set; }
        public bool IsFiltrarDataDeReferencia { get; set; }
        public List<int> IdsEmpresas { get; set; }
        public List<int> IdsClientesDORNEVO { get; set; }
        public List<int> IdsSacados { get; set; }

        DateTime dataDeReferencia;

        public DateTime DataDeReferencia
        {
            get { return dataDeReferencia; }
            // SpecifyKind relabels the value without shifting the clock, so 10:00 Local is stored
            // as 10:00 Utc.
            set { dataDeReferencia = System.DateTime.SpecifyKind(value, System.DateTimeKind.Utc); }
        }

        /// <summary>
        /// The id lists are copied with ToList, so changes to the destination's lists leave the
        /// origin's untouched; a null list in the origin makes ToList throw ArgumentNullException.
        /// </summary>
        public static void Copia(FiltroDeContasAReceberPorDepartamentoDTO origem, FiltroDeContasAReceberPorDepartamentoDTO destino)
        {
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarClientesDORNEVO = origem.IsFiltrarClientesDORNEVO;
            destino.IsFiltrarSacados = origem.IsFiltrarSacados;
            destino.IsConsiderarTitulos = origem.IsConsiderarTitulos;
            destino.IsFiltrarDataDeReferencia = origem.IsFiltrarDataDeReferencia;
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsClientesDORNEVO = origem.IdsClientesDORNEVO.ToList();
            destino.IdsSacados = origem.IdsSacados.ToList();
            destino.DataDeReferencia = origem.DataDeReferencia;
        }

        public FiltroDeContasAReceberPorDepartamentoDTO Clona()
        {
            var resultado = new FiltroDeContasAReceberPorDepartamentoDTO();
            Copia(this, resultado);
            return resultado;
        }
    }
}
