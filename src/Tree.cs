/*
 * Builds a tree of nodes. A new Tree starts with an empty root Node, and each Node holds an id,
 * text, arbitrary data, a checked flag and its child list. Setters raise change notifications
 * through DTOBase only when the value differs.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
	public class Tree
	{
		public Tree.Node RootNode { get; set; }

		public Tree() { RootNode = new Node(); }

		public class Node : DTOBase
		{
			private int id;
			private string text;
			private object data;
			private bool nodeChecked;
			private List<Tree.Node> nodes;

			public int Id { get => id; set { if (id == value) return; id = value; ofp(ks.Id); } }

			public string Text { get => text; set { if (string.Equals(text,value,System.StringComparison.Ordinal)) return; text = value; ofp(ks.Text); } }

			public object Data { get => data; set { if (object.Equals(data,value)) return; data = value; ofp(ks.Data); } }

			public bool Checked { get => nodeChecked; set { if (nodeChecked == value) return; nodeChecked = value; ofp(ks.Checked); } }

			/// <summary>
			/// Compared by reference: adding or removing children in the existing list raises
			/// nothing; only assigning a different list notifies.
			/// </summary>
			public List<Tree.Node> Nodes { get => nodes; set { if (object.Equals(nodes,value)) return; nodes = value; ofp(ks.Nodes); } }

			/// <summary>
			/// Every constructor assigns a new child list first, so Nodes is non-null right after
			/// construction.
			/// </summary>
			public Node() { Nodes = new List<Node>(); }

			/// <summary>
			/// Assignments run through the setters, so only differing values notify. For example,
			/// Node(1, "A", null, false) notifies Id (0 to 1) and Text (null to "A"), but not Data
			/// or Checked, which already equal their defaults.
			/// </summary>
			public Node(int id, string text, object data, bool isChecked) { Nodes = new List<Node>(); Id = id; Text = text; Data = data; Checked = isChecked; }

			public Node(int id, string text, object data) { Nodes = new List<Node>(); Id = id; Text = text; Data = data; }

			public Node(string text, object data) { Nodes = new List<Node>(); Text = text; Data = data; }

			public Node(string text) { Nodes = new List<Node>(); Text = text; }

			protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
		}
	}
}
