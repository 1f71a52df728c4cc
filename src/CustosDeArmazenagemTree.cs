/*
 * Holds a tree of Node objects whose root is exposed with change notification. Only replacing
 * RootNode notifies: Node raises nothing, and Equals compares nodes by reference, so adding nodes
 * under the current root goes unannounced.
 */
namespace DataTransfer.DTO {
    using System.Collections.Generic;

    public class CustosDeArmazenagemTree : DTOBase {
        Node rootNode;

        public Node RootNode {
            get {
                return rootNode;
            }

            set {
                var self = this;

                if (Equals(rootNode, value)) {
                    return;
                }

                rootNode = value;
                self.RaisePropertyChanged(PropertyNames.RootNode);
            }
        }

        public class Node {
            public int Id { get; set; }

            public string Texto { get; set; }

            public List<Node> Nodes { get; set; }

            /// <summary>
            /// Leaves Nodes null, so calling Add on a node made this way throws
            /// NullReferenceException until Nodes is assigned.
            /// </summary>
            public Node() {
            }

            public Node(int id, string texto) {
                Id = id;
                Texto = texto;
                Nodes = new List<Node>();
            }

            /// <summary>
            /// Returns the new child so building can continue one level down. For example,
            /// root.Add(1, "a").Add(2, "b") places b under a, and a under root.
            /// </summary>
            public Node Add(int id, string texto) {
                var x = new Node(id, texto);
                Nodes.Add(x);
                return x;
            }
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
