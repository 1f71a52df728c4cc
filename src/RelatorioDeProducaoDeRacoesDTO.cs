/*
 * Production rows reference stock items and granjas by id. Normaliza builds id-keyed dictionaries
 * from the rows' navigation objects, and Denormaliza puts the dictionary entries back onto the
 * rows. Only the ids and production data are data members of ProducaoDTO, so after deserialization
 * Denormaliza must run before ItemDeEstoque or Granja are read.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class RelatorioDeProducaoDeRacoesDTO
    {
        public Dictionary<Int32, ItemDeEstoqueDTO> ItensDeEstoque { get; set; }
        public Dictionary<Int32, GranjaDTO> Granjas { get; set; }
        public List<ProducaoDTO> Producoes { get; set; }

        /// <summary>
        /// Popula <see cref="ItensDeEstoque"/> e <see cref="Granjas"/> e na propriedade de navegação carrega , desse jeito salvamos espaço na serialização removendo objetos repetidos.
        /// </summary>
        public void Normaliza()
        {
            // Both dictionaries are replaced, not merged, so earlier contents are discarded;
            // Producoes must be non-null.
            ItensDeEstoque = new Dictionary<Int32, ItemDeEstoqueDTO>();
            Granjas = new Dictionary<Int32, GranjaDTO>();

            foreach (var p in Producoes)
            {
                // The first row for an id supplies the stored object. For example, rows with item
                // ids 5, 5, 7 give two entries, and the second row's object is not kept. A row
                // whose navigation object is null stores null under its id.
                if (!ItensDeEstoque.ContainsKey(p.IdItemDeEstoque))
                {
                    ItensDeEstoque.Add(p.IdItemDeEstoque, p.ItemDeEstoque);
                }

                if (!Granjas.ContainsKey(p.IdGranja))
                {
                    Granjas.Add(p.IdGranja, p.Granja);
                }
            }
        }

        /// <summary>
        /// Carrega as propriedades de navegação a partir de <see cref="ItensDeEstoque"/> e <see cref="Granjas"/>
        /// </summary>
        public void Denormaliza()
        {
            foreach (var producao in Producoes)
            {
                // The indexer throws KeyNotFoundException when a row's id has no entry, so both
                // dictionaries must cover every id in Producoes. Rows that share an id end up
                // sharing one object.
                producao.ItemDeEstoque = ItensDeEstoque[producao.IdItemDeEstoque];
                producao.Granja = Granjas[producao.IdGranja];
            }
        }

        [DataContract(Name = "DC089a", Namespace = "")]
        public class ProducaoDTO
        {
            private DateTime dataDeProducao;

            /// <summary>
            /// Every assigned date passes through ToUtc before it is stored.
            /// </summary>
            [DataMember(Name = "A")]
            public DateTime DataDeProducao { get => dataDeProducao; set => dataDeProducao = value.ToUtc(); }
            [DataMember(Name = "B")]
            public Int32 IdItemDeEstoque { get; set; }
            [DataMember(Name = "C")]
            public Int32 IdGranja { get; set; }
            [DataMember(Name = "D")]
            public Decimal QuantidadeProduzida { get; set; }

            [IgnoreDataMember]
            public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
            [IgnoreDataMember]
            public GranjaDTO Granja { get; set; }
        }

        [DataContract(Name = "DC089b", Namespace = "")]
        public class ItemDeEstoqueDTO
        {
            [DataMember(Name = "A")]
            public Int32 Id { get; set; }
            [DataMember(Name = "B")]
            public String Nome { get; set; }
        }

        [DataContract(Name = "DC089c", Namespace = "")]
        public class GranjaDTO
        {
            [DataMember(Name = "A")]
            public Int32 Id { get; set; }
            [DataMember(Name = "B")]
            public String Nome { get; set; }
        }
    }
}
