/*
 * Carries feed-batch ingredient consumption rows, with farm and product names held in lookup
 * dictionaries keyed by id instead of on each row. Normaliza builds Granjas and Produtos from the
 * names set on the rows. Denormaliza does the reverse and copies names from those dictionaries
 * back onto each row. Item marks its name properties as ignored data members, so Denormaliza needs
 * the dictionaries filled with every id the rows reference. Neither method fills Ingredientes.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	[AddINotifyPropertyChangedInterface]
	public class ConsumoDeLoteDeIngredientesDeRacoesDTO
	{
		public List<Item> Itens { get; set; }
		public Dictionary<int, Granja> Granjas { get; set; }
		public Dictionary<int, Produto> Produtos { get; set; }
		public Dictionary<int, Ingrediente> Ingredientes { get; set; }

		public void Normaliza()
		{
			normalizaGranjas();
			normalizaProdutos();
		}

		public void Denormaliza()
		{
			foreach (var item in Itens)
			{
				// The dictionary indexer throws KeyNotFoundException when a non-null id has no
				// entry. A null id yields a null name.
				item.NomeDaGranja = item.IdGranja.HasValue? Granjas[item.IdGranja.Value].Nome : null;
				item.NomeDoProduto = item.IdProduto.HasValue? Produtos[item.IdProduto.Value].Nome : null;
			}
		}

		private void normalizaGranjas()
		{
			// Rows without an id are skipped. Grouping by id and name together gives one group per
			// distinct pair.
			var grupos = Itens.Where(item => item.IdGranja.HasValue)
				.GroupBy(item => new { item.IdGranja, item.NomeDaGranja });

			var granjas = grupos.Select(grupo => new Granja { Id = grupo.Key.IdGranja.Value, Nome = grupo.Key.NomeDaGranja });

			// ToDictionary throws ArgumentException if one id carries two names. For example, rows
			// (1,"A"), (1,"A") and (1,"B") form groups (1,A) and (1,B), which repeats key 1.
			Granjas = granjas.ToDictionary(g => g.Id);
		}

		private void normalizaProdutos()
		{
			var grupos = Itens.Where(item => item.IdProduto.HasValue)
				.GroupBy(item => new { item.IdProduto, item.NomeDoProduto });

			var produtos = grupos.Select(grupo => new Produto { Id = grupo.Key.IdProduto.Value, Nome = grupo.Key.NomeDoProduto });

			// The same duplicate-id rule applies here: one product id with differing names makes
			// ToDictionary throw.
			Produtos = produtos.ToDictionary(g => g.Id);
		}

		[DataContract]
		public class Item
		{
			private DateTime dataDeProducao;
			private DateTime? dataDeEmissaoDoPedido;

			/// <summary>
			/// The one-letter member names shorten the payload. EmitDefaultValue=false leaves out
			/// null or default values, such as a zero or the minimum date.
			/// </summary>
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public DateTime DataDeProducao
			{
				get => dataDeProducao;
				// Every assigned value passes through the ToUtc extension before it is stored, so
				// the getter returns the converted value.
				set => dataDeProducao = value.ToUtc();
			}

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int? NumeroDaBatelada { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int? IdProduto { get; set; }

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int? IdPedido { get; set; }

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public DateTime? DataDeEmissaoDoPedido
			{
				get => dataDeEmissaoDoPedido;
				set => dataDeEmissaoDoPedido = value.ToUtc();
			}

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int? IdGranja { get; set; }

			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int IdIngrediente { get; set; }

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public int IdLote { get; set; }

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal? QuantidadeProduzida { get; set; }

			[DataMember(Name = "J", EmitDefaultValue = false)]
			public decimal QuantidadeDeIngredienteUtilizada { get; set; }

			[IgnoreDataMember]
			public string NomeDaGranja { get; set; }

			[IgnoreDataMember]
			public string NomeDoProduto { get; set; }
		}

		[DataContract]
		public class Granja
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract]
		public class Produto
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract]
		public class Ingrediente
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}
	}
}
