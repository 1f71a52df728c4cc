/*
 * Holds a balance-indicator filter by period, companies and suppliers; Clona fills a new instance
 * through Copia.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDosIndicadoresDeBalancoDTO : INotifyPropertyChanged
    {
        public BasicPeriodoDTO Periodo { get; set; }

        public IEnumerable<int> IdsEmpresas { get; set; }

        public IEnumerable<int> IdsFornecedores { get; set; }

        public string NomesDasEmpresas { get; set; }

        public bool IsIncluirQualquerEmpresa { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public static void Copia(
            FiltroDosIndicadoresDeBalancoDTO origem,
            FiltroDosIndicadoresDeBalancoDTO destino)
        {
            destino.Periodo = origem.Periodo.Clone();
            // ToList throws ArgumentNullException when IdsEmpresas or IdsFornecedores is null, so
            // both must be set before cloning.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            // Suppliers are copied into a new list like companies, but this filter has no supplier
            // names or include-any flag to carry over.
            destino.IdsFornecedores = origem.IdsFornecedores.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
        }

        public FiltroDosIndicadoresDeBalancoDTO Clona()
        {
            var c = new FiltroDosIndicadoresDeBalancoDTO();
            Copia(this, c);
            return c;
        }
    }
}
