/*
 * Carries maintenance rules as a flat list of items plus four id-keyed lookup tables for the asset
 * items, asset categories, maintenance types and business units those items reference. Normaliza
 * derives the tables from the descriptive text on each item. Denormaliza writes that text back
 * onto the items from the tables, so a list received with only ids can be filled in once the
 * tables are set. Only an item's id and rule fields take part in data contract serialization; its
 * descriptive fields are ignored there.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra;

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class RegrasDeManutencaoDTO : DTOBase
    {
        private List<Item> _itens;
        /// <summary>
        /// Keyed by asset item id. It is filled by Normaliza or assigned directly, and it is read
        /// by Denormaliza.
        /// </summary>
        private Dictionary<int, ItemDeImobilizado> _itensDeImobilizado;
        private Dictionary<int, CategoriaDeImobilizado> _categoriasDeImobilizado;
        private Dictionary<int, TipoDeManutencao> _tiposDeManutencoes;
        private Dictionary<int, UnidadeDeNegocio> _unidadesDeNegocios;

        public List<Item> Itens
        {
            get { return _itens; }
            set { SetProperty(ref _itens, value); }
        }

        public Dictionary<int, ItemDeImobilizado> ItensDeImobilizado
        {
            get { return _itensDeImobilizado; }
            set { SetProperty(ref _itensDeImobilizado, value); }
        }

        public Dictionary<int, CategoriaDeImobilizado> CategoriasDeImobilizado
        {
            get { return _categoriasDeImobilizado; }
            set { SetProperty(ref _categoriasDeImobilizado, value); }
        }

        public Dictionary<int, TipoDeManutencao> TiposDeManutencoes
        {
            get { return _tiposDeManutencoes; }
            set { SetProperty(ref _tiposDeManutencoes, value); }
        }

        public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocios
        {
            get { return _unidadesDeNegocios; }
            set { SetProperty(ref _unidadesDeNegocios, value); }
        }

        /// <summary>
        /// Requires Itens to be non-null. Each table is rebuilt from scratch and replaces the
        /// previous one through its property setter.
        /// </summary>
        public void Normaliza()
        {
            normalizaItensDeImobilizado();
            normalizaCategoriasDeImobilizado();
            normalizaTiposDeManutencao();
            normalizaUnidadesDeNegocio();
        }

        /// <summary>
        /// Requires Itens and all four tables to be non-null. An id missing from its table sets the
        /// matching description to null.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                item.CodigoDeFrota = ItensDeImobilizado.ContainsKey(item.IdItemDeImobilizado) ? ItensDeImobilizado[item.IdItemDeImobilizado].CodigoDeFrota : null;
                item.DescricaoDoItemDeImobilizado = ItensDeImobilizado.ContainsKey(item.IdItemDeImobilizado) ? ItensDeImobilizado[item.IdItemDeImobilizado].Descricao : null;
                item.NomeDaCategoriaDeImobilizado = CategoriasDeImobilizado.ContainsKey(item.IdCategoriaDeImobilizado) ? CategoriasDeImobilizado[item.IdCategoriaDeImobilizado].Nome : null;
                item.DescricaoDoTipoDeManutencao = TiposDeManutencoes.ContainsKey(item.IdTipoDeManutencao) ? TiposDeManutencoes[item.IdTipoDeManutencao].Descricao : null;
                // Business unit is optional. An item without one gets null, while an item whose id
                // is absent from the table gets an empty string, so the two cases stay
                // distinguishable.
                item.NomeDaUnidadeDeNegocio = !item.IdUnidadeDeNegocio.HasValue
                    ? null
                    : UnidadesDeNegocios.ContainsKey(item.IdUnidadeDeNegocio.Value) ? UnidadesDeNegocios[item.IdUnidadeDeNegocio.Value].Nome : string.Empty;
            }
        }

        private void normalizaItensDeImobilizado()
        {
            // Grouping on the id together with the code and description collapses items sharing id
            // 5 and the same texts into one entry. If one item says "Trator" and another "Trator
            // 2", they form two groups with id 5, and ToDictionary throws ArgumentException on the
            // duplicate key.
            var itens = Itens
                .GroupBy(item => new { Id = item.IdItemDeImobilizado, item.CodigoDeFrota, Descricao = item.DescricaoDoItemDeImobilizado })
                .Select(grupo => new ItemDeImobilizado { Id = grupo.Key.Id, CodigoDeFrota = grupo.Key.CodigoDeFrota, Descricao = grupo.Key.Descricao });
            ItensDeImobilizado = itens.ToDictionary(c => c.Id);
        }

        private void normalizaCategoriasDeImobilizado()
        {
            // Same rule as for asset items: one id carried with two different names makes
            // ToDictionary throw.
            var categorias = Itens
                .GroupBy(item => new { Id = item.IdCategoriaDeImobilizado, Nome = item.NomeDaCategoriaDeImobilizado })
                .Select(grupo => new CategoriaDeImobilizado { Id = grupo.Key.Id, Nome = grupo.Key.Nome });
            CategoriasDeImobilizado = categorias.ToDictionary(c => c.Id);
        }

        private void normalizaTiposDeManutencao()
        {
            // Same duplicate-key rule applies. The id is an int, so items left at 0 all fall under
            // key 0 and must share one description.
            var tipos = Itens
                .GroupBy(item => new { Id = item.IdTipoDeManutencao, Descricao = item.DescricaoDoTipoDeManutencao })
                .Select(grupo => new TipoDeManutencao { Id = grupo.Key.Id, Descricao = grupo.Key.Descricao });
            TiposDeManutencoes = tipos.ToDictionary(e => e.Id);
        }

        private void normalizaUnidadesDeNegocio()
        {
            // Items with no business unit are filtered out before grouping so that .Value cannot
            // throw, and they get no table entry.
            var unidades = Itens
                .Where(item => item.IdUnidadeDeNegocio.HasValue)
                .GroupBy(item => new { Id = item.IdUnidadeDeNegocio.Value, Nome = item.NomeDaUnidadeDeNegocio })
                .Select(grupo => new UnidadeDeNegocio { Id = grupo.Key.Id, Nome = grupo.Key.Nome });
            UnidadesDeNegocios = unidades.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Serialized under a short contract name with an empty namespace. Each data member also
        /// uses a one-letter name, so renaming a C# property leaves the wire format unchanged, but
        /// changing a Name value does not.
        /// </summary>
        [DataContract(Name = "DC247", Namespace = "")]
        public class Item : DTOBase
        {
            private int _id;
            private byte[] _timeStamp;
            private int _idItemDeImobilizado;
            private int _idCategoriaDeImobilizado;
            private int _idTipoDeManutencao;
            private string _tipoDeCiclo;
            private int _ciclo;
            private decimal? _horasPrimeiraOcorrencia;
            private decimal? _kmPrimeiraOcorrencia;
            private DateTime? _dataPrimeiraOcorrencia;
            private bool _isAtiva;
            private int? _idUnidadeDeNegocio;
            private decimal? _ultimaLeituraDeHorimetroOdometro;
            private string _descricaoDoItemDeImobilizado;
            private string _codigoDeFrota;
            private string _nomeDaCategoriaDeImobilizado;
            private string _descricaoDoTipoDeManutencao;
            private string _nomeDaUnidadeDeNegocio;

            /// <summary>
            /// EmitDefaultValue false leaves zero, false and null values out of the serialized
            /// form, and a reader gets the type default back for them.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get { return _id; }
                set { SetProperty(ref _id, value); }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get { return _timeStamp; }
                set { SetProperty(ref _timeStamp, value); }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdItemDeImobilizado
            {
                get { return _idItemDeImobilizado; }
                set { SetProperty(ref _idItemDeImobilizado, value); }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdCategoriaDeImobilizado
            {
                get { return _idCategoriaDeImobilizado; }
                set { SetProperty(ref _idCategoriaDeImobilizado, value); }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdTipoDeManutencao
            {
                get { return _idTipoDeManutencao; }
                set { SetProperty(ref _idTipoDeManutencao, value); }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string TipoDeCiclo
            {
                get { return _tipoDeCiclo; }
                set { SetProperty(ref _tipoDeCiclo, value); }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int Ciclo
            {
                get { return _ciclo; }
                set { SetProperty(ref _ciclo, value); }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? HorasPrimeiraOcorrencia
            {
                get { return _horasPrimeiraOcorrencia; }
                set { SetProperty(ref _horasPrimeiraOcorrencia, value); }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? KmPrimeiraOcorrencia
            {
                get { return _kmPrimeiraOcorrencia; }
                set { SetProperty(ref _kmPrimeiraOcorrencia, value); }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public DateTime? DataPrimeiraOcorrencia
            {
                get { return _dataPrimeiraOcorrencia; }
                set { SetProperty(ref _dataPrimeiraOcorrencia, value); }
            }

            /// <summary>
            /// False is omitted like any other default, so an absent member reads back as inactive.
            /// </summary>
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public bool IsAtiva
            {
                get { return _isAtiva; }
                set { SetProperty(ref _isAtiva, value); }
            }

            /// <summary>
            /// Null, meaning no business unit, is omitted from the output, and Denormaliza gives
            /// such items a null unit name.
            /// </summary>
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio
            {
                get { return _idUnidadeDeNegocio; }
                set { SetProperty(ref _idUnidadeDeNegocio, value); }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal? UltimaLeituraDeHorimetroOdometro
            {
                get { return _ultimaLeituraDeHorimetroOdometro; }
                set { SetProperty(ref _ultimaLeituraDeHorimetroOdometro, value); }
            }

            /// <summary>
            /// Not serialized. It is filled by Denormaliza from ItensDeImobilizado and read by
            /// Normaliza to build that table.
            /// </summary>
            [IgnoreDataMember]
            public string DescricaoDoItemDeImobilizado
            {
                get { return _descricaoDoItemDeImobilizado; }
                set { SetProperty(ref _descricaoDoItemDeImobilizado, value); }
            }

            [IgnoreDataMember]
            public string CodigoDeFrota
            {
                get { return _codigoDeFrota; }
                set { SetProperty(ref _codigoDeFrota, value); }
            }

            [IgnoreDataMember]
            public string NomeDaCategoriaDeImobilizado
            {
                get { return _nomeDaCategoriaDeImobilizado; }
                set { SetProperty(ref _nomeDaCategoriaDeImobilizado, value); }
            }

            [IgnoreDataMember]
            public string DescricaoDoTipoDeManutencao
            {
                get { return _descricaoDoTipoDeManutencao; }
                set { SetProperty(ref _descricaoDoTipoDeManutencao, value); }
            }

            [IgnoreDataMember]
            public string NomeDaUnidadeDeNegocio
            {
                get { return _nomeDaUnidadeDeNegocio; }
                set { SetProperty(ref _nomeDaUnidadeDeNegocio, value); }
            }
        }

        /// <summary>
        /// Table entry built by normalizaItensDeImobilizado, one per distinct combination of id and
        /// texts.
        /// </summary>
        public class ItemDeImobilizado
        {
            public int Id { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Descricao { get; set; }
        }

        /// <summary>
        /// Built from the grouped id and name of each item's category.
        /// </summary>
        public class CategoriaDeImobilizado
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class TipoDeManutencao
        {
            public int Id { get; set; }
            public string Descricao { get; set; }
        }

        /// <summary>
        /// Entries exist only for ids present on at least one item; Denormaliza's empty-string case
        /// covers ids the table lacks.
        /// </summary>
        public class UnidadeDeNegocio
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}

#pragma warning restore 1591
