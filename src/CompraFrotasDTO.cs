/*
 * Serializable record keyed by IdOrdemDeCompra, with supplier and optional client ids and gross
 * and rebate amounts for materials and services, exchanged under contract name DC025.
 */
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
	/// <summary>
	/// The wire form uses the letter names A to M, not the property names, so renaming a property
	/// leaves it unchanged, while editing a Name means earlier serialized data no longer maps. No
	/// Namespace is set, so the serializer's default applies, unlike the other contracts here.
	/// </summary>
	[DataContract(Name = "DC025")]
	public class CompraFrotasDTO {
		[DataMember(Name = "A")]
		public int IdOrdemDeCompra { get; set; }

		[DataMember(Name = "B")]
		public DateTime DataDeElaboracao { get; set; }

		[DataMember(Name = "C")]
		public string NumeroDaOS { get; set; }

		[DataMember(Name = "D")]
		public string Situacao { get; set; }

		[DataMember(Name = "E")]
		public string NumeroDoOrcamento { get; set; }

		[DataMember(Name = "F")]
		public int IdFornecedor { get; set; }

		[DataMember(Name = "G")]
		public int? IdCliente { get; set; }

		[DataMember(Name = "H")]
		public string NomeDoCliente { get; set; }

		[DataMember(Name = "I")]
		public string FormaDeLancamentoDosRebates { get; set; }

		[DataMember(Name = "J")]
		public decimal ValorBrutoDosMateriais { get; set; }

		[DataMember(Name = "K")]
		public decimal ValorBrutoDosServicos { get; set; }

		[DataMember(Name = "L")]
		public decimal ValorRebateDosMateriais { get; set; }

		[DataMember(Name = "M")]
		public decimal ValorRebateDosServicos { get; set; }



	}
}
