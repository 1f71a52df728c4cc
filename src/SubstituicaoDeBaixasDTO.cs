/*
 * Carries the data for replacing payment settlements: lists of payables, settlements and payments,
 * each held as its own nested type. Each class is a data contract with a short contract name, an
 * empty namespace and one-letter member names, so the wire format depends on those strings rather
 * than on the C# names. A C# property can be renamed freely, but changing a letter or contract
 * name changes what is sent and received. A settlement refers to its payable by IdContaAPagar and
 * may have no financial movement or current account.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC066", Namespace = "")]
    public class SubstituicaoDeBaixasDTO
	{
        /// <summary>
        /// Without an Order value, data members serialize in alphabetical order of these names, so
        /// A, B and C also fix the element order.
        /// </summary>
        [DataMember(Name = "A")]
        public List<ContaAPagar> ContasAPagar { get; set; }

        [DataMember(Name = "B")]
        public List<Baixa> Baixas { get; set; }

        [DataMember(Name = "C")]
        public List<Pagamento> Pagamentos { get; set; }

        [DataContract(Name = "DC067", Namespace = "")]
        public class ContaAPagar
        {
            [DataMember(Name = "A")]
            public Int32 Id { get; set; }

            /// <summary>
            /// EmitDefaultValue false leaves a null document number out of the output instead of
            /// writing it as nil.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public String NumeroDocumento { get; set; }

            [DataMember(Name = "C")]
            public DateTime DataVencimento { get; set; }

            /// <summary>
            /// A null installment number is also left out of the output.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String NumeroParcela { get; set; }

            [DataMember(Name = "E")]
            public Decimal Valor { get; set; }
        }

        [DataContract(Name = "DC068", Namespace = "")]
        public class Pagamento
        {
            [DataMember(Name = "A")]
            public Int32 Id { get; set; }

            [DataMember(Name = "B")]
            public Int32 IdContaCorrente { get; set; }

            /// <summary>
            /// DateTime fields are serialized with their Kind; no UTC relabelling happens here.
            /// </summary>
            [DataMember(Name = "C")]
            public DateTime Data { get; set; }

            [DataMember(Name = "D")]
            public String NumeroDoDocumento { get; set; }

            [DataMember(Name = "E")]
            public Decimal Valor { get; set; }
        }

        [DataContract(Name = "DC069", Namespace = "")]
        public class Baixa
        {
            [DataMember(Name = "A")]
            public Int32 Id { get; set; }

            [DataMember(Name = "B")]
            public Int32 IdContaAPagar { get; set; }

            /// <summary>
            /// Both ids are nullable, since a settlement may have no financial movement or current
            /// account.
            /// </summary>
            [DataMember(Name = "C")]
            public Int32? IdMovimentacaoFinanceira { get; set; }

            [DataMember(Name = "D")]
            public Int32? IdContaCorrente { get; set; }

            [DataMember(Name = "E")]
            public DateTime DataPagamento { get; set; }

            [DataMember(Name = "F")]
            public Decimal ValorPago { get; set; }

            /// <summary>
            /// Not serialized: each side sets this locally, and it is never sent.
            /// </summary>
            [IgnoreDataMember]
			public Guid Guid { get; set; }
		}
	}
}
