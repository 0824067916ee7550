// Stand-in for the vendor's tree: a WinForms TreeView whose nodes nest and check. Own code written
// from this repository's callers, not the vendor's library.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView
    {
        public AdvTree() { Nodes = new NodeCollection(base.Nodes); }

        public new NodeCollection Nodes { get; }
        /// <summary>
        /// The columns are only held here, and a plain TreeView draws no column headers, while the
        /// library's tree shows its columns.
        /// </summary>
        public Collection<ColumnHeader> Columns { get; } = new Collection<ColumnHeader>();

        /// <summary>The user cannot check a disabled node.</summary>
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (e.Node is Node n && !n.Enabled && e.Action != TreeViewAction.Unknown) e.Cancel = true;
            base.OnBeforeCheck(e);
        }
    }

    public class Node : TreeNode
    {
        private bool enabled = true;

        public Node(string text) { Nodes = new NodeCollection(base.Nodes); Text = text; }

        public new NodeCollection Nodes { get; }
        public new Node Parent => base.Parent as Node;
        public bool HasChildNodes => Nodes.Count > 0;
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; ForeColor = value ? Color.Empty : SystemColors.GrayText; }
        }
    }

    public class ColumnHeader
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        private readonly TreeNodeCollection nodes;

        internal NodeCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public int Count => nodes.Count;
        public Node this[int index] => (Node)nodes[index];
        public void Add(Node node) => nodes.Add(node);
        public IEnumerator<Node> GetEnumerator() => nodes.Cast<Node>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
