/*
 * Builds a tree of integer-keyed nodes under RootNode, three levels deep for year, month and day,
 * and finds or adds the path down to a given leaf.
 */
using System.Collections.Generic;
using System.Linq;


namespace DataTransfer.DTO
{
    public  class ArvoreDeAutorizacoesDePagamentoDTO : DTOBase
    {
        public Node RootNode
        {
            get { return rootNode; }
            set
            {
                if (Equals(rootNode, value)) return;
                rootNode = value;
                OnPropertyChanged("RootNode");
            }
        }
        private Node rootNode;


        /// <summary>
        /// Walks year, then month, then day, reusing matching children; a repeated call with the
        /// same three numbers returns the same leaf node. RootNode and its Nodes list must be set
        /// beforehand.
        /// </summary>
        public Node LocalizaOuCriaNode(int ano, int mes, int dia)
        {
            var nodeAno = localizaOuCriaNode(RootNode, ano);
            var nodeMes = localizaOuCriaNode(nodeAno, mes);
            var nodeDia = localizaOuCriaNode(nodeMes, dia);
            return nodeDia;
        }


        private Node localizaOuCriaNode(Node nodePai, int id)
        {
            var nodeDoAno = nodePai.Nodes.Where(n => n.Id == id).FirstOrDefault();
            if (nodeDoAno != null) return nodeDoAno;
            nodeDoAno = new Node(id);
            nodeDoAno.Nodes = new List<Node>();
            nodePai.Nodes.Add(nodeDoAno);
            return nodeDoAno;
        }


        public class Node
        {
            public int Id { get; set; }
            public List<Node> Nodes { get; set; }


            /// <summary>
            /// Leaves Nodes null, so Add or a lookup through this node throws until a list is
            /// assigned.
            /// </summary>
            public Node()
            {
            }


            public Node(int id)
            {
                Id = id;
                Nodes = new List<Node>();
            }


            public Node Add(int id)
            {
                var node = new Node(id);
                Nodes.Add(node);
                return node;
            }
        }
    }
}
