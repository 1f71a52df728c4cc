/*
 * Holds query filter settings and copies them, either onto an existing instance with Copia or into
 * a new one with Clona, which delegates to Copia.
 */
using System.Collections.Generic;
using System.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDeMDFesDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }
        public IEnumerable<int> IdsEmpresas { get; set; }
        public IEnumerable<int> IdsInscricoes { get; set; }
        public string NomesDasEmpresas { get; set; }
        public string Series { get; set; }
        public bool IsIncluirQualquerEmpresa { get; set; }
        public bool IsIncluirQualquerInscricao { get; set; }

        /// <summary>
        /// Assigns each property of destino through its setter, so destino raises change
        /// notifications; both id sequences become new lists, so later changes to origem's lists do
        /// not show in destino.
        /// </summary>
        public static void Copia(FiltroDeMDFesDTO origem, FiltroDeMDFesDTO destino)
        {
            destino.Periodo = origem.Periodo.Clone();
            // ToList throws ArgumentNullException on a null source, so both id sequences must be
            // set before copying; a lazy sequence is evaluated once here.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsInscricoes = origem.IdsInscricoes.ToList();
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.IsIncluirQualquerInscricao = origem.IsIncluirQualquerInscricao;
            // Strings are immutable, so sharing the reference is enough.
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.Series = origem.Series;
        }

        /// <summary>
        /// Builds an empty instance and fills it through Copia, so the same preconditions on this
        /// instance apply.
        /// </summary>
        public FiltroDeMDFesDTO Clona()
        {
            var copia = new FiltroDeMDFesDTO();
            Copia(this, copia);
            return copia;
        }
    }
}
