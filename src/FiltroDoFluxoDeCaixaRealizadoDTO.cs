/*
 * Holds the interval, date range, detail level, sort order, company ids and account ids for a
 * realized cash flow report, marked for DataContract serialization. Every serialized member
 * carries a short explicit name, so the wire form depends on those names rather than on the
 * property names. Copy and Clone duplicate all fields with separate lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract name and empty namespace fix the serialized root element. Changing them, or any
    /// DataMember Name, stops data written under the old names from being read back into these
    /// members.
    /// </summary>
    [DataContract(Name = "DC047", Namespace = "")]
    public class FiltroDoFluxoDeCaixaRealizadoDTO
    {
        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";

        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        [DataMember(Name = "A")]
        public string Intervalo { get; set; }

        DateTime dataInicial;
        /// <summary>
        /// SpecifyKind only relabels the value as UTC without shifting its clock time, so a local
        /// time keeps its hours and is then treated as UTC.
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime DataInicial { get => dataInicial; set => dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc); }

        DateTime dataFinal;
        [DataMember(Name = "C")]
        public DateTime DataFinal { get => dataFinal; set => dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc); }

        [DataMember(Name = "D")]
        public string Grau { get; set; }

        [DataMember(Name = "E")]
        public string Ordem { get; set; }

        [DataMember(Name = "F")]
        public List<int> IdsEmpresas { get; set; }

        [DataMember(Name = "G")]
        public List<int> IdsContasCorrentes { get; set; }

        /// <summary>
        /// Both list properties of origem must be non-null, or the list constructor throws
        /// ArgumentNullException after the scalar fields are already copied. The dates go through
        /// the setters, which mark them UTC again without changing them.
        /// </summary>
        public static void Copy(FiltroDoFluxoDeCaixaRealizadoDTO origem, FiltroDoFluxoDeCaixaRealizadoDTO destino)
        {
            destino.Grau = origem.Grau;
            destino.Intervalo = origem.Intervalo;
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.Ordem = origem.Ordem;
            destino.IdsEmpresas = new List<int>(origem.IdsEmpresas);
            destino.IdsContasCorrentes = new List<int>(origem.IdsContasCorrentes);
        }

        /// <summary>
        /// Returns a duplicate that can be changed independently of this filter.
        /// </summary>
        public FiltroDoFluxoDeCaixaRealizadoDTO Clone()
        {
            var retorno = new FiltroDoFluxoDeCaixaRealizadoDTO();
            Copy(this, retorno);
            return retorno;
        }
    }
}
