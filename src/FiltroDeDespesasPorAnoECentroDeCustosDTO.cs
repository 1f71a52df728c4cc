/*
 * Filter for the year and cost-center expense report, with an on/off flag per dimension, the
 * chosen ids, and helpers that copy one filter into another.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeDespesasPorAnoECentroDeCustosDTO
    {
        public bool IsFiltrarAnosAgricolas { get; set; }
        public bool IsFiltrarCentrosDeCustos { get; set; }
        public List<int> IdsAnosAgricolas { get; set; }
        public List<int> IdsCentrosDeCustos { get; set; }

        public static void Copia(FiltroDeDespesasPorAnoECentroDeCustosDTO origem, FiltroDeDespesasPorAnoECentroDeCustosDTO destino)
        {
            destino.IsFiltrarAnosAgricolas = origem.IsFiltrarAnosAgricolas;
            destino.IsFiltrarCentrosDeCustos = origem.IsFiltrarCentrosDeCustos;
            // ToList gives the destination its own list, so later edits to one filter's ids don't
            // reach the other; a null list stays null.
            destino.IdsAnosAgricolas = origem.IdsAnosAgricolas?.ToList();
            destino.IdsCentrosDeCustos = origem.IdsCentrosDeCustos?.ToList();
        }

        public FiltroDeDespesasPorAnoECentroDeCustosDTO Clona()
        {
            var clone = new FiltroDeDespesasPorAnoECentroDeCustosDTO();
            // Routing through Copia keeps Clona in step whenever fields are added to the copy.
            FiltroDeDespesasPorAnoECentroDeCustosDTO.Copia(this, clone);
            return clone;
        }
    }
}
