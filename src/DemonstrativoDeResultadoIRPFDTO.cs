/*
 * Holds an income tax result statement made of month labels, a company text, a description map and
 * a flat list of account items. Each item points to its parent account through IdContaMae and
 * carries twelve numbered values plus a total.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DemonstrativoDeResultadoIRPFDTO
    {
        public class Item
        {
            //IDs
            public int IdConta { get; set; }
            public int IdContaMae { get; set; }

            //PROPRIEDADES INTERNAS
            public int Grau { get; set; }
            public string Natureza { get; set; }
            public string NomeContaDoDRE { get; set; }

            //INTERFACE
            public string NomeConta { get; set; }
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

        /// <summary>
        /// These two constants are labels for sort choices. Because they are const, their text is
        /// compiled into any other assembly that reads them, so changing the text requires
        /// rebuilding those callers.
        /// </summary>
        public const string OrdemDeClassificacao = "Classificação das contas no plano de contas";
        public const string OrdemDeValor = "Valor total";

        public List<string> Meses { get; set; }

        public string Empresas { get; set; }

        public Dictionary<string, string> Descricoes { get; set; }

        //DETALHES DO DEMONSTRATIVO DE RESULTADO
        public List<Item> Detalhes { get; set; }


    }
}
