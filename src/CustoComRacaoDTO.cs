/*
 * Carries consumption and cost figures keyed by IdGranja and IdItemDeEstoque under a data
 * contract, and derives a total consumption, a total cost and a cost per unit of consumption from
 * them.
 */
namespace DataTransfer.DTO {
    using System.Runtime.Serialization;

    [DataContract(Name="DC071", Namespace="")]
    public class CustoComRacaoDTO {
        /// <summary>
        /// Serialized data carries the wire names A to I, not the property names. Properties can be
        /// renamed freely, but changing a Name breaks reading payloads written with the old one.
        /// </summary>
        [DataMember(Name="A")]
        public int IdGranja { get; set; }

        [DataMember(Name="B")]
        public int IdItemDeEstoque { get; set; }

        [DataMember(Name="C")]
        public decimal ConsumoDeProduto { get; set; }

        [DataMember(Name="D")]
        public decimal ConsumoDeMilhoUmido { get; set; }

        [DataMember(Name="E")]
        public decimal ConsumoDeMilhoSeco { get; set; }

        [DataMember(Name="F")]
        public decimal CustoDoProduto { get; set; }

        [DataMember(Name="G")]
        public decimal CustoDoMilhoUmido { get; set; }

        [DataMember(Name="H")]
        public decimal CustoDoMilhoSeco { get; set; }

        [DataMember(Name="I")]
        public decimal CustosIndiretos { get; set; }

        /// <summary>
        /// Excluded from serialization, so these are zero after deserialization. They also never
        /// enter ConsumoTotal or CustoPorKg.
        /// </summary>
        [IgnoreDataMember]
        public decimal ConsumoTeoricoDeMilhoUmido { get; set; }

        [IgnoreDataMember]
        public decimal ConsumoTeoricoDeMilhoSeco { get; set; }

        public decimal ConsumoTotal => ConsumoDeProduto + ConsumoDeMilhoUmido + ConsumoDeMilhoSeco;

        public decimal CustoTotal => CustoDoProduto + CustoDoMilhoUmido + CustoDoMilhoSeco + CustosIndiretos;

        /// <summary>
        /// Example: costs 100+50+30+20 = 200 over consumption 40+30+30 = 100 give 2. Zero
        /// consumption returns 0 instead of throwing DivideByZeroException.
        /// </summary>
        public decimal CustoPorKg => ConsumoTotal == decimal.Zero ? decimal.Zero : CustoTotal / ConsumoTotal;
    }
}
