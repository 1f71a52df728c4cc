/*
 * Holds one row of a harvest progress report: planted and harvested area, estimated and actual
 * yield and production, and an average date. Rows form a tree through Nivel and the nested
 * Evolucoes dictionary. Read-only properties derive sack figures and an indented label from the
 * stored values.
 */
using System.Collections.Generic;
using Infra.TypeExtension;
using System;
namespace DataTransfer.DTO
{
    public class EvolucaoDeColheitaDTO
    {
        public string Chave { get; set; }
        public int Nivel { get; set; }
        public string Descricao { get; set; }

        public decimal AreaPlantada { get; set; }
        public decimal PercentagemColhida { get; set; }
        public decimal AreaColhida { get; set; }

        public decimal ProdutividadeEstimada { get; set; }
        public decimal ProdutividadeEfetiva { get; set; }

        public decimal ProducaoEstimada { get; set; }
        public decimal ProducaoEfetiva { get; set; }

        public bool IsCollapsed { get; set; }

        public DateTime? DataMedia { get; set; }

        /// <summary>
        /// Divides by 60 and rounds to two places with Decimal.Round's default midpoint-to-even
        /// rule. For example, 3000 gives 50.00, and 61 gives 1.02.
        /// </summary>
        public decimal ProdutividadeEstimadaEmSacas { get { return Decimal.Round(ProdutividadeEstimada/60, 2); } }
        public decimal ProdutividadeEfetivaEmSacas { get { return Decimal.Round(ProdutividadeEfetiva / 60, 2); } }

        public decimal ProducaoEstimadaEmSacas { get { return Decimal.Round(ProducaoEstimada /60, 2); } }
        public decimal ProducaoEfetivaEmSacas { get { return Decimal.Round(ProducaoEfetiva / 60, 2); } }
        /// <summary>
        /// Indents by eight spaces for each level below 1. Nivel 1 gets no padding and Nivel 3 gets
        /// 16 spaces.
        /// </summary>
        public string DescricaoEdentada => ((Nivel-1) * 8).Repeat(" ") + Descricao;

 
        /// <summary>
        /// Child rows keyed by string. This is what nests the report below this row.
        /// </summary>
        public Dictionary<string,EvolucaoDeColheitaDTO> Evolucoes { get; set; }









    }
}
