/*
 * Holds a service-order tree of Node objects, each with an id, text and child list. AddNode on the
 * DTO and Add on a node both create a node, append it to the parent's children and return it for
 * further nesting.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ArvoreOrdensDeServicoDTO : DTOBase
    {
        private Node _rootNode;
        public Node RootNode
        {
            get { return _rootNode; }
            set
            {
                // Reassigning the same node raises no change notification.
                if (Equals(_rootNode, value)) return;
                _rootNode = value;
                OnPropertyChanged(() => RootNode);
            }
        }

        public Node AddNode(Node parentNode, int id, string texto)
        {
            var node = new Node(id, texto);

            parentNode.Nodes.Add(node);

            return node;
        }

        public class Node
        {
            /// <summary>
            /// Leaves Nodes null, so assign a list before calling Add on this node or passing it to
            /// AddNode.
            /// </summary>
            public Node()
            {
            }

            public Node(int id, string texto)
            {
                Id = id;
                Texto = texto;
                Nodes = new List<Node>();
            }

            public int Id { get; set; }
            public string Texto { get; set; }

            //Filhos
            public List<Node> Nodes { get; set; }

            public Node Add(int id, string texto)
            {
                var node = new Node(id, texto);

                Nodes.Add(node);

                return node;
            }
        }
    }
}
