/*
 * Carries purchase-order line items between layers as a plain list of nested Item records. Each
 * Item is a data contract whose members go over the wire under one-letter names, omitting members
 * left at their default values. Item also exposes a derived outstanding quantity and a
 * change-notification event, and neither is part of the contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ItensDeOrdensDeCompraDTO
    {
        /// <summary>
        /// Not initialized here, so a new instance holds null until a caller assigns a list.
        /// </summary>
        public List<Item> Itens { get; set; }

        /// <summary>
        /// The contract is named DC277 with an empty namespace, and the other side must use the
        /// same name and namespace to deserialize it.
        /// </summary>
        [DataContract(Name = "DC277"
            , Namespace = ""
            )]
        public class Item : INotifyPropertyChanged
        { // DC277

            /// <summary>
            /// With EmitDefaultValue false, a member equal to its type's default (0, null, false,
            /// DateTime.MinValue) is left out and read back as that default. For a plain int like
            /// IdOrdem, a real 0 therefore looks the same as an absent value.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int IdOrdem { get; set; }

            /// <summary>
            /// Being nullable, this member is omitted only when null, so an explicit 0 is still
            /// written and survives the round trip.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "B")]
            public int? IdItemDeOrdem { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public DateTime DataDeElaboracao { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "D")]
            public string Titulo { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "E")]
            public int IdEmpresa { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "F")]
            public int Situacao { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "G")]
            public string NomeDaEmpresa { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "H")]
            public int IdFornecedor { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "I")]
            public string NomeDoFornecedor { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "J")]
            public string NomeFantasiaDoFornecedor { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "K")]
            public string NomeDaMoeda { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "L")]
            public string EnderecoDeEntrega { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "M")]
            public string PrazoDeEntrega { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "N")]
            public string NumeroDoPedido { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "O")]
            public string NomeDoAnoAgricola { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "P")]
            public string NomeDaCultura { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "Q")]
            public string NomeDaUnidadeDeNegocio { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "R")]
            public string NomeDoGrupo { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "S")]
            public int? IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "T")]
            public string NomeDoItem { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "U")]
            public int IdUnidadeDeMedida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "V")]
            public string Prioridade { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "W")]
            public string Aplicacao { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "X")]
            public string Destino { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "Y")]
            public string CodigoDeFrota { get; set; }
            
            [DataMember(EmitDefaultValue = false, Name = "Z")]
            public string UnidadeDeTrabalho { get; set; }

            /// <summary>
            /// Contract names are case-sensitive, so lowercase "a" through "n" are distinct from
            /// uppercase "A" through "N" and must not be merged or reused.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "a")]
            public string DescricaoDoBem { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "b")]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "c")]
            public decimal Multiplo { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "d")]
            public decimal QuantidadePedida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "e")]
            public decimal PrecoUnitario { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "f")]
            public decimal ValorBruto { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "g")]
            public decimal ValorDoDesconto { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "h")]
            public decimal ValorLiquido { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "i")]
            public decimal? ValorUnitarioMedio { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "j")]
            public int IdMoeda { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "k")]
            public int? IdItemDeImobilizado { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "l")]
            public decimal ValorDaMercadoriaRecebida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "m")]
            public decimal QuantidadeRecebida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "n")]
            public bool IsTotal { get; set; }

            /// <summary>
            /// Ordered minus received, floored at zero so over-delivery never shows a negative
            /// balance. For example, ordered 10 and received 4 gives 6, while ordered 10 and
            /// received 12 gives 0. It has no DataMember, so it is recomputed on each side rather
            /// than serialized.
            /// </summary>
            public decimal SaldoAReceber 
            { 
                get 
                {
                    return (this.QuantidadePedida - this.QuantidadeRecebida) > 0 ? this.QuantidadePedida - this.QuantidadeRecebida : 0;
                }
            }

            /// <summary>
            /// The attribute targets the event's backing delegate field, so subscribers are not
            /// carried along by serializers that honour NonSerialized.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
