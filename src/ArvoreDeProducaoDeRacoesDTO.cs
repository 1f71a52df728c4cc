/*
 * Holds a year–month–day tree of integers: each NodeAno lists NodeMes entries, and each NodeMes
 * lists NodeDia entries. The lists are null until assigned.
 */
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ArvoreDeProducaoDeRacoesDTO
    {
        public List<NodeAno> Anos { get; set; }

        #region DTO that form this class.

        public class NodeAno
        {
            public int Ano { get; set; }
            public List<NodeMes> Meses { get; set; }
        }

        public class NodeMes
        {
            public int Mes { get; set; }
            public List<NodeDia> Dias { get; set; }
        }

        public class NodeDia
        {
            /// <summary>
            /// Leaf of the tree; it carries only the day number.
            /// </summary>
            public int Dia { get; set; }
        }

        #endregion
    }
}
