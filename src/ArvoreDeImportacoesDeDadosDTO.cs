/*
 * Holds data imports as a tree of type, year and month, with Parent links upward. Unlike the
 * export tree, it stops at month and has no business-unit level.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ArvoreDeImportacoesDeDadosDTO : DTOBase
    {
        public class NodeTipo
        {
            public string Tipo { get; set; }
            public List<NodeAno> Anos { get; set; }
        }
        
        public class NodeAno
        {
            /// <summary>
            /// Parent is filled by whoever builds the tree; nothing here checks that it matches the
            /// list that contains the node.
            /// </summary>
            public NodeTipo Parent { get; set; }
            public int Ano { get; set; }
            public List<NodeMes> Meses { get; set; }
        }
        
        public class NodeMes
        {
            public NodeAno Parent { get; set; }
            public int Mes { get; set; }
        }

        private List<NodeTipo> _tipos;
        
        public List<NodeTipo> Tipos 
        { 
            get { return _tipos; } 
            set { SetField(ref _tipos, value); } 
        }
    }
}
