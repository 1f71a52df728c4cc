/*
 * Holds a municipality filter flag and a list of ids, and can copy them into another instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeImoveisRuraisDTO
    {
        public bool IsFiltrarMunicipios { get; set; }

        public List<int> IdsMunicipios { get; set; }

        public static void Copia(FiltroDeImoveisRuraisDTO origem, FiltroDeImoveisRuraisDTO destino)
        {
            destino.IsFiltrarMunicipios = origem.IsFiltrarMunicipios;
            // ToList gives the destination its own list, so later changes to either list stay
            // separate. A null list stays null.
            destino.IdsMunicipios = origem.IdsMunicipios?.ToList();
        }

        public FiltroDeImoveisRuraisDTO Clona()
        {
            var clone = new FiltroDeImoveisRuraisDTO();

            Copia(this, clone);

            return clone;
        }
    }
}
