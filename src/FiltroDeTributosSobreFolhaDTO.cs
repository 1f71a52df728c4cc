/*
 * Holds a payroll-tax report filter by period, companies and tax types, with display names and
 * include-any flags; Clona creates an empty instance and lets Copia fill every property from the
 * source.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeTributosSobreFolhaDTO : INotifyPropertyChanged
    {
        public BasicPeriodoDTO Periodo { get; set; }

        public IEnumerable<int> IdsEmpresas { get; set; }

        public IEnumerable<string> TiposDeTributos { get; set; }

        public string NomesDasEmpresas { get; set; }

        public string NomesDosTiposDeTributos { get; set; }

        public bool IsIncluirQualquerEmpresa { get; set; }

        public bool IsIncluirQualquerTipoDeTributo { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public static void Copia(
            FiltroDeTributosSobreFolhaDTO origem,
            FiltroDeTributosSobreFolhaDTO destino)
        {
            // Periodo goes through its own Clone instead of plain assignment.
            destino.Periodo = origem.Periodo.Clone();
            // ToList snapshots the sequences into new lists, so the copy is unaffected by later
            // changes to a lazy or mutable source; both sequences must be non-null or ToList
            // throws ArgumentNullException.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.TiposDeTributos = origem.TiposDeTributos.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.IsIncluirQualquerTipoDeTributo = origem.IsIncluirQualquerTipoDeTributo;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.NomesDosTiposDeTributos = origem.NomesDosTiposDeTributos;
        }

        public FiltroDeTributosSobreFolhaDTO Clona()
        {
            var c = new FiltroDeTributosSobreFolhaDTO();
            Copia(this, c);
            return c;
        }
    }
}
