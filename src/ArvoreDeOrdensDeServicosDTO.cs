/*
 * Holds a tree of nodes, each with an id, a text and a list of child nodes, under one root, and
 * raises PropertyChanged when the root is replaced. Children are added with Node.Add or AddNode,
 * and neither of them raises the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
  public class ArvoreDeOrdensDeServicosDTO : INotifyPropertyChanged
  {
    public class Node
    {
      /// <summary>
      /// Leaves Nodes null, so calling Add or AddNode on a node built this way throws until Nodes
      /// is given a list.
      /// </summary>
      public Node()
      {

      }

      public Node(int id, string texto)
      {
        this.Id = id;
        this.Texto = texto;
        this.Nodes = new List<Node>();
      }
      public int Id { get; set; }
      public string Texto { get; set; }
      public List<Node> Nodes { get; set; }

      public Node Add(int id, string texto)
      {
        var childNode = new Node(id, texto);
        this.Nodes.Add(childNode);
        return childNode;
      }
    }

    private Node rootNode;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public Node RootNode
    {
      get => this.rootNode;
      set
      {
        // Node does not override Equals, so this compares references: assigning the same instance
        // again raises no event.
        if (Equals(this.rootNode, value))
        {
          return;
        }

        this.rootNode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.RootNode)));
      }
    }
    public Node AddNode(Node parentNode, int id, string texto)
    {
      var node = new Node(id, texto);
      parentNode.Nodes.Add(node);
      return node;
    }

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      this.PropertyChanged?.Invoke(this, eventArgs);
    }
  }

}
