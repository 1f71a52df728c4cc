/*
 * Holds the year, detail level, sort order, scope and company ids for a yearly IRPF result report.
 * The date range is derived from Ano on every read rather than stored. Copy and Clone duplicate
 * only the stored fields.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDoDemonstrativoDeResultadoIRPFDTO
    {
        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";

        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        public int Ano { get; set; }

        public string Grau { get; set; }

        public string Ordem { get; set; }

        public List<int> IdsEmpresas { get; set; }

        /// <summary>
        /// Both bounds are computed from Ano on each read, spanning the first and last day of that
        /// year at midnight. If Ano is left at its default 0, either getter throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DateTime DataInicial => new DateTime(Ano, 1, 1);

        public DateTime DataFinal => new DateTime(Ano, 12, 31);

        public string Abrangencia { get; set; }

        /// <summary>
        /// Both checks use exact string comparisons, so any other Abrangencia value, including
        /// null, makes IsIndividual and IsGrupo both false.
        /// </summary>
        public bool IsIndividual => Abrangencia == "Individual";

        public bool IsGrupo => Abrangencia == "Grupo (condomínio ou parceria)";

        /// <summary>
        /// DataInicial and DataFinal need no copying because they follow Ano. A null
        /// origem.IdsEmpresas throws ArgumentNullException from the list constructor.
        /// </summary>
        public static void Copy(FiltroDoDemonstrativoDeResultadoIRPFDTO origem, FiltroDoDemonstrativoDeResultadoIRPFDTO destino)
        {
            destino.Abrangencia = origem.Abrangencia;
            destino.Grau = origem.Grau;
            destino.Ano = origem.Ano;
            destino.Ordem = origem.Ordem;
            destino.IdsEmpresas = new List<int>(origem.IdsEmpresas);
        }

        public FiltroDoDemonstrativoDeResultadoIRPFDTO Clone()
        {
            var retorno = new FiltroDoDemonstrativoDeResultadoIRPFDTO();
            Copy(this, retorno);
            return retorno;
        }
    }
}
