/*
 * Holds five filter switches with their criteria: a period, three id lists and a list of type
 * names. It also has copy helpers that give the destination its own lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeClassificacoesDeProdutosDTO
    {
        public bool IsFiltrarData { get; set; }
        public bool IsFiltrarCulturas { get; set; }
        public bool IsFiltrarFazendas { get; set; }
        public bool IsFiltrarTabelas { get; set; }
        public bool IsFiltrarTipos { get; set; }

        public BasicPeriodoDTO Periodo { get; set; }
        public List<int> IdsCulturas { get; set; }
        public List<int> IdsFazendas { get; set; }
        public List<int> IdsTabelas { get; set; }
        public List<string> Tipos { get; set; }

        /// <summary>
        /// Copia overwrites every property of destino, setting a list to null whenever the source's
        /// list is null. Tipos is copied with ToList too; the new list holds the same string
        /// instances, which cannot be modified. A null Periodo is carried over as null rather than
        /// cloned.
        /// </summary>
        public static void Copia(FiltroDeClassificacoesDeProdutosDTO origem, FiltroDeClassificacoesDeProdutosDTO destino)
        {
            destino.IsFiltrarData = origem.IsFiltrarData;
            destino.IsFiltrarCulturas = origem.IsFiltrarCulturas;
            destino.IsFiltrarFazendas = origem.IsFiltrarFazendas;
            destino.IsFiltrarTabelas = origem.IsFiltrarTabelas;
            destino.IsFiltrarTipos = origem.IsFiltrarTipos;

            destino.IdsCulturas = origem.IdsCulturas?.ToList();
            destino.IdsFazendas = origem.IdsFazendas?.ToList();
            destino.IdsTabelas = origem.IdsTabelas?.ToList();
            destino.Tipos = origem.Tipos?.ToList();
            destino.Periodo = origem.Periodo?.Clone();
        }
        public FiltroDeClassificacoesDeProdutosDTO Clona()
        {
            var resultado = new FiltroDeClassificacoesDeProdutosDTO();
            Copia(this, resultado);
            return resultado;
        }
    }
}
