// Stand-in for the Aga.Controls tree view library, written from the project's callers; see README.
// A node of TreeViewAdv: wraps one System.Windows.Forms.TreeNode (none for the hidden Root).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv tree;

        internal TreeNodeAdv(TreeViewAdv tree, object tag, TreeNode inner)
        {
            this.tree = tree;
            Tag = tag;
            Inner = inner;
            if (inner != null)
            {
                inner.Tag = this;
            }
            Children = ChildList.AsReadOnly();
        }

        /// <summary>The wrapped node; null for Root.</summary>
        internal TreeNode Inner { get; }

        internal List<TreeNodeAdv> ChildList { get; } = new List<TreeNodeAdv>();

        /// <summary>The model item; null for Root.</summary>
        public object Tag { get; }

        /// <summary>Root for a top-level node; null for Root and for a removed node.</summary>
        public TreeNodeAdv Parent { get; internal set; }

        public ReadOnlyCollection<TreeNodeAdv> Children { get; }

        public int Level => Parent == null ? 0 : Parent.Level + 1;

        public bool IsExpanded
        {
            get => Inner == null || Inner.IsExpanded;
            set
            {
                if (Inner != null && value)
                {
                    Inner.Expand();
                }
                else if (Inner != null)
                {
                    Inner.Collapse();
                }
            }
        }

        public bool IsSelected
        {
            get => tree.SelectedNode == this;
            set
            {
                if (value)
                {
                    tree.SelectedNode = this;
                }
                else if (IsSelected)
                {
                    tree.ClearSelection();
                }
            }
        }

        public void Expand()
        {
            IsExpanded = true;
        }

        /// <summary>The model path of this node (Empty for Root).</summary>
        internal TreePath Path
        {
            get
            {
                var items = new List<object>();
                for (TreeNodeAdv n = this; n.Parent != null; n = n.Parent)
                {
                    items.Insert(0, n.Tag);
                }
                return items.Count == 0 ? TreePath.Empty : new TreePath(items.ToArray());
            }
        }
    }
}
