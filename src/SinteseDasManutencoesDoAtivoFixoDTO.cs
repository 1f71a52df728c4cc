/*
 * Carries a list of items that refer by id to a Categoria, an AnoAgricola, a UnidadeDeNegocio and
 * a Fazenda, plus one dictionary per kind mapping those ids to entries with names. Normaliza
 * builds the four dictionaries from the names currently on the items, and Denormaliza writes names
 * back onto the items from the dictionaries. The name properties on Item are marked
 * IgnoreDataMember, so Denormaliza is the path by which they are filled again. Denormaliza expects
 * every id the items refer to to be present in its dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class SinteseDasManutencoesDoAtivoFixoDTO
    {
        public List<Item> Itens { get; set; }
        /// <summary>
        /// Public fields, replaced by whole new dictionaries on each Normaliza call rather than
        /// updated.
        /// </summary>
        public Dictionary<int, Categoria> Categorias;
        public Dictionary<int, AnoAgricola> AnosAgricolas;
        public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocios;
        public Dictionary<int, Fazenda> Fazendas;

        public void Normaliza()
        {
            // Order does not matter between these calls, since each reads only Itens and sets its
            // own dictionary. A null Itens makes LINQ throw ArgumentNullException.
            normalizaCategorias();
            normalizaAnosAgricolas();
            normalizaUnidadesDeNegocios();
            normalizaFazendas();
        }

        public void Denormaliza()
        {
            // A null Itens throws NullReferenceException here; an id missing from its dictionary
            // throws KeyNotFoundException, and the ?. only guards a null entry stored under that
            // key.
            foreach (var item in Itens)
            {
                item.NomeDaCategoria = Categorias[item.IdCategoria]?.Nome;
                // Items with IdAnoAgricola 0 were never put in AnosAgricolas, so such an item
                // gets no name here.
                item.NomeDoAnoAgricola = item.IdAnoAgricola > 0 ? AnosAgricolas[item.IdAnoAgricola]?.Nome : null;
                // Normalization also skips units with Id 0 or less, so a non-null id that is not
                // positive gets no name.
                item.NomeDaUnidadeDeNegocio = item.IdUnidadeDeNegocio == null || item.IdUnidadeDeNegocio <= 0 ? null : UnidadesDeNegocios[item.IdUnidadeDeNegocio.Value]?.Nome;
                // Unlike the unit, a farm id of 0 or below is looked up as is, matching
                // normalizaFazendas, which keeps any non-null id.
                item.NomeDaFazenda = item.IdFazenda == null ? null : Fazendas[item.IdFazenda.Value]?.Nome;
            }
        }

        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int? IdItemDeImobilizado { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdCategoria { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Descricao { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string CodigoDeFrota { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? AnoDeFabricacao { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdFazenda { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorLiquido { get; set; }
            [IgnoreDataMember]
            public string NomeDaCategoria { get; set; }
            [IgnoreDataMember]
            public string NomeDoAnoAgricola { get; set; }
            [IgnoreDataMember]
            public string NomeDaUnidadeDeNegocio { get; set; }
            [IgnoreDataMember]
            public string NomeDaFazenda { get; set; }
        }

        public class Categoria
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        public class AnoAgricola
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        public class UnidadeDeNegocio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        public class Fazenda
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        #region métodos para normalizar e denormalizar

        private void normalizaCategorias()
        {
            // Grouping on both id and name gives one entry per distinct pair, so two items with
            // the same IdCategoria but different names produce two entries with one key, and
            // ToDictionary throws ArgumentException.
            var categorias = Itens.GroupBy(item => new { item.IdCategoria, item.NomeDaCategoria })
                                  .Select(grupo => new Categoria { Id = grupo.Key.IdCategoria, Nome = grupo.Key.NomeDaCategoria });

            Categorias = categorias.ToDictionary(c => c.Id);
        }

        private void normalizaAnosAgricolas()
        {
            // Ids of 0 or less are left out, so items with IdAnoAgricola 0, 3 and 3 give a single
            // entry under key 3.
            var anosAgricolas = Itens.Where(item => item.IdAnoAgricola > 0)
                                     .GroupBy(item => new { item.IdAnoAgricola, item.NomeDoAnoAgricola })
                                     .Select(grupo => new AnoAgricola { Id = grupo.Key.IdAnoAgricola, Nome = grupo.Key.NomeDoAnoAgricola });

            AnosAgricolas = anosAgricolas.ToDictionary(c => c.Id);
        }

        private void normalizaUnidadesDeNegocios()
        {
            // The null check guards the Value read below; a lifted comparison with null is already
            // false, so the > 0 test alone would keep the same items.
            var unidades = Itens.Where(item => item.IdUnidadeDeNegocio != null && item.IdUnidadeDeNegocio > 0)
                                .GroupBy(item => new { item.IdUnidadeDeNegocio, item.NomeDaUnidadeDeNegocio })
                                .Select(grupo => new UnidadeDeNegocio { Id = grupo.Key.IdUnidadeDeNegocio.Value, Nome = grupo.Key.NomeDaUnidadeDeNegocio });

            UnidadesDeNegocios = unidades.ToDictionary(c => c.Id);
        }

        private void normalizaFazendas()
        {
            // Any non-null id is kept here, including 0 and negatives, and repeated ids with
            // different names fail in ToDictionary as they do for categories.
            var fazendas = Itens.Where(item => item.IdFazenda != null)
                                .GroupBy(item => new { item.IdFazenda, item.NomeDaFazenda })
                                .Select(grupo => new Fazenda { Id = grupo.Key.IdFazenda.Value, Nome = grupo.Key.NomeDaFazenda });

            Fazendas = fazendas.ToDictionary(c => c.Id);
        }

        #endregion
    }
}
