/*
 * Holds switches for filtering by entry date, stock items and suppliers, together with their
 * criteria, and produces copies that share no lists with the source.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeClassificacoesDeProdutosAdquiridosDTO
    {
        public bool IsFiltrarDataDeEntrada { get; set; }
        public bool IsFiltrarItensDeEstoque { get; set; }
        public bool IsFiltrarFornecedores { get; set; }

        public BasicPeriodoDTO PeriodoDeEntrada { get; set; }
        public List<int> IdsItensDeEstoque { get; set; }
        public List<int> IdsFornecedores { get; set; }

        /// <summary>
        /// PeriodoDeEntrada is cloned through a null-conditional, so a source without a period is
        /// copied as null instead of throwing. The lists get new instances via ToList.
        /// </summary>
        public static void Copia(FiltroDeClassificacoesDeProdutosAdquiridosDTO origem, FiltroDeClassificacoesDeProdutosAdquiridosDTO destino)
        {
            destino.IsFiltrarDataDeEntrada = origem.IsFiltrarDataDeEntrada;
            destino.IsFiltrarItensDeEstoque = origem.IsFiltrarItensDeEstoque;
            destino.IsFiltrarFornecedores = origem.IsFiltrarFornecedores;

            destino.IdsItensDeEstoque = origem.IdsItensDeEstoque?.ToList();
            destino.IdsFornecedores = origem.IdsFornecedores?.ToList();
            destino.PeriodoDeEntrada = origem.PeriodoDeEntrada?.Clone();
        }
        /// <summary>
        /// Clona starts from a fresh instance, so every property of the result comes from Copia.
        /// </summary>
        public FiltroDeClassificacoesDeProdutosAdquiridosDTO Clona()
        {
            var resultado = new FiltroDeClassificacoesDeProdutosAdquiridosDTO();
            Copia(this, resultado);
            return resultado;
        }
    }
}
