/*
 * Moves classified financial movements as rows that carry only ids, plus dictionaries of current
 * accounts, ledger accounts, cost centers and business units keyed by those ids. The object-valued
 * properties on ItemDTO are ignored data members, meant to be set by matching each row's ids
 * against the dictionaries. Nothing shown here does that matching, so the caller must fill them.
 * Cost center and business unit ids are nullable, so a row may reference neither.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    // a ideia aqui é otimizar o tráfego, para que temos um dicionário de contas correntes/contas contábeis/etc...
    // numa ponta
    // e, na outra ponta, uma lista somente com a identificação da conta correinte/conta contábil/etc
    // e aí faz um JOIN em memória na ponta cliente
    // ao invés de mandar a cada movimentação os dados repetidos da conta corrente/conta contábil/etc

    public class MovimentacaoFinanceiraClassificadaDTO
    {
        public List<ItemDTO> Itens { get; set; }
        /// <summary>
        /// Keyed by Id and matched against ItemDTO.IdContaCorrente. The same key scheme holds for
        /// the other three dictionaries.
        /// </summary>
        public Dictionary<int, ContaCorrenteDTO> ContasCorrentes { get; set; }
        public Dictionary<int, ContaContabilDTO> ContasContabeis { get; set; }
        public Dictionary<int, CentroDeCustoDTO> CentrosDeCustos { get; set; }
        public Dictionary<int, UnidadeDeNegocioDTO> UnidadesDeNegocios { get; set; }

        public class ItemDTO
        {
            private DateTime dataDeReferencia;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdMovimentacao { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdContaCorrente { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdContaContabil { get; set; }
            /// <summary>
            /// A row may have no cost center, so a lookup must check HasValue before indexing
            /// CentrosDeCustos.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdCentroDeCusto { get; set; }
            /// <summary>
            /// Nullable like IdCentroDeCusto, so check HasValue before indexing UnidadesDeNegocios.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public DateTime DataDeReferencia
            {
                get => dataDeReferencia;
                // The setter stores the result of ToUtc, not the raw value, so reading it back can
                // differ from what was assigned.
                set => dataDeReferencia = value.ToUtc();
            }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NomeDoFavorecido { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Historico { get; set; }
            /// <summary>
            /// Entry and exit amounts are separate nullable values. With EmitDefaultValue=false, a
            /// null amount is left out of the payload.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorEntrada { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? ValorSaida { get; set; }

            /// <summary>
            /// Not serialized. It stays null until set from ContasCorrentes using IdContaCorrente.
            /// </summary>
            [IgnoreDataMember]
            public ContaCorrenteDTO ContaCorrente { get; set; }
            [IgnoreDataMember]
            public ContaContabilDTO ContaContabil { get; set; }
            [IgnoreDataMember]
            public CentroDeCustoDTO CentroDeCusto { get; set; }
            [IgnoreDataMember]
            public UnidadeDeNegocioDTO UnidadeDeNegocio { get; set; }
        }

        public class ContaCorrenteDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Tipo { get; set; }
        }

        public class ContaContabilDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Classificacao { get; set; }
            /// <summary>
            /// With EmitDefaultValue=false, a zero code is omitted and reads back as zero anyway.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int CodigoReduzido { get; set; }
        }


        public class CentroDeCustoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }


        public class UnidadeDeNegocioDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
