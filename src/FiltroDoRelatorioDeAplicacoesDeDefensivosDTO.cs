/*
 * Holds report filter values (company ids, agricultural year, season, company names and an
 * include-any flag) and lets callers duplicate them. Clona builds an empty instance and fills it
 * through Copia, so both paths share one copy rule.
 */
using Infra.Perform;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    [AutoRegisterForWcfDataContractApi]
    [AutoImplementsINotifyPropertyChanged]
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class FiltroDoRelatorioDeAplicacoesDeDefensivosDTO
    {
        public IEnumerable<int> IdsEmpresas { get; set; }
        public int IdAnoAgricola { get; set; }
        public string Safra { get; set; }
        public string NomesDasEmpresas { get; set; }
        public bool IsIncluirQualquerEmpresa { get; set; }

        #region Cópia
        /// <summary>
        /// Overwrites all five properties of destino from origem; both arguments must be non-null.
        /// </summary>
        public static void Copia(
            FiltroDoRelatorioDeAplicacoesDeDefensivosDTO origem,
            FiltroDoRelatorioDeAplicacoesDeDefensivosDTO destino)
        {
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            // ToList builds a new list, so the target no longer shares the source's collection; a
            // null IdsEmpresas on the source makes this call throw.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.Safra = origem.Safra;
        }

        public FiltroDoRelatorioDeAplicacoesDeDefensivosDTO Clona()
        {
            var clone = new FiltroDoRelatorioDeAplicacoesDeDefensivosDTO();
            Copia(this, clone);
            return clone;
        }
        #endregion Cópia
    }
}
