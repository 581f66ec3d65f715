// Stand-in for the Aga.Controls tree view library, written from the project's callers; see README.
// Model side: paths, model interface and event arguments, plus the small types the designers set.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>Path from the top level down to an item; entries are the model's items.</summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath(new object[0]);

        public TreePath(object[] path)
        {
            FullPath = path;
        }

        public object[] FullPath { get; }

        public bool IsEmpty()
        {
            return FullPath.Length == 0;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path)
        {
            Path = path;
        }

        public TreePath Path { get; }
    }

    public class TreeModelEventArgs : TreePathEventArgs
    {
        public TreeModelEventArgs(TreePath parent, int[] indices, object[] children)
            : base(parent)
        {
            Indices = indices;
            Children = children;
        }

        public int[] Indices { get; }

        public object[] Children { get; }
    }

    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);

        bool IsLeaf(TreePath treePath);

        event EventHandler<TreeModelEventArgs> NodesChanged;

        event EventHandler<TreeModelEventArgs> NodesInserted;

        event EventHandler<TreeModelEventArgs> NodesRemoved;

        event EventHandler<TreePathEventArgs> StructureChanged;
    }

    /// <summary>Kept by the tree; tooltips are not shown by this stand-in.</summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }

    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(TreeNodeAdv node, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; }
    }

    /// <summary>Where a drag would drop: on Node, or before or after it.</summary>
    public struct DropPosition
    {
        public DropPosition(TreeNodeAdv node, NodePosition position)
        {
            Node = node;
            Position = position;
        }

        public TreeNodeAdv Node { get; }

        public NodePosition Position { get; }
    }

    /// <summary>Kept by the tree; the stand-in shows no columns.</summary>
    public class TreeColumn : Component
    {
        public SortOrder SortOrder { get; set; }
    }

    public enum NodePosition
    {
        Inside,
        Before,
        After
    }

    public enum TreeSelectionMode
    {
        Single,
        Multi
    }

    public enum ImageScaleMode
    {
        Clip
    }
}
