/*
 * Holds a ledger report: a header, a list of accounts each carrying its ordered entries, and
 * id-keyed dictionaries of CentroDeCustoDTO and UnidadeDeNegocioDTO records. Entries carry only
 * nullable ids for those records, and Denormaliza swaps each id for the matching object. The
 * nested types mark serialized members with one-letter DataContract names. The resolved object
 * references and Natureza are marked IgnoreDataMember. Date setters store dates as returned by the
 * ToUtc extension.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class LivroRazaoDTO
    {
        public bool IsIncluirTermosDeAberturaEEncerramento { get; set; }
        
        public string TermoDeAbertura { get; set; }

        public string TermoDeEncerramento { get; set; }

        public CabecalhoDTO Cabecalho { get; set; }

        public List<RazaoDTO> Razoes { get; set; }

        public Dictionary<int, CentroDeCustoDTO> CentrosDeCustos { get; set; }

        public Dictionary<int, UnidadeDeNegocioDTO> UnidadesDeNegocio { get; set; }

        /// <summary>
        /// Visits every PartidaDTO of every RazaoDTO and fills both references from the
        /// dictionaries. Razoes and each Partidas list must be non-null. A dictionary is read only
        /// when a matching id is present.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var r in this.Razoes)
                foreach (var p in r.Partidas)
                {
                    // A null id sets the reference to null. Otherwise the dictionary indexer is
                    // used, so IdCentroDeCusto 5 yields CentrosDeCustos[5], and an id missing from
                    // the dictionary throws KeyNotFoundException.
                    p.CentroDeCusto = !p.IdCentroDeCusto.HasValue ? null : this.CentrosDeCustos[p.IdCentroDeCusto.Value];

                    p.UnidadeDeNegocio = !p.IdUnidadeDeNegocio.HasValue ? null : this.UnidadesDeNegocio[p.IdUnidadeDeNegocio.Value];
                }
        }

        public class CabecalhoDTO
        {
            private DateTime dataInicial;
            private DateTime dataFinal;

            public string NomeDaEmpresa { get; set; }

            public string NomeDaConta { get; set; }

            /// <summary>
            /// The getter returns the ToUtc-converted value, not necessarily the DateTime that was
            /// assigned.
            /// </summary>
            public DateTime DataInicial
            {
                get
                {
                    return dataInicial;
                }
                set
                {
                    dataInicial = value.ToUtc();
                }
            }

            public DateTime DataFinal
            {
                get
                {
                    return dataFinal;
                }
                set
                {
                    dataFinal = value.ToUtc();
                }
            }
        }

        /// <summary>
        /// Wire names come from Name, so renaming "A".."D" or "DC202" changes the serialized
        /// format. With EmitDefaultValue false, an Id or CodigoReduzido of 0 and a null string are
        /// omitted and read back as their defaults.
        /// </summary>
        [DataContract(Name = "DC202", Namespace = "")]
        public class ContaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int CodigoReduzido { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Classificacao { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Nome { get; set; }
            /// <summary>
            /// Excluded from the data contract, so it is lost on a serialization round trip.
            /// </summary>
            [IgnoreDataMember]
            public string Natureza { get; set; }
        }

        public class RazaoDTO
        {
            public ContaDTO Conta { get; set; }

            public List<PartidaDTO> Partidas { get; set; }

            /// <summary>
            /// Treats the first entry as the opening balance, so Partidas must be ordered with it
            /// first. First() throws InvalidOperationException on an empty list.
            /// </summary>
            public PartidaDTO SaldoInicial { get { return this.Partidas.First(); } }
        }

        [DataContract(Name = "DC202A", Namespace = "")]
        public class PartidaDTO
        {
            private DateTime? data;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdConta { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime? Data
            {
                get
                {
                    return data;
                }
                set
                {
                    // The stored value is whatever the ToUtc extension returns for the nullable
                    // input.
                    data = value.ToUtc();
                }
            }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdLancamento { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdLancamentoBaixa { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdPartida { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdCentroDeCusto { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Historico { get; set; }
            /// <summary>
            /// Debit, credit and balance are separate nullable values, and a null one is left out
            /// of the serialized data.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorDebito { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? ValorCredito { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal? ValorSaldo { get; set; }
            /// <summary>
            /// Not serialized. It stays null until Denormaliza resolves it from IdCentroDeCusto.
            /// </summary>
            [IgnoreDataMember]
            public CentroDeCustoDTO CentroDeCusto { get; set; }
            [IgnoreDataMember]
            public UnidadeDeNegocioDTO UnidadeDeNegocio { get; set; }
        }

        [DataContract(Name = "DC202B", Namespace = "")]
        public class CentroDeCustoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
            /// <summary>
            /// Denormaliza does not resolve this id. Only PartidaDTO ids are turned into
            /// references.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }
        }

        [DataContract(Name = "DC202C", Namespace = "")]
        public class UnidadeDeNegocioDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
