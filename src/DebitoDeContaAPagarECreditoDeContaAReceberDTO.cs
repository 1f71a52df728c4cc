/*
 * Two ledger-entry DTOs, each also acting as an IEqualityComparer of its own type. Any instance
 * can therefore be passed as the comparer to Distinct, HashSet or Dictionary. Two entries count as
 * the same when their account id, launch id and posting id all match. Every other field is
 * ignored, including Valor and Historico.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DebitoDeContaAPagarDTO : IEqualityComparer<DebitoDeContaAPagarDTO>
    {
        public int IdContaAPagar { get; set; }
        public int IdLancamento { get; set; }
        public int IdPartida { get; set; }
        public int IdContaContabil { get; set; }
        public int? IdClienteFornecedor { get; set; }
        public int? IdUnidadeDeNegocio { get; set; }
        public int? IdCentroDeCusto { get; set; }
        public int? IdImovelRural { get; set; }
        public string NomeDoImovelRural { get; set; }
        public string NumeroDocumento { get; set; }
        public string HistoricoDoLancamento { get; set; }
        public string Historico { get; set; }
        public decimal Valor { get; set; }

        /// <summary>
        /// Both arguments are dereferenced directly, so neither may be null. The instance the
        /// method is called on plays no part.
        /// </summary>
        public bool Equals(DebitoDeContaAPagarDTO item1, DebitoDeContaAPagarDTO item2)
        {
            return (
                (item1.IdContaAPagar == item2.IdContaAPagar) &&
                (item1.IdLancamento == item2.IdLancamento) &&
                (item1.IdPartida == item2.IdPartida)
            );
        }

        /// <summary>
        /// XOR of the three ids keeps equal triples at equal hashes, as Equals requires. Permuted
        /// ids collide, though: (1, 2, 3) and (3, 2, 1) both hash to 0.
        /// </summary>
        public int GetHashCode(DebitoDeContaAPagarDTO item)
        {
            return (
                item.IdContaAPagar ^
                item.IdLancamento ^
                item.IdPartida
            );
        }
    }

    public class CreditoDeContaAReceberDTO : IEqualityComparer<CreditoDeContaAReceberDTO>
    {
        public int IdContaAReceber { get; set; }
        public int IdLancamento { get; set; }
        public int IdPartida { get; set; }
        public int IdContaContabil { get; set; }
        public int? IdClienteFornecedor { get; set; }
        public int? IdUnidadeDeNegocio { get; set; }
        public int? IdCentroDeCusto { get; set; }
        public int? IdImovelRural { get; set; }
        public string NumeroDocumento { get; set; }
        public string Historico { get; set; }
        public decimal Valor { get; set; }

        /// <summary>
        /// Same identity rule as the payable side: the receivable id, launch id and posting id must
        /// all match. A null argument throws.
        /// </summary>
        public bool Equals(CreditoDeContaAReceberDTO item1, CreditoDeContaAReceberDTO item2)
        {
            return (
                (item1.IdContaAReceber == item2.IdContaAReceber) &&
                (item1.IdLancamento == item2.IdLancamento) &&
                (item1.IdPartida == item2.IdPartida)
            );
        }

        /// <summary>
        /// Same XOR scheme, so permutations of the three ids share a hash and are then told apart
        /// by Equals.
        /// </summary>
        public int GetHashCode(CreditoDeContaAReceberDTO item)
        {
            return (
                item.IdContaAReceber ^
                item.IdLancamento ^
                item.IdPartida
            );
        }
    }
}
