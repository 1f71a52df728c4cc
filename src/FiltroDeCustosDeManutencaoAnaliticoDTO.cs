/*
 * Describes a maintenance-cost report filter in which each IsFiltrar flag is paired with its list
 * of ids or with a period. Copia copies one instance into an existing one, and Clona builds a
 * fresh instance and fills it through Copia.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeCustosDeManutencaoAnaliticoDTO
    {
        public bool IsFiltrarAnosAgricolas { get; set; }
        public bool IsFiltrarUnidadesDeNegocio { get; set; }
        public bool IsFiltrarFazendas { get; set; }
        public bool IsFiltrarCategorias { get; set; }
        public bool IsFiltrarPeriodo { get; set; }

        public List<int> IdsAnosAgricolas { get; set; }

        public List<int> IdsUnidadesDeNegocio { get; set; }

        public List<int> IdsFazendas { get; set; }

        public List<int> IdsCategorias { get; set; }
        public BasicPeriodoDTO Periodo { get; set; }


        /// <summary>
        /// Gives each id list a new List through ToList, so changing a list on destino leaves
        /// origem unchanged; a null list stays null.
        /// </summary>
        public static void Copia(FiltroDeCustosDeManutencaoAnaliticoDTO origem, FiltroDeCustosDeManutencaoAnaliticoDTO destino)
        {
            destino.IsFiltrarAnosAgricolas = origem.IsFiltrarAnosAgricolas;
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            destino.IsFiltrarFazendas = origem.IsFiltrarFazendas;
            destino.IsFiltrarCategorias = origem.IsFiltrarCategorias;
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;
            destino.IdsAnosAgricolas = origem.IdsAnosAgricolas == null ? null : origem.IdsAnosAgricolas.ToList();
            destino.IdsUnidadesDeNegocio = origem.IdsUnidadesDeNegocio == null ? null : origem.IdsUnidadesDeNegocio.ToList();
            destino.IdsFazendas = origem.IdsFazendas == null ? null : origem.IdsFazendas.ToList();
            destino.IdsCategorias = origem.IdsCategorias == null ? null : origem.IdsCategorias.ToList();
            // The period goes through BasicPeriodoDTO's Clone instead of a reference assignment.
            // Unlike the lists, it has no null check here.
            destino.Periodo = origem.Periodo.Clone();
        }

        public FiltroDeCustosDeManutencaoAnaliticoDTO Clona()
        {
            FiltroDeCustosDeManutencaoAnaliticoDTO clone = new FiltroDeCustosDeManutencaoAnaliticoDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
