/*
 * Carries a purchase order and the line items still awaiting receipt, serialized under short
 * element names A, B, C and so on. The outer class holds the order header and a list of Item
 * entries. Each Item works out its outstanding balance from the ordered and received quantities on
 * every read. The elaboration date is marked as UTC whenever it is assigned.
 */
using Infra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Esta classe representa uma OC com os itens que estão para receber.
    /// </summary>
    [DataContract(Name = "DC221", Namespace = "")]
    public class OrdemDeCompraComSaldoAReceberDTO : INotifyPropertyChanged
    {
        #region Campos

        /// <summary>
        /// Backing field, so the DataDeElaboracao setter can adjust the Kind before the value is
        /// stored.
        /// </summary>
        private DateTime dataDeElaboracao;

        #endregion Campos

        #region Eventos

        /// <summary>
        /// The field target applies NonSerialized to the event's generated delegate field, so
        /// subscribed handlers are left out by formatters that honour that attribute.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Eventos

        #region Propriedades

        /// <summary>
        /// With EmitDefaultValue false, a zero Id is omitted from the output. The short names are
        /// the wire format, so renaming them breaks existing payloads.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "A")]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "B")]
        public DateTime DataDeElaboracao
        {
            get { return this.dataDeElaboracao; }
            // SpecifyKind only relabels the value and does not convert it: a local 10:00 stays
            // 10:00, now marked Utc. DateTime.MinValue is left out of the output as the default.
            set { this.dataDeElaboracao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        [DataMember(EmitDefaultValue = false, Name = "C")]
        public int IdFornecedor { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "D")]
        public string NomeDaEmpresa { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "E")]
        public string NomeFantasiaDoFornecedor { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "F")]
        public string NumeroDoPedido { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "G")]
        public string NomeDaCultura { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "H")]
        public string NomeDaMoeda { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "I")]
        public string EnderecoDeEntrega { get; set; }

        /// <summary>
        /// A null list is not written. Receivers should expect Itens to be null, not empty, when no
        /// items were sent.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "J")]
        public List<Item> Itens { get; set; }

        #endregion Propriedades

        #region Classes aninhadas

        /// <summary>
        /// Element names restart at A inside the DC221a contract, independent of the outer
        /// contract's names.
        /// </summary>
        [DataContract(Name = "DC221a", Namespace = "")]
        public class Item : INotifyPropertyChanged
        {
            #region Eventos

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            #endregion Eventos

            #region Propriedades

            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public int IdOrdem { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public string NumeroDoPedido { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "D")]
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Nullable ids are omitted when null. Non-nullable fields such as IdUnidadeDeMedida
            /// are omitted at 0, so a receiver can't tell 0 from absent.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "E")]
            public int? IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "F")]
            public int IdUnidadeDeMedida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "G")]
            public string NomeDoItem { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "H")]
            public string AbreviaturaDaUnidade { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "I")]
            public decimal? PrecoUnitario { get; set; } = 0;

            [DataMember(EmitDefaultValue = false, Name = "J")]
            public decimal ValorDoDesconto { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "K")]
            public decimal ValorUnitarioMedio { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "L")]
            public decimal QuantidadeRecebida { get; set; }

            /// <summary>
            /// Not a DataMember, so it is recomputed on the receiving side. For example, Quantidade
            /// 10 and QuantidadeRecebida 4 give 6. It goes negative if more was received than
            /// ordered.
            /// </summary>
            public decimal SaldoAReceber => this.Quantidade - this.QuantidadeRecebida;

            [DataMember(EmitDefaultValue = false, Name = "M")]
            public int IdMoeda { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "N")]
            public int? IdItemDeImobilizado { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "O")]
            public string UnidadeDeTrabalho { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "P")]
            public string DescricaoDeItemDeImobilizado { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "Q")]
            public string Destino { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "R")]
            public string CodigoDeFrota { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "S")]
            public decimal VariacaoPercentualPermitida { get; set; }

            #endregion Propriedades
        }
        #endregion Classes aninhadas
    }
}
