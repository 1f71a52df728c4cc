/*
 * Pairs an IdImovelRural with a list of Item entries, and only the nested Item type carries a data
 * contract, which uses short member names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.Command
{
	public class VinculacaoDeImovelRuralCommand
	{
		public int IdImovelRural { get; set; }
		public List<Item> Itens { get; set; }

		[DataContract(Name = "DC263", Namespace = "")]
		public class Item
		{
			/// <summary>
			/// With EmitDefaultValue false, an IdLancamento of 0 and any null member are left out
			/// of the serialized output.
			/// </summary>
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdLancamento { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Natureza { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int? IdImovelRural { get; set; }

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int? IdClienteFornecedor { get; set; }
		}
	}
}
