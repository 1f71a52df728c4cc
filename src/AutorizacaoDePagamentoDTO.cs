/*
 * Holds a payment authorization: a header with a checking account, a company and an authorized
 * flag, plus a list of payable items, each with its due date, amounts, payment details and an
 * optional beneficiary bank account. The date setters pass values through ToUtc before storing
 * them. The header totals and each item's balance are computed from the items' amounts rather than
 * stored. The serializable properties carry one-letter DataMember names with EmitDefaultValue off,
 * which keeps payloads short and omits default values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PropertyChanged;
using Infra.TypeExtension;

namespace DataTransfer.DTO {
    /// <summary>
    /// With the PropertyChanged weaver, the header's setters raise change notifications; the nested
    /// Item and ContaCorrente classes lack the attribute, so they get none.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AutorizacaoDePagamentoDTO {
        /// <summary>
        /// Each class uses its own one-letter names, so "A" here and "A" in Item or ContaCorrente
        /// refer to different members of different types.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public Int32 Id { get; set; }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public Byte[] TimeStamp { get; set; }

        /// <summary>
        /// Backing field, so the setter can convert the value before it is stored.
        /// </summary>
        DateTime dataDeReferencia;
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public DateTime DataDeReferencia {
            get { return dataDeReferencia; }
            // A read returns the ToUtc result, not the value that was assigned.
            set { dataDeReferencia = value.ToUtc(); }
        }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public Int32 IdContaCorrente { get; set; }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public Int32 IdEmpresa { get; set; }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public String DescricaoDaContaCorrente { get; set; }

        /// <summary>
        /// With EmitDefaultValue off, false is left out, and the receiver sees the default false
        /// anyway.
        /// </summary>
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public Boolean PagamentoAutorizado { get; set; }

        /// <summary>
        /// A null list is omitted when serialized, and the totals below treat it as 0.
        /// </summary>
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public List<Item> Itens { get; set; }

        /// <summary>
        /// A null or empty Itens gives 0. These totals have no
        /// DataMember, so they are never sent and are recomputed on every read.
        /// </summary>
        public Decimal ValorTotal { get => Itens?.Sum(i => i.ValorTotal) ?? 0; }
        /// <summary>
        /// Example: items with ValorTotal 100 and ValorPago 30, and ValorTotal 50 and ValorPago 0,
        /// give SaldoAPagar 70 + 50 = 120.
        /// </summary>
        public Decimal SaldoAPagar { get => Itens?.Sum(i => i.SaldoAPagar) ?? 0; }
        public Decimal ValorAutorizado { get => Itens?.Sum(i => i.ValorAutorizado) ?? 0; }

        /// <summary>
        /// One payable within the authorization. Its amounts feed the header totals.
        /// </summary>
        public class Item {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdAutorizacao { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32 IdContaAPagar { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public Int32 IdFornecedor { get; set; }

            DateTime dataDeVencimento;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataDeVencimento {
                get { return dataDeVencimento; }
                // Same conversion as the header's DataDeReferencia.
                set { dataDeVencimento = value.ToUtc(); }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Decimal ValorTotal { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Decimal ValorPago { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Decimal ValorAutorizado { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public String FormaDeCobranca { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public String CodigoDeBarras { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public String Observacoes { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public String ChavesPix { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public String NomeDoFavorecidoPix { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public String NomeDaUnidadeDeNegocio { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public ContaCorrente ContaFavorecida { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public String NumeroDocumento { get; set; }

            /// <summary>
            /// Excluded from serialization, so after deserializing it must be filled locally.
            /// </summary>
            [IgnoreDataMember]
            public String NomeDoFornecedor { get; set; }
            /// <summary>
            /// Not serialized. It goes negative when ValorPago exceeds ValorTotal.
            /// </summary>
            public Decimal SaldoAPagar { get => ValorTotal - ValorPago; }
        }

        /// <summary>
        /// Bank account of the beneficiary. Its three Id properties are ignored by serialization,
        /// so only the bank details A to H travel, and the Ids must be set locally.
        /// </summary>
        public class ContaCorrente {
            [IgnoreDataMember]
            public Int32 IdAutorizacao { get; set; }
            [IgnoreDataMember]
            public Int32 IdFornecedor { get; set; }
            [IgnoreDataMember]
            public Int32 IdConta { get; set; }
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public String CodigoDoBanco { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public String NomeDoBanco { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public String TipoDeConta { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String CodigoAgencia { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public String Numero { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public String Operacao { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public String Variacao { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public String NomeDoFavorecido { get; set; }
        }
    }
}
