/*
 * Holds maintenance-rule filter choices as three on/off flags and three id lists, with change
 * notification added to the properties by Fody's PropertyChanged attribute. Copia overwrites a
 * target from a source, and Clona uses it to produce a separate copy.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class FiltroDasRegrasDeManutencaoDTO
    {
        public bool IsFiltrarCategorias { get; set; }
        public bool IsFiltrarTiposDeManutencao { get; set; }
        public bool IsFiltrarUnidadesDeNegocio { get; set; }
        public List<int> IdsCategorias { get; set; }
        public List<int> IdsTiposDeManutencao { get; set; }
        public List<int> IdsUnidadesDeNegocio { get; set; }

        public static void Copia(FiltroDasRegrasDeManutencaoDTO origem, FiltroDasRegrasDeManutencaoDTO destino)
        {
            destino.IsFiltrarCategorias = origem.IsFiltrarCategorias;
            destino.IsFiltrarTiposDeManutencao = origem.IsFiltrarTiposDeManutencao;
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            // ToList builds new lists, so later edits to either object's lists don't reach the
            // other. A null source list makes ToList throw ArgumentNullException.
            destino.IdsCategorias = origem.IdsCategorias.ToList();
            destino.IdsTiposDeManutencao = origem.IdsTiposDeManutencao.ToList();
            destino.IdsUnidadesDeNegocio = origem.IdsUnidadesDeNegocio.ToList();
        }
        /// <summary>
        /// Copies into a fresh instance, so the clone has the same flags and its own list
        /// instances.
        /// </summary>
        public FiltroDasRegrasDeManutencaoDTO Clona()
        {
            var clone = new FiltroDasRegrasDeManutencaoDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
