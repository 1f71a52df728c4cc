/*
 * Groups the data for one service order: its id and area, NomesDoTalhoes and NomesDosOperadores as
 * single strings, a list of stock items with ordered versus withdrawn quantities, and a list of
 * stock movements. Only the nested Item and Movimento types carry data-contract attributes; the
 * outer class has none. The one derived value is SaldoARetirar on each item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class BalancoDeOrdemDeServicoDTO
    {
        public int IdOrdemDeServico { get; set; }
        public decimal AreaTotal { get; set; }
        public string NomesDoTalhoes { get; set; }
        public string NomesDosOperadores { get; set; }
        public List<Item> Itens { get; set; }
        public List<Movimento> Movimentos { get; set; }

        /// <summary>
        /// EmitDefaultValue false drops zero quantities and values from the payload; they come back
        /// as 0 on reading, so callers see no difference.
        /// </summary>
        [DataContract(Name = "DC185", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)] public int IdItemDeEstoque { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public string NomeDoItemDeEstoque { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)] public string AbreviaturaDaUnidadeDeMedida { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)] public decimal Quantidade { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)] public decimal QuantidadeRetirada { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)] public decimal ValorTotal { get; set; }

            /// <summary>
            /// Computed on each read and not a data member, so it is never serialized. Quantidade
            /// 10 with QuantidadeRetirada 4 gives 6, and a withdrawal larger than the quantity
            /// gives a negative value.
            /// </summary>
            public decimal SaldoARetirar => Quantidade - QuantidadeRetirada;
        }

        [DataContract(Name = "DC186", Namespace = "")]
        public class Movimento
        {
            private DateTime? dataReferencia;
            
            [DataMember(Name = "A", EmitDefaultValue = false)] public int IdMovimento { get; set; }
            /// <summary>
            /// Every assignment passes through the ToUtc extension, including the one made during
            /// deserialization. DataDeValidadeDoLote gets no such treatment.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)] public DateTime? DataReferencia { get => dataReferencia; set => dataReferencia = value.ToUtc(); }
            [DataMember(Name = "C", EmitDefaultValue = false)] public string Natureza { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)] public string NomeDoUsuario { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)] public int? NumeroDoTicketDePesagem { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)] public decimal? PesoLiquido { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)] public int IdItem { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)] public string NomeDoItem { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)] public int? IdLote { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)] public string NumeroDoLote { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)] public DateTime? DataDeValidadeDoLote { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)] public string NomeDaUnidade { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)] public int IdLocalDeArmazenagem { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)] public string NomeDoLocalDeArmazenagem { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)] public decimal Quantidade { get; set; }
            [DataMember(Name = "P", EmitDefaultValue = false)] public decimal Valor { get; set; }
        }
    }
}
