/*
 * Carries a filter of a period, packing-house ids and names, and an include-any flag; Clona builds
 * a new instance and fills it through Copia.
 */
using System.Collections.Generic;
using System.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDaProducaoPorEmbaladeiraDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }

        public IEnumerable<int> IdsPackingHouses { get; set; }

        public string NomesDasPackingHouses { get; set; }

        public bool IsIncluirQualquerPackingHouse { get; set; }

        public static void Copia(FiltroDaProducaoPorEmbaladeiraDTO origem, FiltroDaProducaoPorEmbaladeiraDTO destino)
        {
            // A null source Periodo throws here; the period goes through its own Clone instead of
            // being shared with the source.
            destino.Periodo = origem.Periodo.Clone();
            // ToList puts the ids into a new list, so the copy does not share the source
            // collection; a null source sequence throws here.
            destino.IdsPackingHouses = origem.IdsPackingHouses.ToList();
            destino.NomesDasPackingHouses = origem.NomesDasPackingHouses;
            destino.IsIncluirQualquerPackingHouse = origem.IsIncluirQualquerPackingHouse;
            destino.IsIncluirQualquerPackingHouse = origem.IsIncluirQualquerPackingHouse;
        }

        public FiltroDaProducaoPorEmbaladeiraDTO Clona()
        {
            var clone = new FiltroDaProducaoPorEmbaladeiraDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
