/*
 * Tree model for an Aga TreeViewAdv that keeps a hidden RootItem whose single child, made by
 * SetupEmptyModel, is the visible top node of the data. Views ask it for children and leaf state
 * through TreePath objects, which are resolved by walking Parent links up or matching child
 * references down. The model raises insert, remove, change and structure events and keeps a plain
 * update flag that LoadAll sets while it rebuilds the tree. Static helpers add, remove and move
 * items, and removing or moving also deletes, copies or rewrites files and directories on disk.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Aga.Controls.Tree;
using System.Runtime.Serialization;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using Miritra.Zaltanex.TRI_KA_2.Components;
using System.IO;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class TRIKAFileModel : ITreeModel, ICloneable, IExtensibleDataObject
    {
        /// <summary>
        /// Hidden holder node that views never show; paths are built relative to it, and Nodes[0]
        /// under it is the data top node.
        /// </summary>
        private RootItem _root;
        private string baseDir;

        public TRIKAFileModel()
        {
           _root = new RootItem();
            _root.SetModel(this);
        }

        public RootItem Root
        {
            get { return _root; }
        }

        public override string ToString()
        {
            if (Root != null)
                return "Model: " + Root.Text;
            else return "Model: " + BaseDir;
        }

        public string BaseDir
        {
            get { return baseDir; }
            // A value that is already stored is ignored. All trailing backslashes are trimmed, so
            // "D:\TRIKA\" is stored as "D:\TRIKA". Null is stored unchanged.
            set
            {
                if (baseDir != value)
                { 
                    if (value != null && value.EndsWith("\\"))
                        baseDir = value.TrimEnd('\\');
                    else
                        baseDir = value;
                }
            }
        }

        public Collection<BaseItem> Nodes
        {
            get { return _root.Nodes; }
        }

        /// <summary>
        /// Pushes each node while climbing Parent links, so ToArray returns them top-down. For C
        /// under B under A under the root, the pushes are C, B, A and the path is [A, B, C]. A
        /// chain that reaches null before the root gives the empty path, the same result as for the
        /// root itself.
        /// </summary>
        public TreePath GetPath(BaseItem node)
        {
            if (node == _root)
                return TreePath.Empty;

            Stack<object> stack = new Stack<object>();
            while (node != _root)
            {
                stack.Push(node);
                if (node != null)
                    node = node.Parent;
                else
                    return TreePath.Empty;
            }

            return new TreePath(stack.ToArray());
        }

        /// <summary>
        /// Depth-first walk from the top node that steps into the first child when there is one and
        /// otherwise follows NextNode. The type must match exactly, so subclasses of the given type
        /// are not found. The walk needs at least one node under the root, because indexing an
        /// empty collection throws.
        /// </summary>
        public BaseItem FindNode(string text, Type type)
        {
            BaseItem root = _root.Nodes[0];

            while (root != null)
            {
                if (root.GetType() == type && text == root.Text)
                    return root;

                if (root.Nodes.Count > 0)
                    root = root.Nodes[0];
                else
                    root = root.NextNode;
            }

            return null;
        }

        /// <summary>
        /// An empty path stands for the hidden root.
        /// </summary>
        public BaseItem FindNode(TreePath path)
        {
            if (path.IsEmpty())
                return _root;
            else
                return FindNode(_root, path, 0);
        }

        /// <summary>
        /// Compares by reference at each level and returns null as soon as a path element is not a
        /// child of the node matched one level above.
        /// </summary>
        private BaseItem FindNode(BaseItem root, TreePath path, int level)
        {
            foreach (BaseItem item in root.Nodes)
            {
                if (item == path.FullPath[level])
                {
                    if (level == path.FullPath.Length - 1) return item;
                    else return FindNode(item, path, level + 1);
                }
            }
            return null;
        }

        /// <summary>
        /// Takes a list of Index values in which the first entry belongs to the hidden root.
        /// </summary>
        public BaseItem GetNodeByIndex(List<int> path)
        {
            if (path.Count == 0)
                return _root;
            else return GetNodeByIndex(_root, path, 0);
        }

        /// <summary>
        /// For the path [0, 2, 1], level 0 picks the root's child with Index 2. Level 1 picks that
        /// node's child with Index 1, and level 2 returns it because it is the last entry and its
        /// Index matches.
        /// </summary>
        private BaseItem GetNodeByIndex(BaseItem root, List<int> path, int level)
        {
            if (level == path.Count - 1 && root.Index == path[level]) return root;

            foreach (BaseItem item in root.Nodes)
            {
                if (item.Index == path[level + 1])
                    return GetNodeByIndex(item, path, level + 1);
            }
            return null;
        }

        /// <summary>
        /// Counts the item itself plus every descendant, filtered ones included, so a leaf gives 1.
        /// </summary>
        public int TotalNodeCount(BaseItem item)
        {
            int cnt = 1;
            foreach (BaseItem subItem in item.Nodes)
            {
                cnt += TotalNodeCount(subItem);
            }
            return cnt;
        }

        /// <summary>
        /// Counts the nodes in the subtree, including the item itself, whose EditState equals the
        /// given state.
        /// </summary>
        public int TotalNodeCountEdited(BaseItem item, BaseItem.ItemEditState state)
        {
            int cnt = 0;

            if (item.EditState == state)
                cnt = 1;

            foreach (BaseItem subItem in item.Nodes)
            {
                cnt += TotalNodeCountEdited(subItem, state);
            }
            return cnt;
        }

        /// <summary>
        /// Sets the same flag on the whole subtree, and GetChildren then leaves out the flagged
        /// nodes.
        /// </summary>
        public void SetFilter(BaseItem item, bool filter)
        {
            item.Filtered = filter;

            foreach (BaseItem subItem in item.Nodes)
            {
                SetFilter(subItem, filter);
            }
        }

        public void UpdateFilter()
        {
            return;
        }

        /// <summary>
        /// Returns null when the path does not resolve. Otherwise it returns the unfiltered
        /// children in order, which may be an empty list.
        /// </summary>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            List<BaseItem> items = null;
            BaseItem root = FindNode(treePath);
            if (root != null)
            {
                items = new List<BaseItem>();
                foreach (BaseItem item in root.Nodes)
                {
                    if (!item.Filtered)
                        items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// A path that does not resolve raises ArgumentException instead of giving an answer.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            BaseItem node = FindNode(treePath);
            if (node != null)
                return node.IsLeaf;
            else
                throw new ArgumentException("treePath");
        }

        #region ITreeModel Members

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        internal void OnNodesChanged(TreeModelEventArgs args)
        {
            if (NodesChanged != null)
                NodesChanged(this, args);
        }

        public event EventHandler<TreePathEventArgs> StructureChanged;
        public void OnStructureChanged(TreePathEventArgs args)
        {
            if (StructureChanged != null)
                StructureChanged(this, args);
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;
        /// <summary>
        /// Wraps the single inserted node and its index under the path of its parent.
        /// </summary>
        internal void OnNodeInserted(BaseItem parent, int index, BaseItem node)
        {
            if (NodesInserted != null)
            {
                TreePath path = GetPath(parent);
                TreeModelEventArgs args = new TreeModelEventArgs(
                    path, new int[] { index }, new object[] { node });
                NodesInserted(this, args);
            }
        }

        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        /// <summary>
        /// Same shape as the insert event, reporting the node's former index under its parent.
        /// </summary>
        internal void OnNodeRemoved(BaseItem parent, int index, BaseItem node)
        {
            if (NodesRemoved != null)
            {
                TreePath path = GetPath(parent);
                TreeModelEventArgs args = new TreeModelEventArgs(
                    path, new int[] { index }, new object[] { node });
                NodesRemoved(this, args);
            }
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Copies BaseDir and clones each node under the root. Drive, Info, ExtensionData, the
        /// update flag and the root's own text are not copied.
        /// </summary>
        public object Clone()
        {
            TRIKAFileModel m = new TRIKAFileModel();
            m.BaseDir = this.BaseDir;
            foreach (BaseItem anode in this.Root.Nodes)
            {
                BaseItem nc = (BaseItem)anode.Clone();
                m.Root.Nodes.Add(nc);
            }
            return m;
        }
        #endregion
        #region EventLock
        /// <summary>
        /// A single flag with no nesting count, so one EndUpdate clears it after any number of
        /// BeginUpdate calls.
        /// </summary>
        private bool updateing = false;

        public bool Updateing
        {
            get { return updateing; }
        }

        public void BeginUpdate()
        {
            updateing = true;
        }

        public void EndUpdate()
        {
            updateing = false;
        }
        #endregion

        #region SetupEmptyModel etc.
        /// <summary>
        /// Replaces everything under the root with one new top RootItem whose Parent is the hidden
        /// root.
        /// </summary>
        public static void SetupEmptyModel(TRIKAFileModel model)
        {

            if (model.Root == null)
                model = new TRIKAFileModel();
            else
                model.Root.Nodes.Clear();

            RootItem treeRoot = new RootItem("TRI-KA 2 Data", model);
            treeRoot.Parent = model.Root;

            model.Root.Nodes.Add(treeRoot);
        }
        #endregion

        #region Load & Save
        /// <summary>
        /// Resets the update flag in finally so that a failed load does not leave it set.
        /// </summary>
        public void LoadAll()
        {
            this.BeginUpdate();
            try
            {
                SetupEmptyModel(this);

                // The top node reads its index and then its children. Its text is replaced by
                // Drive, and its state is set to notSet so the freshly loaded data does not count
                // as edited.
                Root.Nodes[0].LoadIndex();
                Root.Nodes[0].LoadChildren();
                Root.Nodes[0].Text = Drive;
                Root.Nodes[0].EditState = BaseItem.ItemEditState.notSet;
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Needs a top node to exist, which LoadAll or SetupEmptyModel provides.
        /// </summary>
        public void SaveAll()
        {

            // CreateDirectory also creates any missing parent folders before the top node writes
            // into BaseDir.
            if (!Directory.Exists(BaseDir))
                Directory.CreateDirectory(BaseDir);

            this.Root.Nodes[0].SaveIndex();
            this.Root.Nodes[0].SaveChildren();
        }
        #endregion

        #region data extention
        public ExtensionDataObject ExtensionData { get; set; }
        #endregion

        #region manipulation
        /// <summary>
        /// The parent's type picks the child's type: Root gives Customer, Customer gives Object,
        /// Object gives Installation, and Installation gives String. Any other parent gives null.
        /// The name uses NextID + 1, so a NextID of 4 puts 5 into the format. The new child is
        /// marked Added.
        /// </summary>
        public static BaseItem AddNewChildItem(BaseItem item)
        {
            BaseItem newItem = null;
            if (item is RootItem)
            {
                newItem = new CustomerItem(string.Format(Strings.NewCustomer, item.NextID + 1), true, item);
                newItem.EditState = BaseItem.ItemEditState.Added;
                item.Nodes.Add(newItem);
            }

            if (item is CustomerItem)
            {
                newItem = new ObjectItem(string.Format(Strings.NewObject, item.NextID + 1), true, item);
                newItem.EditState = BaseItem.ItemEditState.Added;
                item.Nodes.Add(newItem);
            }

            if (item is ObjectItem)
            {
                newItem = new InstallationItem(string.Format(Strings.NewInstallation, item.NextID + 1), true, item);
                newItem.EditState = BaseItem.ItemEditState.Added;
                item.Nodes.Add(newItem);
            }

            if (item is InstallationItem)
            {
                newItem = new StringItem(string.Format(Strings.NewString, item.NextID + 1), true, item);
                newItem.EditState = BaseItem.ItemEditState.Added;
                item.Nodes.Add(newItem);
            }
            return newItem;
        }
        /// <summary>
        /// The root cannot be removed. A measurement lives in one file at Path, and other items own
        /// a directory at Dir. The item is marked Removed and its parent Changed before it is
        /// detached, and Parent must be set.
        /// </summary>
        public static void RemoveItem(BaseItem item)
        {
            if (item is RootItem)
                return;

            if (item is MeasurementItem)
            {
                item.EditState = BaseItem.ItemEditState.Removed; // node is changed
                item.Parent.EditState = BaseItem.ItemEditState.Changed; // parent node is changed
                if (item.Path != null)
                    IOHelpers.DeleteFileSave(item.Path);
                
                item.Parent.Nodes.Remove(item);
            }
            else
            {
                item.EditState = BaseItem.ItemEditState.Removed; // node is changed
                item.Parent.EditState = BaseItem.ItemEditState.Changed; // parent node is changed
                if (item.Dir != null)
                    IOHelpers.DeleteDirectorySave(item.Dir);
                
                item.Parent.Nodes.Remove(item);
            }
        }
        /// <summary>
        /// Old location and parent are captured before Parent and _id change, because Path and Dir
        /// are read again afterwards. The post-increment gives the item the parent's current NextID
        /// and advances the counter, so 7 becomes the id and the counter becomes 8.
        /// </summary>
        public static void MoveItem(BaseItem item, BaseItem NewParent)
        {
            if (item is RootItem)
                return;
            if (item is MeasurementItem)
            {
                string oldPath = item.Path;
                BaseItem oldParent = item.Parent;

                item.Parent = NewParent;
                item._id = NewParent.NextID++;
                item.EditState = BaseItem.ItemEditState.Added;
                item.SaveToFile();

                // Only after the item has been saved at its new place are the old file and the old
                // parent's index removed or rewritten.
                IOHelpers.DeleteFileSave(oldPath);
                oldParent.SaveIndex();
            }
            else
            {
                string oldDir = item.Dir;
                BaseItem oldParent = item.Parent;

                item.Parent = NewParent;
                item._id = NewParent.NextID++;
                item.EditState = BaseItem.ItemEditState.Added;

                // The directory is copied to the new Dir before the item saves there, and only
                // then is the old directory deleted.
                IOHelpers.CopyDirectory(new DirectoryInfo(oldDir), new DirectoryInfo(item.Dir));
                item.SaveToFile();
                IOHelpers.DeleteDirectorySave(oldDir);
                oldParent.SaveIndex();
            }
        }
        #endregion

        #region Info
        /// <summary>
        /// LoadAll uses Drive as the text of the top node.
        /// </summary>
        public string Drive { get; set; }
        public string Info { get; set; }
        #endregion
    }
}
