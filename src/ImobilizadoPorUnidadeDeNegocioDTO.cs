/*
 * Nests fixed-asset values in three levels: Grupos maps int keys to a Grupo with
 * IdUnidadeDeNegocio, each Grupo maps int keys to a Subgrupo with IdContaContabil, and each
 * Subgrupo lists Item entries with a decimal Valor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ImobilizadoPorUnidadeDeNegocioDTO
    {
        public Dictionary<int, Grupo> Grupos { get; set; }

        /// <summary>
        /// The data-contract names DC093 to DC095 and the member names A and B are what serialized
        /// data carries, so renaming a property leaves that form unchanged, while changing a Name
        /// breaks it.
        /// </summary>
        [DataContract(Name = "DC093")]
        public class Grupo
        {
            [DataMember(Name = "A")]
            public int IdUnidadeDeNegocio { get; set; }

            [DataMember(Name = "B")]
            public Dictionary<int, Subgrupo> Subgrupos { get; set; }
        }

        [DataContract(Name = "DC094")]
        public class Subgrupo
        {
            [DataMember(Name = "A")]
            public int IdContaContabil { get; set; }

            [DataMember(Name = "B")]
            public List<Item> Itens { get; set; }
        }

        [DataContract(Name = "DC095")]
        public class Item
        {
            [DataMember(Name = "A")]
            public int IdItemDeImobilizado { get; set; }

            [DataMember(Name = "B")]
            public decimal Valor { get; set; }
        }
    }
}
