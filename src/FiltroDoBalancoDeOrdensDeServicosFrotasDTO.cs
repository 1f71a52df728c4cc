/*
 * Holds filter choices: switches for each criterion, client and supplier id lists, an entry period
 * and four inclusion flags. Copia copies all of these into an existing instance, and Clona returns
 * a new one filled the same way.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoBalancoDeOrdensDeServicosFrotasDTO
    {
        public bool IsFiltrarClientes { get; set; }
        public bool IsFiltrarFornecedores { get; set; }
        public bool IsFiltrarDataDeEntrada { get; set; }
        public bool IsFiltrarSituacaoDePagamento { get; set; }
        public bool IsFiltrarSituacaoDeRecebimento { get; set; }

        public List<int> IdsClientes { get; set; }
        public List<int> IdsFornecedores { get; set; }

        public BasicPeriodoDTO PeriodoDeEntrada { get; set; }

        /// <summary>
        /// These four flags are plain values; nothing here ties them to
        /// IsFiltrarSituacaoDePagamento or IsFiltrarSituacaoDeRecebimento.
        /// </summary>
        public bool IsIncluirOrdensComSaldoAPagar { get; set; }
        public bool IsIncluirOrdensSemSaldoAPagar { get; set; }
        public bool IsIncluirOrdensComSaldoAReceber { get; set; }
        public bool IsIncluirOrdensSemSaldoAReceber { get; set; }

        /// <summary>
        /// Scalars are assigned, the lists are copied into new List instances and the period is
        /// cloned, so the copy shares no mutable object with the source.
        /// </summary>
        public static void Copia(
            FiltroDoBalancoDeOrdensDeServicosFrotasDTO origem,
            FiltroDoBalancoDeOrdensDeServicosFrotasDTO destino)
        {
            destino.IsFiltrarClientes = origem.IsFiltrarClientes;
            destino.IsFiltrarFornecedores = origem.IsFiltrarFornecedores;
            destino.IsFiltrarDataDeEntrada = origem.IsFiltrarDataDeEntrada;
            destino.IsFiltrarSituacaoDePagamento = origem.IsFiltrarSituacaoDePagamento;
            destino.IsFiltrarSituacaoDeRecebimento = origem.IsFiltrarSituacaoDeRecebimento;

            // ToList builds a new list with the same ids, while the null-conditional keeps a null
            // source list as null instead of throwing.
            destino.IdsClientes = origem.IdsClientes?.ToList();
            destino.IdsFornecedores = origem.IdsFornecedores?.ToList();

            // The null-conditional lets a filter without an entry period be copied; the result
            // then has a null PeriodoDeEntrada.
            destino.PeriodoDeEntrada = origem.PeriodoDeEntrada?.Clone();

            destino.IsIncluirOrdensComSaldoAPagar = origem.IsIncluirOrdensComSaldoAPagar;
            destino.IsIncluirOrdensSemSaldoAPagar = origem.IsIncluirOrdensSemSaldoAPagar;
            destino.IsIncluirOrdensComSaldoAReceber = origem.IsIncluirOrdensComSaldoAReceber;
            destino.IsIncluirOrdensSemSaldoAReceber = origem.IsIncluirOrdensSemSaldoAReceber;
        }

        /// <summary>
        /// Builds an empty instance and fills it through Copia, so a field added to the class is
        /// cloned only once Copia copies it.
        /// </summary>
        public FiltroDoBalancoDeOrdensDeServicosFrotasDTO Clona()
        {
            var clone = new FiltroDoBalancoDeOrdensDeServicosFrotasDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
