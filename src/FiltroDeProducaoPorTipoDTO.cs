/*
 * Carries a production filter: a crop id, lists of agricultural-year and farm ids, and flags that
 * say whether each list applies. Clona builds a fresh instance and fills it through Copia, so
 * copying follows one rule.
 */
namespace DataTransfer.DTO {
    using System.Collections.Generic;
    using System.Linq;

    public class FiltroDeProducaoPorTipoDTO {
        public bool IsFiltrarAnosAgricolas { get; set; }

        public bool IsFiltrarFazendas { get; set; }

        public int IdCultura { get; set; }

        public List<int> IdsAnosAgricolas { get; set; }

        public List<int> IdsFazendas { get; set; }

        /// <summary>
        /// Overwrites every property of destino from origem. The id lists are duplicated with
        /// ToList, so later edits to one list leave the other alone, and a null list stays null. A
        /// null origem or destino throws NullReferenceException.
        /// </summary>
        public static void Copia(FiltroDeProducaoPorTipoDTO origem, FiltroDeProducaoPorTipoDTO destino)
        {
            destino.IsFiltrarAnosAgricolas = origem.IsFiltrarAnosAgricolas;
            destino.IsFiltrarFazendas = origem.IsFiltrarFazendas;
            destino.IdCultura = origem.IdCultura;
            destino.IdsAnosAgricolas = origem.IdsAnosAgricolas?.ToList();
            destino.IdsFazendas = origem.IdsFazendas?.ToList();
        }

        public FiltroDeProducaoPorTipoDTO Clona()
        {
            FiltroDeProducaoPorTipoDTO destino = new FiltroDeProducaoPorTipoDTO();
            FiltroDeProducaoPorTipoDTO.Copia(this, destino);
            return destino;
        }
    }
}
