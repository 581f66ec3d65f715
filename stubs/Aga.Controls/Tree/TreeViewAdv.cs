// Stand-in for the Aga.Controls tree view library, written from the project's callers; see README.
// TreeViewAdv: an ITreeModel shown through one docked System.Windows.Forms.TreeView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class TreeViewAdv : Control
    {
        private const int IconSize = 16;

        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, LabelEdit = true };
        private readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        private readonly ConditionalWeakTable<Image, string> imageKeys = new ConditionalWeakTable<Image, string>();
        private readonly Dictionary<Font, Font> fonts = new Dictionary<Font, Font>();
        private ITreeModel model;
        private TreeNodeAdv lastSelected;
        private int updateCount;
        private bool selectionPending;
        private bool refreshing;
        private bool syncPosted;

        public TreeViewAdv()
        {
            Root = new TreeNodeAdv(this, null, null);
            NodeControls = new NodeControlList(this);
            Controls.Add(view);
            view.AfterSelect += (s, e) => CheckSelection();
            view.NodeMouseClick += (s, e) =>
            {
                // A right click selects, so the context menu acts on the clicked node.
                if (e.Button == MouseButtons.Right)
                {
                    SelectedNode = Wrap(e.Node);
                }
            };
            view.NodeMouseDoubleClick += (s, e) => NodeMouseDoubleClick?.Invoke(this, new TreeNodeAdvMouseEventArgs(Wrap(e.Node), e));
            view.ItemDrag += (s, e) =>
            {
                TreeNodeAdv node = Wrap(e.Item as TreeNode);
                SelectedNode = node;
                ItemDrag?.Invoke(this, new ItemDragEventArgs(e.Button, node));
            };
            view.DragEnter += (s, e) => OnDragEnter(SetDropPosition(e));
            view.DragOver += (s, e) =>
            {
                OnDragOver(SetDropPosition(e));
                if (DropPosition.Node == null)
                {
                    e.Effect = DragDropEffects.None;
                }
            };
            view.DragDrop += (s, e) => OnDragDrop(e);
            view.DragLeave += (s, e) => OnDragLeave(e);
            view.BeforeLabelEdit += (s, e) => e.CancelEdit = TextControl?.CanEdit(Wrap(e.Node)) != true;
            view.AfterLabelEdit += OnAfterLabelEdit;
            view.AfterCheck += OnAfterCheck;
            view.DrawNode += OnDrawNode;
            // The number sits at the right edge, which Mono does not repaint on its own.
            view.SizeChanged += (s, e) => view.Invalidate();
        }

        public event ItemDragEventHandler ItemDrag;

        public event EventHandler<TreeNodeAdvMouseEventArgs> NodeMouseDoubleClick;

        public event EventHandler SelectionChanged;

        /// <summary>With ShowNodeToolTips, gives each row its tool tip (asked with the row's check box).</summary>
        public IToolTipProvider DefaultToolTipProvider { get; set; }

        // Kept for the designers; the stand-in does not use them.
        public Color DragDropMarkColor { get; set; }

        public bool InactiveSelection { get; set; }

        public Color LineColor { get; set; }

        /// <summary>
        /// SelectionMode is stored but never read in this stub, so at most one node is ever
        /// selected, while the library's TreeViewAdv also supports selecting several nodes at once.
        /// </summary>
        public TreeSelectionMode SelectionMode { get; set; }

        public bool ShowNodeToolTips
        {
            get => view.ShowNodeToolTips;
            set => view.ShowNodeToolTips = value;
        }

        public bool DisplayDraggingNodes { get; set; }

        public bool AutoRowHeight { get; set; }

        /// <summary>
        /// UseColumns and Columns are only stored here: no column headers are shown, and each row
        /// is a single TreeView label. The library lays its node controls out in those columns when
        /// UseColumns is set.
        /// </summary>
        public bool UseColumns { get; set; }

        public Collection<TreeColumn> Columns { get; } = new Collection<TreeColumn>();

        public Collection<NodeControl> NodeControls { get; }

        /// <summary>The hidden node above the top level (Level 0, Tag null).</summary>
        public TreeNodeAdv Root { get; }

        /// <summary>The node under the mouse during the last DragEnter/DragOver.</summary>
        public DropPosition DropPosition { get; private set; }

        /// <summary>Setting it builds the whole node tree from the model at once.</summary>
        public ITreeModel Model
        {
            get => model;
            set
            {
                if (model != null)
                {
                    Bind(model, false);
                }
                model = value;
                if (model != null)
                {
                    Bind(model, true);
                }
                view.BeginUpdate();
                view.Nodes.Clear();
                Root.ChildList.ForEach(n => n.Parent = null);
                Root.ChildList.Clear();
                try
                {
                    if (model != null)
                    {
                        Sync(Root, TreePath.Empty, true);
                    }
                }
                catch (Exception)
                {
                    // A model that fails while building leaves a partial tree.
                }
                view.EndUpdate();
                lastSelected = SelectedNode;
                PostSync();
            }
        }

        public TreeNodeAdv SelectedNode
        {
            get
            {
                TreeNodeAdv node = Wrap(view.SelectedNode);
                return node != null && IsAttached(node) ? node : null;
            }
            set
            {
                view.SelectedNode = value?.Inner;
                CheckSelection();
            }
        }

        /// <summary>The selected node, if any (single selection only).</summary>
        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get
            {
                TreeNodeAdv node = SelectedNode;
                return (node == null ? new TreeNodeAdv[0] : new[] { node }).ToList().AsReadOnly();
            }
        }

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set
            {
                base.AllowDrop = value;
                view.AllowDrop = value;
            }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get => base.ContextMenuStrip;
            set
            {
                base.ContextMenuStrip = value;
                view.ContextMenuStrip = value;
            }
        }

        private NodeTextBox TextControl => NodeControls.OfType<NodeTextBox>().FirstOrDefault();

        /// <summary>Empty gives Root; null if an item on the path is not shown.</summary>
        public TreeNodeAdv FindNode(TreePath path)
        {
            TreeNodeAdv node = Root;
            foreach (object item in path.FullPath)
            {
                node = node.ChildList.Find(c => c.Tag == item);
                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        public void ScrollTo(TreeNodeAdv node)
        {
            node.Inner?.EnsureVisible();
        }

        public void ClearSelection()
        {
            SelectedNode = null;
        }

        public void ExpandAll()
        {
            view.ExpandAll();
        }

        public void CollapseAll()
        {
            view.CollapseAll();
        }

        public void BeginUpdate()
        {
            updateCount++;
            view.BeginUpdate();
        }

        /// <summary>Raises one SelectionChanged for all selection changes since BeginUpdate.</summary>
        public void EndUpdate()
        {
            view.EndUpdate();
            if (updateCount > 0 && --updateCount == 0)
            {
                CheckSelection();
                if (selectionPending)
                {
                    selectionPending = false;
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Drags the selected node as a TreeNodeAdv[].</summary>
        public void DoDragDropSelectedNodes(DragDropEffects allowedEffects)
        {
            if (SelectedNode != null)
            {
                var data = new DataObject();
                data.SetData(typeof(TreeNodeAdv[]), new[] { SelectedNode });
                view.DoDragDrop(data, allowedEffects);
            }
        }

        /// <summary>Called by NodeTextBox.BeginEdit; IsEditEnabledValueNeeded is asked in BeforeLabelEdit.</summary>
        internal void BeginEdit(EditableControl control)
        {
            if (control == TextControl)
            {
                SelectedNode?.Inner.BeginEdit();
            }
        }

        /// <summary>Sets up check boxes and the icon list after NodeControls changed.</summary>
        internal void SetupControls()
        {
            int icons = NodeControls.OfType<NodeIcon>().Count();
            view.ImageList = null;
            images.Images.Clear();
            images.ImageSize = new Size(IconSize * Math.Max(1, icons), IconSize);
            view.ImageList = icons > 0 ? images : null;
            view.CheckBoxes = NodeControls.OfType<NodeCheckBox>().Any();
            view.DrawMode = NodeControls.OfType<NodeNumericUpDown>().Any() ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            if (model != null)
            {
                FullSync();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PostSync();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            PostSync();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            view.BackColor = BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && model != null)
            {
                Bind(model, false);
            }
            base.Dispose(disposing);
        }

        private static TreeNodeAdv Wrap(TreeNode node)
        {
            return node?.Tag as TreeNodeAdv;
        }

        private bool IsAttached(TreeNodeAdv node)
        {
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            return node == Root;
        }

        private void Bind(ITreeModel m, bool on)
        {
            if (on)
            {
                m.NodesChanged += OnNodesChanged;
                m.NodesInserted += OnNodesInsertedOrRemoved;
                m.NodesRemoved += OnNodesInsertedOrRemoved;
                m.StructureChanged += OnStructureChanged;
            }
            else
            {
                m.NodesChanged -= OnNodesChanged;
                m.NodesInserted -= OnNodesInsertedOrRemoved;
                m.NodesRemoved -= OnNodesInsertedOrRemoved;
                m.StructureChanged -= OnStructureChanged;
            }
        }

        private void OnNodesChanged(object sender, TreeModelEventArgs e)
        {
            OnModelEvent(sender, e, parent =>
            {
                foreach (TreeNodeAdv node in parent.ChildList)
                {
                    if (e.Children == null || Array.IndexOf(e.Children, node.Tag) >= 0)
                    {
                        UpdateValues(node);
                    }
                }
            });
        }

        private void OnNodesInsertedOrRemoved(object sender, TreeModelEventArgs e)
        {
            OnModelEvent(sender, e, parent => Sync(parent, e.Path, false));
        }

        private void OnStructureChanged(object sender, TreePathEventArgs e)
        {
            OnModelEvent(sender, e, parent => Sync(parent, e.Path, true));
        }

        /// <summary>
        /// Applies a model event to the node at e.Path. Events from other threads only post a full
        /// sync to the UI thread. Errors are swallowed: the model may be half-way through a change.
        /// </summary>
        private void OnModelEvent(object sender, TreePathEventArgs e, Action<TreeNodeAdv> apply)
        {
            if (sender != model || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                PostSync();
                return;
            }
            try
            {
                TreeNodeAdv parent = e.Path == null ? null : FindNode(e.Path);
                if (parent != null)
                {
                    apply(parent);
                }
            }
            catch (Exception)
            {
                // The posted full sync below catches up.
            }
            CheckSelection();
            // Items also change without telling the model, so everything is read again soon.
            PostSync();
        }

        /// <summary>Queues one FullSync on the UI thread (several requests are merged).</summary>
        private void PostSync()
        {
            if (!syncPosted && IsHandleCreated && !IsDisposed)
            {
                syncPosted = true;
                BeginInvoke((Action)FullSync);
            }
        }

        private void FullSync()
        {
            syncPosted = false;
            if (model == null || IsDisposed)
            {
                return;
            }
            try
            {
                Sync(Root, TreePath.Empty, true);
            }
            catch (Exception)
            {
                // A model changed by another thread meanwhile is synced again by its next event.
            }
            CheckSelection();
        }

        /// <summary>
        /// Makes the children of parent match model.GetChildren(path), matching items by
        /// reference, and reads their values. New nodes get their whole subtree; deep also syncs
        /// the subtrees of existing nodes.
        /// </summary>
        private void Sync(TreeNodeAdv parent, TreePath path, bool deep)
        {
            var items = model.GetChildren(path)?.Cast<object>().ToList();
            if (items == null)
            {
                return;
            }
            TreeNodeCollection inner = parent.Inner == null ? view.Nodes : parent.Inner.Nodes;
            List<TreeNodeAdv> kids = parent.ChildList;
            var wanted = new HashSet<object>(items, ReferenceComparer.Instance);
            for (int i = kids.Count - 1; i >= 0; i--)
            {
                if (!wanted.Contains(kids[i].Tag))
                {
                    kids[i].Parent = null;
                    inner.Remove(kids[i].Inner);
                    kids.RemoveAt(i);
                }
            }
            Dictionary<object, TreeNodeAdv> existing = kids.ToDictionary(k => k.Tag, ReferenceComparer.Instance);
            for (int i = 0; i < items.Count; i++)
            {
                object item = items[i];
                bool fresh = !existing.TryGetValue(item, out TreeNodeAdv node);
                if (fresh)
                {
                    node = new TreeNodeAdv(this, item, new TreeNode()) { Parent = parent };
                }
                if (fresh || kids[i] != node)
                {
                    if (!fresh)
                    {
                        kids.Remove(node);
                        inner.Remove(node.Inner);
                    }
                    kids.Insert(i, node);
                    inner.Insert(i, node.Inner);
                }
                if (fresh || deep)
                {
                    // Subtree first: DrawText handlers may look up nodes below this one.
                    Sync(node, new TreePath(path.FullPath.Concat(new[] { item }).ToArray()), deep);
                    UpdateValues(node);
                }
            }
        }

        /// <summary>Reads text, icons and check state from the item and raises DrawText.</summary>
        private void UpdateValues(TreeNodeAdv node)
        {
            bool wasRefreshing = refreshing;
            refreshing = true;
            try
            {
                TreeNode inner = node.Inner;
                NodeTextBox text = TextControl;
                string label = text == null ? Convert.ToString(node.Tag) : Convert.ToString(text.GetValue(node));
                if (inner.Text != label)
                {
                    inner.Text = label;
                }

                var icons = NodeControls.OfType<NodeIcon>().ToList();
                if (icons.Count > 0)
                {
                    string key = GetImageKey(icons.Select(icon => icon.GetValue(node) as Image).ToList());
                    if (inner.ImageKey != key)
                    {
                        inner.ImageKey = key;
                        inner.SelectedImageKey = key;
                    }
                }

                NodeCheckBox check = NodeControls.OfType<NodeCheckBox>().FirstOrDefault();
                if (check != null)
                {
                    // Indeterminate is shown checked; a click then unchecks it, as in the model.
                    bool isChecked = check.GetValue(node) is CheckState state && state != CheckState.Unchecked;
                    if (inner.Checked != isChecked)
                    {
                        inner.Checked = isChecked;
                    }
                }

                string tip = DefaultToolTipProvider?.GetToolTip(node, check) ?? "";
                if (inner.ToolTipText != tip)
                {
                    inner.ToolTipText = tip;
                }

                if (text != null)
                {
                    var args = new DrawEventArgs(node, view.Font, SystemColors.ControlText);
                    text.OnDrawText(args);
                    Font font = null;
                    if (args.Font != null && !args.Font.Equals(view.Font) && !fonts.TryGetValue(args.Font, out font))
                    {
                        font = args.Font;
                        fonts.Add(font, font);
                    }
                    Color color = args.TextColor == SystemColors.ControlText ? Color.Empty : args.TextColor;
                    if (inner.NodeFont != font)
                    {
                        inner.NodeFont = font;
                    }
                    if (inner.ForeColor != color)
                    {
                        inner.ForeColor = color;
                    }
                }
            }
            finally
            {
                refreshing = wasRefreshing;
            }
        }

        /// <summary>
        /// The image list key for a row's icons (side by side, each clipped to 16x16), keyed by
        /// image content: the item getters may return a new Image each time.
        /// </summary>
        private string GetImageKey(List<Image> icons)
        {
            string key = string.Join("|", icons.Select(img => img == null ? "-" : imageKeys.GetValue(img, ContentKey)));
            if (!images.Images.ContainsKey(key))
            {
                var bmp = new Bitmap(images.ImageSize.Width, images.ImageSize.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    for (int i = 0; i < icons.Count; i++)
                    {
                        if (icons[i] != null)
                        {
                            g.SetClip(new Rectangle(i * IconSize, 0, IconSize, IconSize));
                            g.DrawImage(icons[i], i * IconSize, 0, icons[i].Width, icons[i].Height);
                        }
                    }
                }
                images.Images.Add(key, bmp);
            }
            return key;
        }

        private static string ContentKey(Image img)
        {
            using (var bmp = new Bitmap(img))
            {
                BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var bytes = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                bmp.UnlockBits(data);
                using (MD5 md5 = MD5.Create())
                {
                    return bmp.Width + "x" + bmp.Height + ":" + Convert.ToBase64String(md5.ComputeHash(bytes));
                }
            }
        }

        /// <summary>Raises SelectionChanged (or notes it until EndUpdate) if the selection moved.</summary>
        private void CheckSelection()
        {
            TreeNodeAdv current = SelectedNode;
            if (current == lastSelected)
            {
                return;
            }
            lastSelected = current;
            if (updateCount > 0)
            {
                selectionPending = true;
            }
            else
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private DragEventArgs SetDropPosition(DragEventArgs e)
        {
            Point p = view.PointToClient(new Point(e.X, e.Y));
            TreeNode node = view.GetNodeAt(p);
            NodePosition position = NodePosition.Inside;
            if (node != null)
            {
                float fraction = (p.Y - node.Bounds.Top) / (float)Math.Max(1, node.Bounds.Height);
                position = fraction < 0.3f ? NodePosition.Before : fraction > 0.7f ? NodePosition.After : NodePosition.Inside;
            }
            DropPosition = new DropPosition(Wrap(node), position);
            return e;
        }

        /// <summary>Writes the new label through the text control's DataPropertyName.</summary>
        private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The node shows the item's value, not the typed one.
            e.CancelEdit = true;
            TreeNodeAdv node = Wrap(e.Node);
            NodeTextBox text = TextControl;
            if (e.Label == null || node == null || text == null)
            {
                return;
            }
            string oldLabel = node.Inner.Text;
            text.SetValue(node, e.Label);
            UpdateValues(node);
            text.OnLabelChanged(new LabelEventArgs(node.Tag, oldLabel, e.Label));
        }

        /// <summary>A user click: Unchecked becomes Checked, anything else Unchecked.</summary>
        private void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNodeAdv node = Wrap(e.Node);
            NodeCheckBox check = NodeControls.OfType<NodeCheckBox>().FirstOrDefault();
            if (refreshing || node == null || check == null)
            {
                return;
            }
            bool editable = check.CanEdit(node);
            if (editable)
            {
                // Each click here only toggles between Checked and Unchecked, whatever the check
                // box's settings. The library's NodeCheckBox can also step through Indeterminate.
                bool wasUnchecked = !(check.GetValue(node) is CheckState state) || state == CheckState.Unchecked;
                check.SetValue(node, wasUnchecked ? CheckState.Checked : CheckState.Unchecked);
            }
            UpdateValues(node);
            if (editable)
            {
                check.OnCheckStateChanged(new TreePathEventArgs(node.Path));
            }
        }

        /// <summary>
        /// Owner drawn with a NodeNumericUpDown: the text as usual (Mono leaves a selected one
        /// undrawn), and the control's value, read at each paint, at the right edge of the row.
        /// </summary>
        private void OnDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            Color color = selected ? SystemColors.HighlightText : e.Node.ForeColor.IsEmpty ? view.ForeColor : e.Node.ForeColor;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? view.Font, e.Bounds.Location, color);
            TreeNodeAdv node = Wrap(e.Node);
            // The value is painted as plain right-aligned text and cannot be changed in the tree.
            // The library's NodeNumericUpDown edits it in a NumericUpDown.
            NodeNumericUpDown number = NodeControls.OfType<NodeNumericUpDown>().First();
            if (node != null && number.IsVisible(node))
            {
                var column = new Rectangle(0, e.Bounds.Top, view.ClientSize.Width - 8, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(number.GetValue(node)), view.Font, column, view.ForeColor, TextFormatFlags.Right);
            }
        }

        /// <summary>Matches model items by reference, whatever their Equals and GetHashCode do.</summary>
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        /// <summary>NodeControls: tells each control its tree and updates the tree's setup.</summary>
        private class NodeControlList : Collection<NodeControl>
        {
            private readonly TreeViewAdv owner;

            public NodeControlList(TreeViewAdv owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, NodeControl item)
            {
                base.InsertItem(index, item);
                item.Parent = owner;
                owner.SetupControls();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                owner.SetupControls();
            }
        }
    }
}
