/*
 * Compacts a list of input-application rows for transfer and expands it back again. Normaliza
 * scans Itens and builds one lookup dictionary per related entity, keyed either by Id or by a
 * string hash that it writes into each row. Denormaliza walks Itens and copies names, codes and
 * descriptions back from those dictionaries. The display strings on Item are excluded from
 * serialization, so a receiver holds only Ids, hashes and the dictionaries until Denormaliza runs.
 * Denormaliza needs the dictionaries to hold every key the rows reference, which Normaliza
 * provides when it ran over the same, unchanged Itens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
	public class AplicacoesDeInsumosDTO {

		#region Propriedades Auxiliares
		/// <summary>
		/// Lookup tables filled by Normaliza and read by Denormaliza. Origens and
		/// SituacoesDeLavouras are keyed by the string hash stored in each Item, and the rest are
		/// keyed by entity Id.
		/// </summary>
		public Dictionary<int, OrigemClass> Origens;
		public Dictionary<int, ItemDeEstoque> ItensDeEstoque;
		public Dictionary<int, GrupoDeEstoque> GruposDeEstoque;
		public Dictionary<int, Cultura> Culturas;
		public Dictionary<int, Variedade> Variedades;
		public Dictionary<int, Fazenda> Fazendas;
		public Dictionary<int, Talhao> Talhoes;
		public Dictionary<int, SituacaoDeLavoura> SituacoesDeLavouras;
		#endregion

		public List<Item> Itens { get; set; }

		/// <summary>
		/// Each step reads Itens on its own, so the order among them does not matter. Itens must be
		/// non-null, and an empty list yields empty dictionaries. If one Id appears with two
		/// different names or codes, each distinct combination becomes its own group with the same
		/// key, and ToDictionary throws ArgumentException.
		/// </summary>
		public void Normaliza() {
			normalizaOrigens();
			normalizaItensDeEstoque();
			normalizaGruposDeEstoque();
			normalizaCulturas();
			normalizaVariedades();
			normalizaFazendas();
			normalizaTalhoes();
			normalizaSituacoesDeLavouras();
		}

		/// <summary>
		/// Throws KeyNotFoundException if an item references an Id or hash that is absent from its
		/// dictionary. A null IdVariedade leaves NomeDaVariedade null, which mirrors
		/// normalizaVariedades skipping those rows.
		/// </summary>
		public void Denormaliza() {
			foreach(Item item in Itens) {
				item.Origem = Origens[item.HashOrigem].Descricao;
				item.SituacaoDaLavoura = SituacoesDeLavouras[item.HashSituacaoDaLavoura].Descricao;
				item.NomeDaCultura = Culturas[item.IdCultura].Nome;
				item.NomeDaFazenda = Fazendas[item.IdFazenda].Nome;
				item.NomeDaVariedade = item.IdVariedade == null ? null : Variedades[item.IdVariedade.Value].Nome;
				item.NomeDoItemDeEstoque = ItensDeEstoque[item.IdItemDeEstoque].Nome;
				item.AbreviaturaDaUnidadeDeMedida = ItensDeEstoque[item.IdItemDeEstoque].AbreviaturaDaUnidadeDeMedida;
				item.NomeDoGrupoDeEstoque = GruposDeEstoque[item.IdGrupoDeEstoque].Nome;
				item.CodigoDoTalhao = Talhoes[item.IdTalhao].Codigo;
				item.NomeDoTalhao = Talhoes[item.IdTalhao].Nome;
			}
		}

		/// <summary>
		/// The hashes are written into every item before grouping because the group key pairs the
		/// hash with the text. Example: three items with origins P, P and Q give two groups and a
		/// two-entry dictionary, and each item keeps the hash that finds its entry. A null Origem
		/// throws NullReferenceException here. Two different texts with equal hashes would form two
		/// groups with one key, and ToDictionary would throw.
		/// </summary>
		private void normalizaOrigens() {
			foreach(Item item in Itens) {
				item.HashOrigem = item.Origem.GetHashCode();
			}

			IEnumerable<OrigemClass> enumerable = Itens.GroupBy(item => new { item.HashOrigem, item.Origem }).Select(grupo => new OrigemClass {
				Hash = grupo.Key.HashOrigem,
				Descricao = grupo.Key.Origem
			});

			Origens = enumerable.ToDictionary(c => c.Hash);
		}

		/// <summary>
		/// Grouping on Id, name and unit abbreviation together stores both texts once per Id.
		/// Denormaliza reads both of them back from that same entry.
		/// </summary>
		private void normalizaItensDeEstoque() {
			IEnumerable<ItemDeEstoque> enumerable = Itens.GroupBy(item => new { item.IdItemDeEstoque, item.NomeDoItemDeEstoque, item.AbreviaturaDaUnidadeDeMedida }).Select(grupo => new ItemDeEstoque {
				Id = grupo.Key.IdItemDeEstoque,
				Nome = grupo.Key.NomeDoItemDeEstoque,
				AbreviaturaDaUnidadeDeMedida = grupo.Key.AbreviaturaDaUnidadeDeMedida
			});

			ItensDeEstoque = enumerable.ToDictionary(c => c.Id);
		}

		private void normalizaGruposDeEstoque() {
			IEnumerable<GrupoDeEstoque> enumerable = Itens.GroupBy(item => new { item.IdGrupoDeEstoque, item.NomeDoGrupoDeEstoque }).Select(grupo => new GrupoDeEstoque {
				Id = grupo.Key.IdGrupoDeEstoque,
				Nome = grupo.Key.NomeDoGrupoDeEstoque
			});

			GruposDeEstoque = enumerable.ToDictionary(c => c.Id);
		}

		private void normalizaCulturas() {
			IEnumerable<Cultura> enumerable = Itens.GroupBy(item => new { item.IdCultura, item.NomeDaCultura }).Select(grupo => new Cultura {
				Id = grupo.Key.IdCultura,
				Nome = grupo.Key.NomeDaCultura
			});

			Culturas = enumerable.ToDictionary(c => c.Id);
		}

		/// <summary>
		/// Rows with a null IdVariedade are left out, so Variedades holds only real Ids, and
		/// Denormaliza never looks those rows up.
		/// </summary>
		private void normalizaVariedades() {
			IEnumerable<Variedade> enumerable = Itens.Where(item => item.IdVariedade != null).GroupBy(item => new { IdVariedade = item.IdVariedade.Value, item.NomeDaVariedade }).Select(grupo => new Variedade {
				Id = grupo.Key.IdVariedade,
				Nome = grupo.Key.NomeDaVariedade
			});

			Variedades = enumerable.ToDictionary(c => c.Id);
		}

		private void normalizaFazendas() {
			IEnumerable<Fazenda> enumerable = Itens.GroupBy(item => new { item.IdFazenda, item.NomeDaFazenda }).Select(grupo => new Fazenda {
				Id = grupo.Key.IdFazenda,
				Nome = grupo.Key.NomeDaFazenda
			});

			Fazendas = enumerable.ToDictionary(c => c.Id);
		}

		/// <summary>
		/// Example: two rows with IdTalhao 5, code T5 and name N collapse into one Talhao keyed 5.
		/// If one of them carried another name, key 5 would appear twice and ToDictionary would
		/// throw.
		/// </summary>
		private void normalizaTalhoes() {
			IEnumerable<Talhao> enumerable = Itens.GroupBy(item => new { item.IdTalhao, item.CodigoDoTalhao, item.NomeDoTalhao }).Select(grupo => new Talhao {
				Id = grupo.Key.IdTalhao,
				Codigo = grupo.Key.CodigoDoTalhao,
				Nome = grupo.Key.NomeDoTalhao
			});

			Talhoes = enumerable.ToDictionary(c => c.Id);
		}

		/// <summary>
		/// Uses the same scheme as normalizaOrigens: it hashes each row's SituacaoDaLavoura first,
		/// then groups on hash plus text. A null text throws NullReferenceException.
		/// </summary>
		private void normalizaSituacoesDeLavouras() {
			foreach(Item item in Itens) {
				item.HashSituacaoDaLavoura = item.SituacaoDaLavoura.GetHashCode();
			}

			IEnumerable<SituacaoDeLavoura> enumerable = Itens.GroupBy(item => new { item.HashSituacaoDaLavoura, item.SituacaoDaLavoura }).Select(grupo => new SituacaoDeLavoura {
				Hash = grupo.Key.HashSituacaoDaLavoura,
				Descricao = grupo.Key.SituacaoDaLavoura
			});

			SituacoesDeLavouras = enumerable.ToDictionary(c => c.Hash);
		}

		/// <summary>
		/// Serialized row in which every data member uses EmitDefaultValue = false, so zero, null
		/// and default DateTime values are left out of the output and come back as defaults. The
		/// serializer ignores the name and description strings, so Denormaliza must restore them
		/// after deserialization.
		/// </summary>
		[DataContract(Name = "DC187", Namespace = "")]
		public class Item {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public string Origem { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int? IdOrigem { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int IdLavoura { get; set; }

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int IdItemDeEstoque { get; set; }

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public DateTime Data { get; set; }

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public decimal AreaDeAplicacao { get; set; }

			[DataMember(Name = "G", EmitDefaultValue = false)]
			public decimal Dose { get; set; }

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public decimal Quantidade { get; set; }

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal Valor { get; set; }

			[DataMember(Name = "J", EmitDefaultValue = false)]
			public int IdCultura { get; set; }

			[DataMember(Name = "K", EmitDefaultValue = false)]
			public int? IdVariedade { get; set; }

			[DataMember(Name = "L", EmitDefaultValue = false)]
			public int IdFazenda { get; set; }

			[DataMember(Name = "M", EmitDefaultValue = false)]
			public int IdTalhao { get; set; }

			[DataMember(Name = "N", EmitDefaultValue = false)]
			public int IdGrupoDeEstoque { get; set; }

			[DataMember(Name = "O", EmitDefaultValue = false)]
			public decimal AreaDaLavoura { get; set; }

			[DataMember(Name = "P", EmitDefaultValue = false)]
			public decimal Preco { get; set; }

			[DataMember(Name = "Q", EmitDefaultValue = false)]
			public decimal CustoUnitario { get; set; }

			/// <summary>
			/// Filled by Normaliza from the hash of Origem. It is the key into Origens, not an Id.
			/// </summary>
			[DataMember(Name = "R", EmitDefaultValue = false)]
			public int HashOrigem { get; set; }

			[DataMember(Name = "S", EmitDefaultValue = false)]
			public int HashSituacaoDaLavoura { get; set; }

			[DataMember(Name = "T", EmitDefaultValue = false)]
			public int? QuantidadeDeAgua { get; set; }

			[IgnoreDataMember]
			public string NomeDoItemDeEstoque { get; set; }

			[IgnoreDataMember]
			public string NomeDoGrupoDeEstoque { get; set; }

			[IgnoreDataMember]
			public string NomeDaCultura { get; set; }

			[IgnoreDataMember]
			public string NomeDaVariedade { get; set; }

			[IgnoreDataMember]
			public string NomeDaFazenda { get; set; }

			[IgnoreDataMember]
			public string CodigoDoTalhao { get; set; }

			[IgnoreDataMember]
			public string NomeDoTalhao { get; set; }

			[IgnoreDataMember]
			public string AbreviaturaDaUnidadeDeMedida { get; set; }

			[IgnoreDataMember]
			public string SituacaoDaLavoura { get; set; }
		}

		public class OrigemClass {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Hash { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Descricao { get; set; }
		}

		[DataContract(Name = "DC187a", Namespace = "")]
		public class ItemDeEstoque {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string AbreviaturaDaUnidadeDeMedida { get; set; }
		}

		[DataContract(Name = "DC187b", Namespace = "")]
		public class GrupoDeEstoque {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC187c", Namespace = "")]
		public class Cultura {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC187d", Namespace = "")]
		public class Variedade {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC187e", Namespace = "")]
		public class Fazenda {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC187f", Namespace = "")]
		public class Talhao {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Codigo { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC187g", Namespace = "")]
		public class SituacaoDeLavoura {
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Hash { get; set; }
			
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Descricao { get; set; }
		}
	}
}
