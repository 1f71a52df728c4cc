/*
 * Holds the header of a packing production order for data binding, plus nested types for its
 * technical sheet, the sheet's product and items, their stock items and units of measure. The
 * nested types chain Copia and Clona: cloning an item clones its stock item, which clones its unit
 * of measure, so copies share no nested objects. The launch date is kept in a private property and
 * is set only through a public setter that applies ToUtc.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	[AddINotifyPropertyChangedInterface]
	public class CabecalhoDeOrdemDeProducaoPackingDTO
	{
		/// <summary>
		/// The letter names in DataMember give each member a short serialized name, and they apply
		/// to this class only, so "A" here is unrelated to "A" in another nested class.
		/// </summary>
		public class FichaTecnicaPackingDTO
		{
			[DataMember(EmitDefaultValue = false, Name = "A")]
			public int Id { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "B")]
			public byte[] TimeStamp { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "C")]
			public string Descricao { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "D")]
			public ItemDTO Produto { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "E")]
			public List<ItemDTO> Itens { get; set; }
			/// <summary>
			/// Deep-copies origem into destino. A null Produto or Itens stays null; otherwise it is
			/// rebuilt from clones, so editing destino's items never changes origem. TimeStamp is
			/// assigned by reference, so both objects share one array.
			/// </summary>
			public static void Copia(FichaTecnicaPackingDTO origem, FichaTecnicaPackingDTO destino)
			{
				destino.Id = origem.Id;
				destino.Descricao = origem.Descricao;
				destino.Produto = origem.Produto?.Clona();
				destino.Itens = origem.Itens == null
				 ? null
				 : origem.Itens.Select(
				  i =>
				  {
						return i.Clona();
				  }).ToList();
				destino.TimeStamp = origem.TimeStamp;
			}
		}
		public class ItemDTO
		{
			[DataMember(EmitDefaultValue = false, Name = "A")]
			public int Id { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "B")]
			public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "C")]
			public decimal Quantidade { get; set; }
			public static void Copia(ItemDTO origem, ItemDTO destino)
			{
				destino.Id = origem.Id;
				destino.ItemDeEstoque = origem.ItemDeEstoque?.Clona();
				destino.Quantidade = origem.Quantidade;
			}
			public ItemDTO Clona()
			{
				var clone = new ItemDTO();
				Copia(this, clone);
				return clone;
			}
		}
		public class ItemDeEstoqueDTO
		{
			[DataMember(EmitDefaultValue = false, Name = "A")]
			public int Id { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "B")]
			public string Nome { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "C")]
			public UnidadeDeMedidaDTO UnidadeDeMedida { get; set; }
			public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
			{
				destino.Id = origem.Id;
				destino.Nome = origem.Nome;
				destino.UnidadeDeMedida = origem.UnidadeDeMedida?.Clona();
			}
			public ItemDeEstoqueDTO Clona()
			{
				var clone = new ItemDeEstoqueDTO();
				Copia(this, clone);
				return clone;
			}
		}
		public class UnidadeDeMedidaDTO
		{
			[DataMember(EmitDefaultValue = false, Name = "A")]
			public int Id { get; set; }
			[DataMember(EmitDefaultValue = false, Name = "B")]
			public string Abreviatura { get; set; }
			public static void Copia(UnidadeDeMedidaDTO origem, UnidadeDeMedidaDTO destino)
			{
				destino.Id = origem.Id;
				destino.Abreviatura = origem.Abreviatura;
			}
			public UnidadeDeMedidaDTO Clona()
			{
				var clone = new UnidadeDeMedidaDTO();
				Copia(this, clone);
				return clone;
			}
		}
		/// <summary>
		/// Backing store for DataDeLancamento. AlsoNotifyFor makes the woven setter raise
		/// PropertyChanged for DataDeLancamento whenever this value changes.
		/// </summary>
		[AlsoNotifyFor(nameof(DataDeLancamento))]
		DateTime data { get; set; }
		public int Id { get; set; }
		public byte[] TimeStamp { get; set; }
		public int? IdPackingHouse { get; set; }
		public string NomeDaPackingHouse { get; set; }
		public int? IdCliente { get; set; }
		public string NomeDoCliente { get; set; }
		/// <summary>
		/// DoNotNotify stops this property from raising its own notification, so each change is
		/// announced once, through data.
		/// </summary>
		[DoNotNotify]
		public DateTime DataDeLancamento
		{
			get { return data; }
			set
			{
				// The raw incoming value is compared with the stored one before ToUtc runs, so
				// assigning the same value again returns early and raises nothing.
				if (DateTime.Equals(this.DataDeLancamento, value)) { return; }
				this.data = value.ToUtc();
			}
		}
		public string NomeDoProduto { get; set; }
		public int? IdProduto { get; set; }
		public int? IdFichaTecnica { get; set; }
		public FichaTecnicaPackingDTO FichaTecnica { get; set; }
	}
}
