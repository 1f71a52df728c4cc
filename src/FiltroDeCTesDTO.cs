/*
 * Holds a filter made of a period, company ids and names, series and an any-company flag. Copia
 * overwrites an existing instance from another one, and Clona builds a fresh instance through
 * Copia, so both follow one copy rule.
 */
using System.Collections.Generic;
using System.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDeCTesDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }
        public IEnumerable<int> IdsEmpresas { get; set; }
        public string NomesDasEmpresas { get; set; }
        public string Series { get; set; }
        public bool IsIncluirQualquerEmpresa { get; set; }

        public static void Copia(FiltroDeCTesDTO origem, FiltroDeCTesDTO destino)
        {
            // Periodo must not be null here, or this line throws before any field of destino is
            // set.
            destino.Periodo = origem.Periodo.Clone();
            // ToList builds a new list, so the copy does not follow later changes to the source
            // sequence.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.Series = origem.Series;
        }

        public FiltroDeCTesDTO Clona()
        {
            var filtro = new FiltroDeCTesDTO();
            Copia(this, filtro);
            return filtro;
        }
    }
}
