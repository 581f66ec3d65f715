// Stand-in for the Aga.Controls tree view library, written from the project's callers; see README.
// Node controls: components that name the item property each part of a row shows.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl : Component
    {
        /// <summary>The tree whose NodeControls holds this control.</summary>
        internal TreeViewAdv Parent { get; set; }

        public TreeColumn ParentColumn { get; set; }

        public int LeftMargin { get; set; }

        /// <summary>Asked by the number column (NodeNumericUpDown) before it shows a node's value.</summary>
        public event EventHandler<NodeControlValueEventArgs> IsVisibleValueNeeded;

        /// <summary>True, unless an IsVisibleValueNeeded handler sets Value to false.</summary>
        internal bool IsVisible(TreeNodeAdv node)
        {
            var args = new NodeControlValueEventArgs(node) { Value = true };
            IsVisibleValueNeeded?.Invoke(this, args);
            return args.Value is bool b && b;
        }
    }

    /// <summary>A control bound to the item property named by DataPropertyName.</summary>
    public abstract class BindableControl : NodeControl
    {
        public string DataPropertyName { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        internal object GetValue(TreeNodeAdv node)
        {
            return node.Tag?.GetType().GetProperty(DataPropertyName ?? "")?.GetValue(node.Tag);
        }

        internal void SetValue(TreeNodeAdv node, object value)
        {
            node.Tag?.GetType().GetProperty(DataPropertyName ?? "")?.SetValue(node.Tag, value);
        }
    }

    public abstract class InteractiveControl : BindableControl
    {
        public bool EditEnabled { get; set; }

        public event EventHandler<NodeControlValueEventArgs> IsEditEnabledValueNeeded;

        /// <summary>EditEnabled, unless an IsEditEnabledValueNeeded handler sets Value to false.</summary>
        internal bool CanEdit(TreeNodeAdv node)
        {
            var args = new NodeControlValueEventArgs(node) { Value = EditEnabled };
            if (EditEnabled)
            {
                IsEditEnabledValueNeeded?.Invoke(this, args);
            }
            return args.Value is bool b && b;
        }
    }

    public abstract class EditableControl : InteractiveControl
    {
        public bool EditOnClick { get; set; }

        /// <summary>Starts editing the selected node's label (text control only).</summary>
        public void BeginEdit()
        {
            Parent?.BeginEdit(this);
        }
    }

    public class NodeIcon : BindableControl
    {
        public ImageScaleMode ScaleMode { get; set; }
    }

    public class NodeStateIcon : NodeIcon
    {
    }

    /// <summary>The first NodeTextBox of a tree gives the node text.</summary>
    public class NodeTextBox : EditableControl
    {
        public event EventHandler<DrawEventArgs> DrawText;

        public event EventHandler<LabelEventArgs> LabelChanged;

        internal void OnDrawText(DrawEventArgs e)
        {
            DrawText?.Invoke(this, e);
        }

        internal void OnLabelChanged(LabelEventArgs e)
        {
            LabelChanged?.Invoke(this, e);
        }
    }

    /// <summary>Bound to a CheckState property; shown as the tree's check boxes.</summary>
    public class NodeCheckBox : InteractiveControl
    {
        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        internal void OnCheckStateChanged(TreePathEventArgs e)
        {
            CheckStateChanged?.Invoke(this, e);
        }
    }

    /// <summary>Its value is shown at the right edge of each row; it is edited outside the tree.</summary>
    public class NodeNumericUpDown : EditableControl
    {
        public decimal Increment { get; set; } = 1;

        public decimal Minimum { get; set; }

        public decimal Maximum { get; set; } = 100;
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; }
    }

    public class NodeControlValueEventArgs : NodeEventArgs
    {
        public NodeControlValueEventArgs(TreeNodeAdv node)
            : base(node)
        {
        }

        public object Value { get; set; }
    }

    public class DrawEventArgs : NodeEventArgs
    {
        public DrawEventArgs(TreeNodeAdv node, Font font, Color textColor)
            : base(node)
        {
            Font = font;
            TextColor = textColor;
        }

        public Font Font { get; set; }

        public Color TextColor { get; set; }
    }

    public class LabelEventArgs : EventArgs
    {
        public LabelEventArgs(object subject, string oldLabel, string newLabel)
        {
            Subject = subject;
            OldLabel = oldLabel;
            NewLabel = newLabel;
        }

        public object Subject { get; }

        public string OldLabel { get; }

        public string NewLabel { get; }
    }
}
