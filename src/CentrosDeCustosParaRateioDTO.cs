/*
 * Wraps a list of cost-centre items, each carrying ids, names, production figures and a
 * PercentagemParaRateio value. Only replacing the list as a whole raises a change notification.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    public class CentrosDeCustosParaRateioDTO : DTOBase
    {
        private List<Item> itens;
        /// <summary>
        /// object.Equals compares references, so adding, removing or editing items in the same
        /// list, or reassigning that same list, raises nothing.
        /// </summary>
        public List<Item> Itens { get { return itens; } set { if (object.Equals(itens, value)) { return; } itens = value; OnPropertyChanged(Constants.NomesDasPropriedades.Itens); } }

        /// <summary>
        /// Items are plain data-contract objects without change notification. With EmitDefaultValue
        /// = false, an IdCentroDeCusto of 0 or a percentage of 0 is omitted when written and read
        /// back as 0.
        /// </summary>
        [DataContract(Name = "DC0194", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdCentroDeCusto { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDoItemDeEstoque { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Periodo { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal? Capacidade { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? QuantidadeProduzida { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedidaDoProduto { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal PercentagemParaRateio { get; set; }
        }
    }
}
