/*
 * Models data exports as a tree grouped by type, then year, month and business unit. Every level
 * below the root carries a Parent reference, so code holding a leaf can walk back up to its type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ArvoreDeExportacoesDeDadosDTO : DTOBase
    {
        public class NodeTipo
        {
            public string Tipo { get; set; }
            public List<NodeAno> Anos { get; set; }
        }

        public class NodeAno
        {
            /// <summary>
            /// Parent is an ordinary settable property: nothing here keeps it in step with the
            /// parent's child list, and once set it makes the object graph cyclic.
            /// </summary>
            public NodeTipo Parent { get; set; }
            public int Ano { get; set; }
            public List<NodeMes> Meses { get; set; }
        }

        public class NodeMes
        {
            public NodeAno Parent { get; set; }
            public int Mes { get; set; }
            public List<NodeUnidadeDeNegocio> Unidades { get; set; }
        }

        public class NodeUnidadeDeNegocio
        {
            public NodeMes Parent { get; set; }
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        private List<NodeTipo> _tipos;
        
        public List<NodeTipo> Tipos
        { 
            get { return _tipos; } 
            set { SetField(ref _tipos, value); } 
        }
    }
}
