/*
 * Holds one supplier payment row for transfer, with three boolean flags and a caption serialized
 * alongside the payment data.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract(Name = "DC045", Namespace = "")]
    public class PagamentoAFornecedorDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// NonSerialized on the backing field keeps subscribed handlers out of formatter-based
        /// serialization. The data contract skips the event anyway because it has no DataMember.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int? IdContaAPagar { get; set; }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public int? IdFornecedor { get; set; }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string NomeDoFornecedor { get; set; }

        /// <summary>
        /// Data, Valor and the three flags do not set EmitDefaultValue false, so they are always
        /// written, even as DateTime.MinValue, 0 or false. The other members are dropped when null.
        /// </summary>
        [DataMember(Name = "D")]
        public DateTime Data { get; set; }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string NomeDaEmpresa { get; set; }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public string NomeDaContaCorrente { get; set; }

        [DataMember(Name = "G")]
        public decimal Valor { get; set; }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public DateTime? DataVencimento { get; set; }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public string Origem { get; set; }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string Situacao { get; set; }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public string NumeroDoDocumento { get; set; }

        [DataMember(Name = "L")]
        public bool IsSummary { get; set; }

        [DataMember(Name = "M")]
        public bool IsGroupSummary { get; set; }

        [DataMember(Name = "N")]
        public bool IsCollapsed { get; set; }

        [DataMember(Name = "O", EmitDefaultValue = false)]
        public string Caption { get; set; }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public string NumeroNotaFiscal { get; set; }
    }
}
