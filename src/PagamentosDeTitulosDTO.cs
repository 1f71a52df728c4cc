/*
 * Defines a data-transfer shape for payments of payable titles: one outer object holding a list of
 * payment records plus three lists of companies, suppliers and current accounts, each entry an Id
 * and a name (suppliers also carry CNPJ and CPF). Each record type is a plain property bag with
 * data-contract annotations and a PropertyChanged event. The event is declared but not raised by
 * any code here. The two date setters in Item relabel incoming values as UTC, and the Item
 * properties marked IgnoreDataMember are left out of contract-based serialization.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    public class PagamentosDeTitulosDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// One payment record. It holds the payment and payable ids, the amount broken into
        /// principal, interest, fine, other additions, discounts and exchange variation, the due
        /// date, document data, and fiscal document codes and CFOPs.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            /// <summary>
            /// The two dates use backing fields rather than auto-properties so that their setters
            /// can force the Kind before storing.
            /// </summary>
            private DateTime dataPagamento;

            private DateTime dataVencimento;

            /// <summary>
            /// Single-letter member names keep the payload short. EmitDefaultValue = false lets a
            /// contract serializer skip 0, null and DateTime.MinValue, so a reader gets the type
            /// default back for any skipped member.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdPagamento { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdContaAPagar { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataPagamento
            {
                get { return dataPagamento; }
                // SpecifyKind only changes the Kind label and does not convert the clock value. A
                // local 10:00 is stored as 10:00 UTC, so callers must pass times that are already
                // UTC.
                set { dataPagamento = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string FormaPagamento { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroCheque { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NumeroComprovante { get; set; }

            /// <summary>
            /// Nullable ints let null mean no movement or account linked, and null members are left
            /// out of the output.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdMovimentacaoFinanceira { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdContaCorrente { get; set; }

            /// <summary>
            /// With EmitDefaultValue false, a zero amount is not written and reads back as 0m, so
            /// zero and absent cannot be told apart.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal ValorTotalDaContaAPagar { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorPrincipalPago { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal ValorDosJurosPagos { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal ValorDaMultaPaga { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal ValorDeOutrosAcrescimosPagos { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal ValorDosDescontosObtidos { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal ValorDaVariacaoCambialPaga { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal ValorTotalPago { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public int IdFornecedor { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                // Same UTC relabeling as the payment date, with no time-zone conversion.
                set { dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string NumeroParcela { get; set; }

            /// <summary>
            /// A null list is omitted, while an empty list is still written.
            /// </summary>
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public List<string> CodigosDocumentosFiscais { get; set; }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public List<int> CfopsDeEntrada { get; set; }

            /// <summary>
            /// These display names are kept out of contract serialization, so they stay empty on
            /// the receiving side unless the receiver fills them.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [IgnoreDataMember]
            public string NomeDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string CnpjDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string CpfDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string NomeDaContaCorrente { get; set; }

            /// <summary>
            /// The field target marks the event's backing delegate NonSerialized, so subscribers
            /// are not pulled into binary serialization.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// Company entry as an Id and a name.
        /// </summary>
        public class Empresa : INotifyPropertyChanged
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// Supplier entry with both CNPJ and CPF slots; either may be null.
        /// </summary>
        public class Fornecedor : INotifyPropertyChanged
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Cnpj { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cpf { get; set; }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class ContaCorrente : INotifyPropertyChanged
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// These four lists carry no attributes and default to null until assigned.
        /// </summary>
        public List<PagamentosDeTitulosDTO.Item> Itens { get; set; }

        public List<PagamentosDeTitulosDTO.Empresa> Empresas { get; set; }

        public List<PagamentosDeTitulosDTO.Fornecedor> Fornecedores { get; set; }

        public List<PagamentosDeTitulosDTO.ContaCorrente> ContasCorrentes { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
