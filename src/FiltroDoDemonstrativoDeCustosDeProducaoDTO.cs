/*
 * Holds the settings of a report filter and can duplicate itself: Clona creates an empty instance
 * and Copia fills it member by member, giving the id list its own copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class FiltroDoDemonstrativoDeCustosDeProducaoDTO
    {
        public int IdItemDeEstoque { get; set; }
        public string Ordem { get; set; }
        public int IdMoeda { get; set; }
        public bool IsIncluirContasSemMovimentacao { get; set; }
        public List<int> IdsCentrosDeCustosSelecionados { get; set; }
        /// <summary>
        /// Serializers that honor data-contract attributes skip Ordens, so a serialized filter
        /// carries only Ordem.
        /// </summary>
        [IgnoreDataMember]
        public string[] Ordens { get; set; }

        public static void Copia(FiltroDoDemonstrativoDeCustosDeProducaoDTO origem, FiltroDoDemonstrativoDeCustosDeProducaoDTO destino)
        {
            destino.IdMoeda = origem.IdMoeda;
            destino.IdItemDeEstoque = origem.IdItemDeEstoque;
            destino.IsIncluirContasSemMovimentacao = origem.IsIncluirContasSemMovimentacao;
            // ToList gives the copy its own list, so later changes to one filter's ids leave the
            // other unchanged; a null list makes ToList throw ArgumentNullException.
            destino.IdsCentrosDeCustosSelecionados = origem.IdsCentrosDeCustosSelecionados.ToList();
            destino.Ordem = origem.Ordem;
            // The array is assigned by reference, so both filters point to the same Ordens
            // instance.
            destino.Ordens = origem.Ordens;
        }

        public FiltroDoDemonstrativoDeCustosDeProducaoDTO Clona()
        {
            var novoFiltroDTO = new FiltroDoDemonstrativoDeCustosDeProducaoDTO();
            Copia(this, novoFiltroDTO);
            return novoFiltroDTO;
        }
    }
}
