/*
 * Holds a filter for payables and receivables: a period, the chosen company and supplier ids with
 * their display names, and flags for including any company or supplier. Copia copies one filter
 * onto another. Clona builds a fresh instance through Copia, so editing a clone's id lists leaves
 * the source's lists as they were.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    public class FiltroDeContasAPagarEReceberDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public BasicPeriodoDTO Periodo { get; set; }
        public IEnumerable<int> IdsEmpresas { get; set; }
        public IEnumerable<int> IdsFornecedores { get; set; }
        public string NomesDasEmpresas { get; set; }
        public string NomesDosFornecedores { get; set; }
        public bool IsIncluirQualquerEmpresa { get; set; }
        public bool IsIncluirQualquerFornecedor { get; set; }

        /// <summary>
        /// Copies the period through its Clone method and turns each id sequence into a new List
        /// with ToList. Names and flags are assigned directly. The source's Periodo, IdsEmpresas
        /// and IdsFornecedores must be non-null, since each is dereferenced.
        /// </summary>
        public static void Copia(FiltroDeContasAPagarEReceberDTO origem, FiltroDeContasAPagarEReceberDTO destino)
        {
            destino.Periodo = origem.Periodo.Clone();
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsFornecedores = origem.IdsFornecedores.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.IsIncluirQualquerFornecedor = origem.IsIncluirQualquerFornecedor;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.NomesDosFornecedores = origem.NomesDosFornecedores;
        }

        /// <summary>
        /// Returns a new filter filled by Copia, leaving this instance unchanged.
        /// </summary>
        public FiltroDeContasAPagarEReceberDTO Clona()
        {
            var clone = new FiltroDeContasAPagarEReceberDTO();
            FiltroDeContasAPagarEReceberDTO.Copia(this, clone);
            return clone;
        }
    }
}
