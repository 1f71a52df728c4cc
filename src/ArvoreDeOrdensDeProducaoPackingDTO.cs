/*
 * Describes a tree for data transfer: a list of packing houses, each with its years, and each year
 * with its months; only the outer class carries the change-notification attribute.
 */
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ArvoreDeOrdensDeProducaoPackingDTO
    {
        public List<NodePackingHouse> PackingHouses { get; set; }

        public class NodePackingHouse
        {
            public int? IdPackingHouse { get; set; }

            public string NomeDaPackingHouse { get; set; }

            public List<NodeAno> Anos { get; set; }
        }

        public class NodeAno
        {
            public int Ano { get; set; }

            public List<NodeMes> Meses { get; set; }
        }

        public class NodeMes
        {
            public int Mes { get; set; }
        }
    }
}
