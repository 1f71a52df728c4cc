/*
 * A report filter made of a period, company and operation id sets, their display names and two
 * "include any" flags. Copia copies one filter into another, and Clona builds a new filter through
 * Copia.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Linq;
    using PropertyChanged;

    [AddINotifyPropertyChangedInterface]
    public class FiltroDaProducaoPorColaboradorDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }

        public IEnumerable<int> IdsEmpresas { get; set; }

        public IEnumerable<int> IdsOperacoes { get; set; }

        public string NomesDasEmpresas { get; set; }

        public string NomesDasOperacoes { get; set; }

        public bool IsIncluirQualquerEmpresa { get; set; }

        public bool IsIncluirQualquerOperacao { get; set; }

        public static void Copia(FiltroDaProducaoPorColaboradorDTO origem, FiltroDaProducaoPorColaboradorDTO destino)
        {
            // Periodo must not be null here, or this throws NullReferenceException.
            destino.Periodo = origem.Periodo.Clone();
            // ToList builds a new list, so the copy shares no collection with the source. A null
            // source throws ArgumentNullException.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsOperacoes = origem.IdsOperacoes.ToList();

            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.IsIncluirQualquerOperacao = origem.IsIncluirQualquerOperacao;

            // Strings are immutable, so sharing the references is enough.
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
            destino.NomesDasOperacoes = origem.NomesDasOperacoes;
        }

        public FiltroDaProducaoPorColaboradorDTO Clona()
        {
            var clone = new FiltroDaProducaoPorColaboradorDTO();
            // Any property added to the class must also be copied in Copia, or clones silently
            // lose it.
            Copia(this, clone);
            return clone;
        }
    }
}
