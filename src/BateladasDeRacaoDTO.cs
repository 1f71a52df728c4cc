/*
 * Holds one batch of feed-production data: a flat list of batches, plus lookup tables of stock
 * items, feed categories and farms keyed by id. Each item in the tables is one of the nested
 * data-contract types. After the tables are filled, Denormaliza resolves each stored id into the
 * matching object from those tables. The serialized contract and member names are short codes, so
 * renaming a C# property leaves the serialized form unchanged, but changing a Name value does not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class BateladasDeRacaoDTO
    {
        public List<BateladaDTO> Bateladas { set; get; }
        public Dictionary<int, ItemDeEstoqueDTO> ItensDeEstoque { set; get; }
        public Dictionary<int, CategoriaDeRacaoDTO> CategoriasDeRacoes { set; get; }
        public Dictionary<int, GranjaDTO> Granjas { set; get; }

        /// <summary>
        /// Replaces ids with object references in place: categories into stock items, then stock
        /// items into batches, and farms into each destination. All four collections must be
        /// non-null, and every id used must exist in its table. A missing key makes the dictionary
        /// indexer throw KeyNotFoundException, and a batch whose Destinos is null causes a
        /// NullReferenceException.
        /// </summary>
        public void Denormaliza()
        {
            foreach (ItemDeEstoqueDTO itemDeEstoqueDTO in ItensDeEstoque.Values)
            {
                // Items without a category keep CategoriaDeRacao as it was; only ids that are
                // present are looked up.
                if (itemDeEstoqueDTO.IdCategoriaDeRacao.HasValue)
                {
                    itemDeEstoqueDTO.CategoriaDeRacao = CategoriasDeRacoes[(int)itemDeEstoqueDTO.IdCategoriaDeRacao];
                }
            }

            foreach (var batelada in Bateladas)
            {
                // Batches with the same IdItemDeEstoque get the same ItemDeEstoqueDTO instance, so
                // a change made through one batch is visible through all of them.
                batelada.ItemDeEstoque = ItensDeEstoque[batelada.IdItemDeEstoque];
                foreach (var destino in batelada.Destinos)
                {
                    destino.Granja = Granjas[destino.IdGranja];
                }
            }
        }

        /// <summary>
        /// With EmitDefaultValue = false on every member, values equal to their type default (0,
        /// null, false) are left out of the serialized output and come back as that default.
        /// </summary>
        [DataContract(Name = "DC225", Namespace = "")]
        public class BateladaDTO
        {
            private DateTime? dataDeProducao;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdBatelada { set; get; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int NumeroDaBatelada { set; get; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime? DataDeProducao
            {
                get => dataDeProducao;
                // Each assigned value is passed through the ToUtc extension before it is stored,
                // so the getter returns the normalized value rather than what the caller set.
                set => dataDeProducao = value.ToUtc();
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdItemDeEstoque { set; get; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public ItemDeEstoqueDTO ItemDeEstoque { set; get; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdOrdemDeCarregamento { set; get; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal QuantidadeAProduzir { set; get; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal QuantidadeProduzida { set; get; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string Observacoes { set; get; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public List<DestinoDTO> Destinos { set; get; }
        }

        [DataContract(Name = "DC225a", Namespace = "")]
        public class ItemDeEstoqueDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { set; get; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { set; get; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdCategoriaDeRacao { set; get; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public CategoriaDeRacaoDTO CategoriaDeRacao { set; get; }
        }

        [DataContract(Name = "DC225b", Namespace = "")]
        public class CategoriaDeRacaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public bool IsAtiva { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public bool IsMedicada { get; set; }
        }

        [DataContract(Name = "DC225c", Namespace = "")]
        public class GranjaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC225d", Namespace = "")]
        public class DestinoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdPedido { set; get; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdGranja { set; get; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public GranjaDTO Granja { set; get; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal Quantidade { set; get; }

            /// <summary>
            /// The two members below are marked IgnoreDataMember, so they are never serialized and
            /// are always at their defaults after deserialization.
            /// </summary>
            [IgnoreDataMember]
            public int IdBatelada { set; get; }

            [IgnoreDataMember]
            public DateTime? DataDeProducao { set; get; }
        }
    }
}
