/*
 * Holds a cost-center expense comparison filter: an agricultural-year id, a switch to filter by
 * cost centers and the chosen ids. Clona builds a new instance through Copia, and this class has
 * no notification attribute.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoComparativoDeDespesasPorCentroDeCustosDTO
    {
        public bool IsFiltrarCentrosDeCustos
        {
            get;
            set;
        }

        public int IdAnoAgricola
        {
            get;
            set;
        }

        public List<int> IdsCentrosDeCustos
        {
            get;
            set;
        }

        public static void Copia(FiltroDoComparativoDeDespesasPorCentroDeCustosDTO origem, FiltroDoComparativoDeDespesasPorCentroDeCustosDTO destino)
        {
            destino.IsFiltrarCentrosDeCustos = origem.IsFiltrarCentrosDeCustos;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            // A null id list stays null; otherwise the copy gets its own List, so adding or
            // removing ids on one filter leaves the other unchanged.
            destino.IdsCentrosDeCustos = origem.IdsCentrosDeCustos?.ToList();
        }

        public FiltroDoComparativoDeDespesasPorCentroDeCustosDTO Clona()
        {
            var clone = new FiltroDoComparativoDeDespesasPorCentroDeCustosDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
