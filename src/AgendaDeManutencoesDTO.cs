/*
 * Carries a maintenance schedule as a flat list of items plus id-keyed lookup tables for assets,
 * asset categories, maintenance types and business units. Normaliza builds the tables from the
 * display strings on each item, while Denormaliza does the reverse and writes names back onto
 * items from the tables. The display strings are excluded from the item's data contract, so
 * outside this object the tables are what carry names. Normaliza must run while items still hold
 * their names, and both methods enumerate Itens, which must be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace DataTransfer.DTO
{
    public class AgendaDeManutencoesDTO : DTOBase
    {
        /// <summary>
        /// One scheduled maintenance. Members serialize under one-letter keys, and because
        /// EmitDefaultValue is false, zero ints, null nullables and null strings are left out of
        /// the output and read back as their defaults.
        /// </summary>
        [DataContract(Name = "DC265a", Namespace = "")]
        public class Item : DTOBase
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get;
                set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get;
                set;
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdRegra
            {
                get;
                set;
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdItemDeImobilizado
            {
                get;
                set;
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdCategoriaDeImobilizado
            {
                get;
                set;
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdTipoDeManutencao
            {
                get;
                set;
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? HorimetroPrevisto
            {
                get;
                set;
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? KmPrevisto
            {
                get;
                set;
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public System.DateTime? DataPrevista
            {
                get;
                set;
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? HorimetroRealizado
            {
                get;
                set;
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal? KmRealizado
            {
                get;
                set;
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public System.DateTime? DataRealizada
            {
                get;
                set;
            }

            /// <summary>
            /// Nullable, so an item may have no business unit; such items are skipped by
            /// normalizaUnidadesDeNegocio and get a null name from Denormaliza.
            /// </summary>
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio
            {
                get;
                set;
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string TipoDeCiclo
            {
                get;
                set;
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal? HorimetroOdometroAtual
            {
                get;
                set;
            }

            /// <summary>
            /// These display strings are not part of the contract; Normaliza gathers them into the
            /// lookup tables and Denormaliza restores them from those tables.
            /// </summary>
            [IgnoreDataMember]
            public string DescricaoDoItemDeImobilizado
            {
                get;
                set;
            }

            [IgnoreDataMember]
            public string CodigoDeFrota
            {
                get;
                set;
            }

            [IgnoreDataMember]
            public string NomeDaCategoriaDeImobilizado
            {
                get;
                set;
            }

            [IgnoreDataMember]
            public string DescricaoDoTipoDeManutencao
            {
                get;
                set;
            }

            [IgnoreDataMember]
            public string NomeDaUnidadeDeNegocio
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Lookup entry created once per distinct asset by normalizaItensDeImobilizado; its Id
        /// equals the Item.IdItemDeImobilizado values that refer to it.
        /// </summary>
        [DataContract(Name = "DC265b", Namespace = "")]
        public class ItemDeImobilizado
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get;
                set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string CodigoDeFrota
            {
                get;
                set;
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Descricao
            {
                get;
                set;
            }
        }

        [DataContract(Name = "DC265c", Namespace = "")]
        public class CategoriaDeImobilizado
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get;
                set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get;
                set;
            }
        }

        [DataContract(Name = "DC265d", Namespace = "")]
        public class TipoDeManutencao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get;
                set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Descricao
            {
                get;
                set;
            }
        }

        [DataContract(Name = "DC265e", Namespace = "")]
        public class UnidadeDeNegocio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get;
                set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Read by Normaliza and Denormaliza without a null check, so it must be assigned before
        /// either is called.
        /// </summary>
        public List<Item> Itens
        {
            get;
            set;
        }

        /// <summary>
        /// Replaced as a whole on every Normaliza call, so entries added by hand beforehand are
        /// discarded; each key equals its entry's Id.
        /// </summary>
        public Dictionary<int, ItemDeImobilizado> ItensDeImobilizado
        {
            get;
            set;
        }

        public Dictionary<int, CategoriaDeImobilizado> CategoriasDeImobilizado
        {
            get;
            set;
        }

        public Dictionary<int, TipoDeManutencao> TiposDeManutencoes
        {
            get;
            set;
        }

        public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocios
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilds all four lookup tables from the current Itens. Each table is built
        /// independently, so if one throws on a conflicting id, the tables built before it have
        /// already been replaced.
        /// </summary>
        public void Normaliza()
        {
            normalizaItensDeImobilizado();
            normalizaCategoriasDeImobilizado();
            normalizaTiposDeManutencao();
            normalizaUnidadesDeNegocio();
        }

        /// <summary>
        /// Fills each item's display strings from the lookup tables. All four dictionaries must be
        /// non-null; an id missing from its table gives a null name.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                item.CodigoDeFrota = ItensDeImobilizado.ContainsKey(item.IdItemDeImobilizado) ? ItensDeImobilizado[item.IdItemDeImobilizado].CodigoDeFrota : null;
                item.DescricaoDoItemDeImobilizado = ItensDeImobilizado.ContainsKey(item.IdItemDeImobilizado) ? ItensDeImobilizado[item.IdItemDeImobilizado].Descricao : null;
                item.NomeDaCategoriaDeImobilizado = CategoriasDeImobilizado.ContainsKey(item.IdCategoriaDeImobilizado) ? CategoriasDeImobilizado[item.IdCategoriaDeImobilizado].Nome : null;
                item.DescricaoDoTipoDeManutencao = TiposDeManutencoes.ContainsKey(item.IdTipoDeManutencao) ? TiposDeManutencoes[item.IdTipoDeManutencao].Descricao : null;
                // A missing unit id gives null, but an id absent from the table gives an empty
                // string. For example, IdUnidadeDeNegocio null yields null, while
                // IdUnidadeDeNegocio 7 with no key 7 yields "".
                item.NomeDaUnidadeDeNegocio = !item.IdUnidadeDeNegocio.HasValue? null : UnidadesDeNegocios.ContainsKey(item.IdUnidadeDeNegocio.Value) ? UnidadesDeNegocios[item.IdUnidadeDeNegocio.Value].Nome : string.Empty;
            }
        }

        private void normalizaItensDeImobilizado()
        {
            // Grouping on id plus both strings collapses identical rows. Two items with id 5 and
            // the same fleet code and description form one group, but differing strings for id 5
            // form two groups.
            var itensDeImobilizado = Itens
                .GroupBy(item => new {item.IdItemDeImobilizado, item.CodigoDeFrota, item.DescricaoDoItemDeImobilizado})
                .Select(grupo => new ItemDeImobilizado
                {
                    Id = grupo.Key.IdItemDeImobilizado,
                    CodigoDeFrota = grupo.Key.CodigoDeFrota,
                    Descricao = grupo.Key.DescricaoDoItemDeImobilizado
                });

            // If two groups share an Id because the same asset id appeared with different strings,
            // ToDictionary throws ArgumentException. Each asset id must therefore carry one
            // consistent fleet code and description across all items.
            ItensDeImobilizado = itensDeImobilizado.ToDictionary(c => c.Id);
        }

        private void normalizaCategoriasDeImobilizado()
        {
            // Same scheme for categories: one group per distinct id and name pair, so one id with
            // two names yields two entries with that id.
            var categoriasDeImobilizado = Itens
                .GroupBy(item => new {item.IdCategoriaDeImobilizado, item.NomeDaCategoriaDeImobilizado})
                .Select(grupo => new CategoriaDeImobilizado
                {
                    Id = grupo.Key.IdCategoriaDeImobilizado,
                    Nome = grupo.Key.NomeDaCategoriaDeImobilizado
                });

            // Throws ArgumentException when a category id was seen with more than one name.
            CategoriasDeImobilizado = categoriasDeImobilizado.ToDictionary(c => c.Id);
        }

        private void normalizaTiposDeManutencao()
        {
            // Groups by maintenance type id and description; the description must be consistent
            // per id for the following ToDictionary to succeed.
            var tiposDeManutencoes = Itens
                .GroupBy(item => new {item.IdTipoDeManutencao, item.DescricaoDoTipoDeManutencao})
                .Select(grupo => new TipoDeManutencao
                {
                    Id = grupo.Key.IdTipoDeManutencao,
                    Descricao = grupo.Key.DescricaoDoTipoDeManutencao
                });

            // Throws ArgumentException on a type id seen with two descriptions.
            TiposDeManutencoes = tiposDeManutencoes.ToDictionary(e => e.Id);
        }

        private void normalizaUnidadesDeNegocio()
        {
            // Items without a business unit are filtered out first, so the key can use .Value
            // safely and no entry is created for a missing unit.
            var unidadesDeNegocios = Itens
                .Where(item => item.IdUnidadeDeNegocio.HasValue)
                .GroupBy(item => new {IdUnidadeDeNegocio = item.IdUnidadeDeNegocio.Value, item.NomeDaUnidadeDeNegocio})
                .Select(grupo => new UnidadeDeNegocio
                {
                    Id = grupo.Key.IdUnidadeDeNegocio,
                    Nome = grupo.Key.NomeDaUnidadeDeNegocio
                });

            // As above, a unit id paired with two different names makes ToDictionary throw
            // ArgumentException.
            UnidadesDeNegocios = unidadesDeNegocios.ToDictionary(e => e.Id);
        }

    }
}
