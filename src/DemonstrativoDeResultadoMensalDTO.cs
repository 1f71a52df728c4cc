/*
 * Describes a monthly result statement as month labels, a header of filter texts and descriptions,
 * and a flat list of account rows. Each row points to its parent account through IdContaMae. Each
 * row also carries two separate value sets, one on the accrual basis and one on the cash basis.
 * Each set holds twelve numbered values and a total.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DemonstrativoDeResultadoMensalDTO
    {
        public class CabecalhoDTO
        {
            public string Empresas { get; set; }

            public string Unidades { get; set; }

            public string IncluirLancamentosSemUnidadeDefinida { get; set; }

            public Dictionary<string, string> Descricoes { get; set; }
        }

        public class ValoresDTO
        {
            public decimal Valor01 { get; set; }
            public decimal Valor02 { get; set; }
            public decimal Valor03 { get; set; }
            public decimal Valor04 { get; set; }
            public decimal Valor05 { get; set; }
            public decimal Valor06 { get; set; }
            public decimal Valor07 { get; set; }
            public decimal Valor08 { get; set; }
            public decimal Valor09 { get; set; }
            public decimal Valor10 { get; set; }
            public decimal Valor11 { get; set; }
            public decimal Valor12 { get; set; }
            public decimal ValorTotal { get; set; }
        }
        public class DetalheDTO
        {
            public int IdConta { get; set; }
            public int IdContaMae { get; set; }
            public int Grau { get; set; }
            public string Natureza { get; set; }
            public string NomeContaDoDRE { get; set; }

            //Interface
            public string NomeConta { get; set; }
            /// <summary>
            /// The two value sets are separate objects, and each stays null unless the code that
            /// fills the row assigns it.
            /// </summary>
            public ValoresDTO ValoresRegimeDeCompetencia { get; set; }
            public ValoresDTO ValoresRegimeDeCaixa { get; set; }
        }

        /// <summary>
        /// These are the same label texts as the income tax statement's constants but are declared
        /// separately, so keeping them equal means changing both.
        /// </summary>
        public const string OrdemDeClassificacao = "Classificação das contas no plano de contas";
        public const string OrdemDeValor = "Valor total";

        public List<string> Meses { get; set; }

        //CABEÇALHO
        public CabecalhoDTO Cabecalho { get; set; }

        //DETALHES DO DEMONSTRATIVO DE RESULTADO
        public List<DetalheDTO> Detalhes { get; set; }
    }
}
