/*
 * Holds a cost-by-formula filter made of a period, the IdsProdutos and IdsGranjas lists and two
 * include-any flags. Clona creates a new instance and fills it through Copia, so every clone
 * follows the same copy rules.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Linq;
    using PropertyChanged;

    [AddINotifyPropertyChangedInterface]
    public class FiltroCustosPorFormulaDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }
        
        public List<int> IdsProdutos { get; set; }

        public List<int> IdsGranjas { get; set; }

        public bool IsIncluirQualquerProduto { get; set; }

        public bool IsIncluirQualquerGranja { get; set; }


        /// <summary>
        /// Copia needs origem.Periodo, IdsProdutos and IdsGranjas to be non-null, because it calls
        /// Clone and ToList on them. ToList builds new lists, so adding an id to destino's lists
        /// does not change origem's lists.
        /// </summary>
        public static void Copia( FiltroCustosPorFormulaDTO origem, FiltroCustosPorFormulaDTO destino)
        {
            destino.Periodo = origem.Periodo.Clone();
            destino.IdsProdutos = origem.IdsProdutos.ToList();
            destino.IdsGranjas = origem.IdsGranjas.ToList();
            destino.IsIncluirQualquerGranja = origem.IsIncluirQualquerGranja;
            destino.IsIncluirQualquerProduto = origem.IsIncluirQualquerProduto;
        }

        public FiltroCustosPorFormulaDTO Clona()
        {
            var result = new FiltroCustosPorFormulaDTO();
            Copia(this, result);
            return result;
        }

    }
}
