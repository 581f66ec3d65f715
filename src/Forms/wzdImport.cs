/*
 * Runs a four-page wizard that merges measurement items from a .txf archive or a .tri file into a
 * working copy of the loaded data model. Page 0 picks the file. Page 1 reads the file into
 * ImportModel (tvImport) beside WizardModel (tvFile), a clone of FileModel, and each move, add,
 * rename or delete the user makes there sets an EditState on the item. Page 2 shows a marked-up
 * copy of WizardModel and counts the marked items, and page 3 replays those marks onto FileModel
 * on a BackgroundWorker, writing each touched item with SaveToFile. Back and Next only switch
 * tabs; the work for each page runs in wizardPages1_Selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    internal partial class wzdImport : Form
    {
        private BindingSource FilelistBindingSource = new BindingSource();
        /// <summary>
        /// Items from the data file that were marked Removed in tvFile. The count drives the
        /// confirmation on leaving the summary page, and DoApply empties the list after an apply
        /// run that does not throw.
        /// </summary>
        private List<BaseItem> deletedItems = new List<BaseItem>();
        /// <summary>
        /// The two colours of the double separator line that pnlButtons_Paint draws along the top
        /// of the button panel.
        /// </summary>
        private Color _darkColor = SystemColors.ControlDark;
        private Color _lightColor = SystemColors.ControlLightLight;
        /// <summary>
        /// The apply worker stays null until page 3 has been entered, so btnCancel_Click tests it
        /// before cancelling.
        /// </summary>
        private BackgroundWorker bckgWorker = null;

        /// <summary>
        /// The caller sets this before showing the form. Load falls back to an empty model when it
        /// is null, and ApplyChanges writes the accepted edits into it.
        /// </summary>
        internal TRIKAFileModel FileModel { get; set; }
        /// <summary>
        /// Editable copy shown in tvFile. Edits only mark its items, and ApplyChanges reaches the
        /// matching FileModel item through each item's ClonedFrom.
        /// </summary>
        private TRIKAFileModel WizardModel;
        /// <summary>
        /// Holds the contents of the chosen file for tvImport. It is cleared whenever page 0 is
        /// selected again.
        /// </summary>
        private TRIKAFileModel ImportModel;

        public wzdImport()
        {
            InitializeComponent();
            pibWizardSide.Image = Images.Import_1;

            // Created in the constructor so that tvImport has a model before any page logic runs;
            // ReadFile and wizardPages1_Selected both use it without a null check.
            ImportModel = new TRIKAFileModel();
            ImportModel.BaseDir = null;
            tvImport.Model = ImportModel;

            // NodeTextIsEditEnabled decides per node whether a label may be edited, and a finished
            // rename marks the item Changed through nodeTextBox1_LabelChanged.
            nodeTextBox1.IsEditEnabledValueNeeded += new EventHandler<NodeControlValueEventArgs>(NodeTextIsEditEnabled);
            nodeTextBox1.LabelChanged += new EventHandler<LabelEventArgs>(nodeTextBox1_LabelChanged);
        }

        private void wzdImport_Load(object sender, EventArgs e)
        {
            if (FileModel == null)
            {
                WizardModel = new TRIKAFileModel();
                TRIKAFileModel.SetupEmptyModel(WizardModel);
            }
            else
            {
                // Edits go to a clone, so FileModel stays untouched until ApplyChanges runs.
                // ApplyChanges uses the clone's ClonedFrom links to find the original items.
                WizardModel = (TRIKAFileModel)FileModel.Clone();
            }
            tvFile.Model = WizardModel;

            WizardModel.BaseDir = null;
            // The title above tvFile shows the text of the model's first top-level node, its root
            // item.
            lblDataTitle.Text = WizardModel.Nodes[0].Text;
        }

        /// <summary>
        /// Cleanup runs on every close, whether the user finished, cancelled, or the apply worker
        /// closed the form.
        /// </summary>
        private void wzdImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Temp folders are removed on a worker so closing the form does not wait for the disk.
            // A worker of its own: Mono closes the form before btnCancel_Click runs, which must
            // still find the apply worker (or none) in bckgWorker.
            BackgroundWorker cleaner = new BackgroundWorker();
            cleaner.DoWork += new DoWorkEventHandler(this.CleanTemp);
            cleaner.RunWorkerAsync();
        }

        /// <summary>
        /// Removes both models' base folders with their contents. Any exception is swallowed so
        /// that closing never shows an error.
        /// </summary>
        private void CleanTemp(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                Directory.Delete(WizardModel.BaseDir, true);
                Directory.Delete(ImportModel.BaseDir, true);
            }
            catch (Exception) { } // ignore error
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancellation is only requested. DoApply checks CancellationPending after each node,
            // so items already written to FileModel remain written.
            if (bckgWorker != null)
                if (bckgWorker.IsBusy)
                    bckgWorker.CancelAsync();
            this.Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back only goes from page 1 to 0 and from 2 to 1; page 0 and page 3 disable the
            // button in wizardPages1_Selected.
            switch (wizardPages1.SelectedIndex) 
            {
                case 1:
                    wizardPages1.SelectedTab = tabPage0;
                    break;
                case 2:
                    wizardPages1.SelectedTab = tabPage1;
                    break;
                default:
                    break;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next only changes the selected tab, and the page work follows in
            // wizardPages1_Selected.
            switch (wizardPages1.SelectedIndex)
            {
                case 0:
                    wizardPages1.SelectedTab = tabPage1;
                    break;
                case 1:
                    wizardPages1.SelectedTab = tabPage2;
                    break;
                case 2:
                    // Leaving the summary with pending deletions asks for confirmation, showing
                    // their count. Answering No keeps page 2, and the break skips the move to page
                    // 3.
                    if (deletedItems.Count > 0)
                        if (MessageBox.Show(string.Format(Strings.MsgConfDeleteItem, deletedItems.Count),
                                            Strings.MsgConfDeleteItemCaption,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.No)
                        {
                            wizardPages1.SelectedTab = tabPage2;
                            break;
                        }
                    wizardPages1.SelectedTab = tabPage3;
                    break;
                case 3:
                    Close();
                    break;
                default:
                    break;
            }
        }

        private void wizardPages1_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                // Next is enabled only for a path that names an existing file. ImportModel is
                // emptied so that the next visit to page 1 reads the file afresh.
                case 0:
                    btnBack.Enabled = false;
                    btnNext.Enabled = File.Exists(edtLocation.Text);
                    pibWizardSide.Image = Images.Import2;
                    ImportModel.Nodes.Clear();
                    break;
                case 1:
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = Strings.WzrdBtnNext;
                    pibWizardSide.Image = Images.Import2;
                    using (HourGlass cursor = new HourGlass())
                    {
                        // The file is read again on each entry to page 1. On failure ReadFile has
                        // already shown the message, and the trees are not expanded.
                        if (ReadFile() == false)
                        {
                            // Deferred until this handler has returned: Mono does not show a
                            // page selected inside the TabControl's own Selected event.
                            BeginInvoke(new MethodInvoker(delegate { wizardPages1.SelectedTab = tabPage0; }));
                            break;
                        }
                    }
                    // expand the root and all import nodes
                    tvFile.Root.Children[0].Expand();
                    // tvFile only has its root opened, while every node of the imported data is
                    // shown.
                    tvImport.ExpandAll();
                    break;
                case 2:
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = Strings.WzrdBtnFinish;
                    pibWizardSide.Image = Images.Import4;
                    // UpdateSummary also sets applyToChange, which page 3 uses as the progress bar
                    // maximum.
                    UpdateSummary();
                    break;
                case 3:
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    pibWizardSide.Image = Images.Import4;
                    lblApplyItem.Text = "";
                    // The start time and counter feed the remaining-time estimate in
                    // ApplyProgressChanged. The bar maximum is the number of marked items counted
                    // on the summary page.
                    applyStart = DateTime.Now;
                    applyChanged = 0;
                    progressBarApply.Maximum = applyToChange;
                    UseWaitCursor = true;                                // show hourglass
                    // A new worker is built on each entry. Progress reporting and cancellation are
                    // switched on for ApplyProgressChanged and btnCancel_Click.
                    this.bckgWorker = new BackgroundWorker();
                    this.bckgWorker.WorkerReportsProgress = true;
                    this.bckgWorker.WorkerSupportsCancellation = true;
                    this.bckgWorker.DoWork += new DoWorkEventHandler(this.DoApply);
                    this.bckgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ApplyCompleted);
                    this.bckgWorker.ProgressChanged += new ProgressChangedEventHandler(this.ApplyProgressChanged);
                    this.bckgWorker.RunWorkerAsync();
                    break;
                default:
                    break;
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. Accepting writes the new path into
            // edtLocation, which raises edtLocation_TextChanged and so updates Next.
            OpenFileDialog OpenDataFilesDialog = new OpenFileDialog();
            OpenDataFilesDialog.Filter = Strings.FilterTXFTRI;
            OpenDataFilesDialog.FileName = edtLocation.Text;
            if (OpenDataFilesDialog.ShowDialog() == DialogResult.OK)
                edtLocation.Text = OpenDataFilesDialog.FileName;
            OpenDataFilesDialog.Dispose();
        }

        private void edtLocation_TextChanged(object sender, EventArgs e)
        {
            // A folder path or a path to a missing file leaves Next disabled on page 0.
            btnNext.Enabled = File.Exists(edtLocation.Text);
        }

        /// <summary>
        /// Returns true once ImportModel holds the file's tree. Any exception, including the
        /// unsupported-extension case, shows the path and the message and returns false.
        /// </summary>
        private bool ReadFile()
        {
            try
            {
                // .txf archives (as wzdExport writes them) and .tri files are accepted. Any other
                // extension goes to the same error message as a failed read.
                if (Path.GetExtension(edtLocation.Text).Equals(".txf", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // A fixed folder under the user's temp path is used. It is removed first, so
                    // that files left over from an earlier run cannot mix into this load.
                    string tempDir = Path.Combine(Path.GetTempPath(), "SOL-4000Imp");
                    if (Directory.Exists(tempDir))
                        Directory.Delete(tempDir, true);

                    using (ZipFile archive = ZipFile.Read(edtLocation.Text))
                    {
                        // The password and AES-256 setting come from wzdExport, so the archives it
                        // writes can be decrypted here.
                        archive.Password = wzdExport.ArchivePassword;                    // decypher password
                        archive.Encryption = EncryptionAlgorithm.WinZipAes256;           // for decryption

                        // Add the event handler
                        archive.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                        foreach (ZipEntry entry in archive)
                        {
                            // Each entry path is checked before anything is written. A single
                            // entry that resolves outside tempDir, such as "../a.tri", aborts the
                            // whole read through the catch below.
                            if (!IsInsideFolder(tempDir, entry.FileName))
                                throw new Exception("Invalid entry name in archive: " + entry.FileName);
                            // Existing files of the same name in tempDir are replaced without
                            // asking.
                            entry.Extract(tempDir, ExtractExistingFileAction.OverwriteSilently);  // extract the files
                        }
                    }
                    // LoadAll reads from BaseDir, so BaseDir points at the extraction folder only
                    // for the load and is cleared again afterwards.
                    ImportModel.BaseDir = tempDir;
                    ImportModel.LoadAll();
                    // The root node takes the archive's file name and a file icon, so tvImport
                    // shows where the data came from.
                    ImportModel.Root.Nodes[0].Text = Path.GetFileName(edtLocation.Text);
                    (ImportModel.Root.Nodes[0] as RootItem).RootImage = Images.File;
                    ImportModel.BaseDir = null;

                    // The extracted files are removed right after the load.
                    if (Directory.Exists(tempDir))
                        Directory.Delete(tempDir, true);
                }
                else if (Path.GetExtension(edtLocation.Text).Equals(".tri", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // A .tri file is read straight into ImportModel by TRIXMLReader, without a
                    // temp folder, and only its root text is set afterwards.
                    TRIXMLReader.GetTRIXMLTree(edtLocation.Text, ImportModel);
                    ImportModel.Root.Nodes[0].Text = Path.GetFileName(edtLocation.Text);
                }
                else
                    throw new Exception("File format not supported");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Strings.MsgErrorFileRead, edtLocation.Text, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Trimming the separators and then appending exactly one makes the prefix test match whole
        /// folder names. With base "C:\T\Imp", the entry "..\ImpX\a" resolves to "C:\T\ImpX\a",
        /// which lacks "C:\T\Imp\" and fails. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            // Path.GetFullPath also resolves ".." segments, so the test below compares real
            // locations.
            string basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                              + Path.DirectorySeparatorChar;
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Rebuilds ImportModel as one chain from a new root through customer, object, installation
        /// and string to the given measurement, taking each level's text from the item's own
        /// fields.
        /// </summary>
        private void SetupTree(MeasurementItem item, string rootText)
        {
            // clear the tree
            ImportModel.Nodes.Clear();

            // define root node
            RootItem rootnode = new RootItem();
            rootnode.Text = rootText;
            rootnode.Parent = ImportModel.Root;
            rootnode.RootImage = Images.File;
            ImportModel.Root.Nodes.Add(rootnode);

            // get customer level
            CustomerItem cst = new CustomerItem(item.CustomerText, true, rootnode);
            // The item returned by GetOrAddChildItem, which need not be the one just built,
            // becomes the parent of the next level.
            CustomerItem dstCst = rootnode.GetOrAddChildItem(cst) as CustomerItem;
            // Every level is set to notSet so that nothing built here counts as a change on the
            // summary page.
            dstCst.EditState = BaseItem.ItemEditState.notSet;

            // get object level
            ObjectItem obj = new ObjectItem(item.ObjectText, true, dstCst);
            ObjectItem dstObj = dstCst.GetOrAddChildItem(obj) as ObjectItem;
            dstObj.EditState = BaseItem.ItemEditState.notSet;

            // get installation level
            InstallationItem ins = new InstallationItem(item.InstallationText, true, dstObj);
            InstallationItem dstIns = dstObj.GetOrAddChildItem(ins) as InstallationItem;
            dstIns.EditState = BaseItem.ItemEditState.notSet;

            // get string level
            StringItem str = new StringItem(item.StringText, true, dstIns);
            StringItem dstStr = dstIns.GetOrAddChildItem(str) as StringItem;
            dstStr.EditState = BaseItem.ItemEditState.notSet;

            // get measurement level
            item._id = dstStr.NextID++;
            // The measurement first receives the next id of its string level and is then attached
            // there.
            dstStr.GetOrAddChildItem(item);
            item.EditState = BaseItem.ItemEditState.notSet;
        }

        private void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
        }

#region Source File Tree

        private void FileNodeAdd_Click(object sender, EventArgs e)
        {
            // A new child is created under the selected node. Its tree node is then found by model
            // path, selected on its own and opened for label editing so the user names it at once.
            // If no tree node is found, nothing more happens.
            if (tvFile.SelectedNode != null)
            {
                BaseItem patItem = tvFile.SelectedNode.Tag as BaseItem;
                BaseItem newItem = TRIKAFileModel.AddNewChildItem(patItem);

                TreePath newPath = WizardModel.GetPath(newItem);
                TreeNodeAdv newNode = tvFile.FindNode(newPath);
                if (newNode != null)
                {
                    newNode.IsExpanded = true;
                    tvFile.ScrollTo(newNode);
                    tvFile.ClearSelection();
                    newNode.IsSelected = true;
                    this.nodeTextBox1.BeginEdit();
                }
            }
        }

        private void FileNodeDelete_Click(object sender, EventArgs e)
        {
            if (tvFile.SelectedNode != null)
            {
                BaseItem delItem = tvFile.SelectedNode.Tag as BaseItem;
                // The parent path is taken before any removal, so that focus can move to the
                // parent afterwards.
                TreePath focusPath = WizardModel.GetPath(delItem.Parent);
                // An item added during this wizard has no counterpart in FileModel, so it is
                // simply removed from the tree.
                if (delItem.EditState == BaseItem.ItemEditState.Added)
                    TRIKAFileModel.RemoveItem(delItem);
                else if (!deletedItems.Contains(delItem))
                {
                    // An item from the data folder stays in the tree, marked Removed, so that
                    // ApplyChanges removes it from FileModel; notSet first, as a renamed item is
                    // Changed.
                    delItem.EditState = BaseItem.ItemEditState.notSet;
                    delItem.EditState = BaseItem.ItemEditState.Removed;
                    // The Contains test above keeps a second delete of the same item from counting
                    // twice.
                    deletedItems.Add(delItem);
                }

                TreeNodeAdv newNode = tvFile.FindNode(focusPath);
                if (newNode != null)
                {
                    tvFile.ScrollTo(newNode);
                    tvFile.ClearSelection();
                    newNode.IsSelected = true;
                }
            }
        }

        private void FileNodeRename_Click(object sender, EventArgs e)
        {
            // Whether editing actually starts is decided per node by NodeTextIsEditEnabled.
            this.nodeTextBox1.BeginEdit();
        }

        private void NodeTextIsEditEnabled(object sender, NodeControlValueEventArgs e)
        {
            // The hidden tree root is level 0 and the file's root item is level 1; both stay
            // read-only, while customers and every level below them can be renamed.
            if (e.Node.Level <= 1)
                e.Value = false;
        }

        private void nodeTextBox1_LabelChanged(object sender, LabelEventArgs e)
        {
            // Marks the selected node's item as the renamed one. ApplyChanges then copies it back
            // to FileModel with Assign and SaveToFile.
            if (tvFile.SelectedNode != null)
            {
                if (tvFile.SelectedNode.Tag is BaseItem)
                    (tvFile.SelectedNode.Tag as BaseItem).EditState = BaseItem.ItemEditState.Changed;
            }
        }

        private void tvFile_SelectionChanged(object sender, EventArgs e)
        {
            // Each toolbar button and its context-menu item are enabled together. Add is off for
            // string and measurement nodes, Delete and Rename are off for the root item, and
            // Preview works only on measurements.
            tbAddFileNode.Enabled = mnuAddFileNode.Enabled = 
                tvFile.SelectedNode != null &&
                !(tvFile.SelectedNode.Tag is StringItem) &&
                !(tvFile.SelectedNode.Tag is MeasurementItem);
            tbDeleteFileNode.Enabled = mnuDeleteFileNode.Enabled = 
                tvFile.SelectedNode != null &&
                !(tvFile.SelectedNode.Tag is RootItem);
            tbRenameFileNode.Enabled = mnuRenameFileNode.Enabled =
                tvFile.SelectedNode != null &&
                !(tvFile.SelectedNode.Tag is RootItem);
            tbPreviewFileNode.Enabled = mnuPreviewFileNode.Enabled = 
                tvFile.SelectedNode != null &&
                tvFile.SelectedNode.Tag is MeasurementItem;
            // Moving left needs exactly one node selected in each tree, with the file node a valid
            // direct parent for the import node. tvImport_SelectionChanged repeats this test
            // because a change in either tree can affect it.
            btnMoveLeft.Enabled = (tvFile.SelectedNodes.Count == 1) &&
                (tvImport.SelectedNodes.Count == 1) &&
                CheckNodeAllowed(tvFile.SelectedNode, tvImport.SelectedNode);
            // Only measurements marked Added, which were brought into tvFile during this wizard,
            // can be moved back to the import tree.
            btnMoveRight.Enabled = tvFile.SelectedNode != null &&
                                     tvFile.SelectedNode.Tag is MeasurementItem &&
                                     (tvFile.SelectedNode.Tag as MeasurementItem).EditState == BaseItem.ItemEditState.Added;
        }

        private void tvFile_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // All selected nodes are dragged as one TreeNodeAdv array, which tvFile_DragOver and
            // tvFile_DragDrop unpack.
            tvFile.DoDragDropSelectedNodes(DragDropEffects.Move);
        }

        /// <summary>
        /// Test all the dragged nodes to make sure they are not parent of the drop position.
        /// </summary>
        private bool CheckNodeParent(TreeNodeAdv parent, TreeNodeAdv node)
        {
            // Walks upward from the drop parent. If a dragged node is the parent itself or any of
            // its ancestors the test fails, so a node can never be dropped into its own subtree.
            while (parent != null)
            {
                if (node == parent)
                    return false;
                else
                    parent = parent.Parent;
            }
            return true;
        }

        /// <summary>
        /// Test if the parent node is allowed for the node node.
        /// </summary>
        private bool CheckNodeAllowed(TreeNodeAdv parent, TreeNodeAdv node)
        {
            if (parent == null || parent.Tag == null)
                return false;
            if (node == null || node.Tag == null)
                return false;
            BaseItem nItem = node.Tag as BaseItem;
            BaseItem pItem = parent.Tag as BaseItem;

            // The levels run root, customer, object, installation, string, measurement, and only a
            // step of exactly one level passes. A StringItem onto an InstallationItem passes; onto
            // an ObjectItem it fails.
            if ((nItem is CustomerItem && pItem is RootItem) ||
                (nItem is ObjectItem && pItem is CustomerItem)   ||
                (nItem is InstallationItem && pItem is ObjectItem)   ||
                (nItem is StringItem && pItem is InstallationItem)   ||
                (nItem is MeasurementItem && pItem is StringItem))
                return true;
            else
                return false;
        }

        private void tvFile_DragOver(object sender, DragEventArgs e)
        {
            // Both trees drag TreeNodeAdv arrays, so nodes from tvFile and from tvImport are
            // checked alike.
            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                TreeNodeAdv[] nodes = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
                TreeNodeAdv parent;
                
                if (tvFile.DropPosition.Node == null)
                    return;

                // For a Before or After drop the real parent is the target's parent; only an
                // Inside drop makes the target itself the parent.
                parent = tvFile.DropPosition.Node;
                if (tvFile.DropPosition.Position != NodePosition.Inside)
                    parent = parent.Parent;
                foreach (TreeNodeAdv n in nodes)
                {
                    // A single failing node blocks the whole drop.
                    if (!(CheckNodeParent(parent, n) && CheckNodeAllowed(parent, n)))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                // All nodes passed both tests, so the effect offered by the drag source is
                // accepted.
                e.Effect = e.AllowedEffect;
            }
        }

        private void tvFile_DragDrop(object sender, DragEventArgs e)
        {
            // BeginUpdate and EndUpdate wrap the model changes so the tree is redrawn once. The
            // drop relies on tvFile_DragOver having accepted these nodes.
            tvFile.BeginUpdate();

            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            BaseItem dropNode = tvFile.DropPosition.Node.Tag as BaseItem;
            // walk through the nodes

            if (tvFile.DropPosition.Position == NodePosition.Inside)           // drop as child element
            {
                foreach (TreeNodeAdv node in nodes)
                {
                    BaseItem srcItem = node.Tag as BaseItem;
                    // A node coming from the import tree gets its new parent and id, and Added is
                    // set on it and its whole subtree, so ApplyChanges creates all of it in
                    // FileModel.
                    if (srcItem.Model == ImportModel)
                    {
                        srcItem.Parent = dropNode;
                        srcItem._id = dropNode.NextID++;
                        srcItem.EditState = BaseItem.ItemEditState.Added;
                        srcItem.SetNodesEditState(BaseItem.ItemEditState.Added);
                    }
                    else
                    {
                        // Moved under the drop node; Finish moves it in the data file, as it does
                        // for a Before or After drop.
                        srcItem.Parent = dropNode;
                        // An existing item only gets its new parent and the Changed mark.
                        // ApplyChanges sees that its index path differs from the original's and
                        // moves the original.
                        srcItem.EditState = BaseItem.ItemEditState.Changed;
                    }
                }
                if (tvFile.DropPosition.Node != null)
                    tvFile.DropPosition.Node.IsExpanded = true;
            }
            else                                                                      // sort element
            {
                // Before and After drops insert among the drop node's siblings. After uses the
                // next sibling as the insertion point. With siblings A, B, C, a drop after B
                // inserts at index 2, and each further dragged node goes one place later.
                BaseItem dstParent = dropNode.Parent;
                BaseItem dstPos = dropNode;
                if (tvFile.DropPosition.Position == NodePosition.After)
                    dstPos = dropNode.NextNode;

                int currentPos = -1;
                currentPos = dstParent.Nodes.IndexOf(dstPos);
                foreach (TreeNodeAdv node in nodes)
                {
                    BaseItem srcItem = node.Tag as BaseItem;
                    if (srcItem.Model == ImportModel)
                    {
                        srcItem.EditState = BaseItem.ItemEditState.Added;
                        srcItem.SetNodesEditState(BaseItem.ItemEditState.Added);
                    }
                    else
                        srcItem.EditState = BaseItem.ItemEditState.Changed;
                    // A drop after the last sibling finds no position (-1), so the dragged nodes
                    // are appended in their dragged order.
                    if (currentPos == -1)
                        dstParent.Nodes.Add(srcItem);
                    else
                    {
                        dstParent.Nodes.Insert(currentPos, srcItem);
                        currentPos++;
                    }
                    srcItem.Parent = dstParent;
                    // The item is re-parented to dstParent and receives a fresh id from that
                    // parent, matching the Inside branch.
                    srcItem._id = dstParent.NextID++;
                }
            }
            // The root is opened again after the changes so the result stays visible.
            tvFile.Root.Children[0].Expand();
            tvFile.EndUpdate();
        }

#endregion

#region Import Tree

        private void tvImport_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag only starts when the selected node carries a BaseItem. tvImport does not
            // set AllowDrop, so tvFile is the only drop target.
            BaseItem importItem = tvImport.SelectedNode.Tag as BaseItem;
            if (importItem != null)
                tvImport.DoDragDropSelectedNodes(DragDropEffects.Move);
        }

        private void tvImport_SelectionChanged(object sender, EventArgs e)
        {
            tbDeleteTRIKANode.Enabled = mnuDeleteTRIKANode.Enabled = 
                tvImport.SelectedNode != null &&
                !(tvImport.SelectedNode.Tag is RootItem);
            tbPreviewTRIKANode.Enabled = mnuPreviewTRIKANode.Enabled = 
                tvImport.SelectedNode != null &&
                tvImport.SelectedNode.Tag is MeasurementItem;
            btnMoveLeft.Enabled = (tvFile.SelectedNodes.Count == 1) &&
                (tvImport.SelectedNodes.Count == 1) &&
                CheckNodeAllowed(tvFile.SelectedNode, tvImport.SelectedNode);
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // The same test as the button's enabled state is run again before acting.
            if ((tvFile.SelectedNodes.Count == 1) &&
                (tvImport.SelectedNodes.Count == 1) &&
                CheckNodeAllowed(tvFile.SelectedNode, tvImport.SelectedNode))
            {
                BaseItem impItem = tvImport.SelectedNode.Tag as BaseItem;
                BaseItem dstItem = tvFile.SelectedNode.Tag as BaseItem;
                // The effect matches an Inside drop from the import tree: a new parent, the
                // parent's next id, and Added on the whole subtree.
                impItem.Parent = dstItem;
                impItem._id = dstItem.NextID++;
                impItem.EditState = BaseItem.ItemEditState.Added;
                impItem.SetNodesEditState(BaseItem.ItemEditState.Added);
                tvFile.Root.Children[0].Expand();
            }
        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            if (tvFile.SelectedNode != null && tvFile.SelectedNode.Tag is MeasurementItem)
            {
                MeasurementItem item = tvFile.SelectedNode.Tag as MeasurementItem;
                // The measurement goes back under the import root. The customer, object,
                // installation and string levels are found or added by the texts stored in the
                // item, so the path matches its origin fields rather than its place in tvFile.
                RootItem root = ImportModel.Root.Nodes[0] as RootItem;
                CustomerItem cst = root.GetorAddNodeByText(item.CustomerText) as CustomerItem;
                ObjectItem obj = cst.GetorAddNodeByText(item.ObjectText) as ObjectItem;
                InstallationItem ins = obj.GetorAddNodeByText(item.InstallationText) as InstallationItem;
                StringItem str = ins.GetorAddNodeByText(item.StringText) as StringItem;

                // Add node
                str.Nodes.Add(item);
                item.Parent = str;
                tvImport.ExpandAll();
            }
        }

        private void tbDeleteImportNode_Click(object sender, EventArgs e)
        {
            if (tvImport.SelectedNode != null)
            {
                BaseItem delItem = tvImport.SelectedNode.Tag as BaseItem;
                // Only ImportModel is changed; nothing here reaches FileModel.
                TRIKAFileModel.RemoveItem(delItem);
            }
        }

        private void tbPreviewImportNode_Click(object sender, EventArgs e)
        {
            if (tvImport.SelectedNode != null && tvImport.SelectedNode.Tag is MeasurementItem)
            {
                // The measurement is shown in a modal dialog, which is disposed once it closes.
                dlgMeasurementItem dlg = new dlgMeasurementItem();
                dlg.Item = tvImport.SelectedNode.Tag as MeasurementItem;
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        private void tvImport_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // A double-click goes through the preview button, whose handler checks the node type
            // itself.
            tbPreviewTRIKANode.PerformClick();
        }

        private void tbPreviewFileNode_Click(object sender, EventArgs e)
        {
            if (tvFile.SelectedNode != null && tvFile.SelectedNode.Tag is MeasurementItem)
            {
                dlgMeasurementItem dlg = new dlgMeasurementItem();
                dlg.Item = tvFile.SelectedNode.Tag as MeasurementItem;
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        private void tvFile_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // The same route as the import tree, so a double-click on a non-measurement node shows
            // nothing.
            tbPreviewFileNode.PerformClick();
        }

#endregion

#region Summary - Apply

        private void UpdateSummary()
        {
            // Works on a clone so that the suffixes appended to texts never reach WizardModel or
            // the data written by ApplyChanges.
            TRIKAFileModel cloned = (TRIKAFileModel)WizardModel.Clone();
            int addedCount = 0;
            int changedCount = 0;
            int removedCount = 0;

            // traverse the cloned model to add info for changes 
            BaseItem node = cloned.Root.Nodes[0];       // skip root node
            // Moves to the first child when there is one, and otherwise to NextNode, until that is
            // null. Every marked node counts once: a moved-in string with three measurements
            // counts 4 Added.
            while (node != null)
            {
                switch (node.EditState)
                {
                    case BaseItem.ItemEditState.Changed:
                        node.Text = node.Text + Strings.ToBeChanged;
                        changedCount ++;
                        break;
                    case BaseItem.ItemEditState.Added:
                        node.Text = node.Text + Strings.ToBeAdded;
                        addedCount ++;
                        break;
                    case BaseItem.ItemEditState.Removed:
                        node.Text = node.Text + Strings.ToBeRemoved;
                        removedCount ++;
                        break;
                }
                if (node.Nodes.Count > 0)
                    node = node.Nodes[0];
                else
                    node = node.NextNode;
            }

            tvSummary.Model = cloned;
            tvSummary.ExpandAll();
            // Removing before adding keeps exactly one subscription, although the summary is
            // rebuilt on each visit to page 2.
            nodeTextSummary.DrawText -= new EventHandler<DrawEventArgs>(nodeTextSummary_DrawText);
            nodeTextSummary.DrawText += new EventHandler<DrawEventArgs>(nodeTextSummary_DrawText);
            lblSumInfo.Text = string.Format(Strings.WzrdSummaryInfo, addedCount, changedCount, removedCount);
            // The total becomes the progress maximum on page 3, where each marked node handled
            // adds one.
            applyToChange = addedCount + changedCount + removedCount;
        }

        private void nodeTextSummary_DrawText(object sender, DrawEventArgs e)
        {
            // Nodes with any mark are drawn bold; every node's Tag is taken to be a BaseItem.
            if ((e.Node.Tag as BaseItem).EditState != BaseItem.ItemEditState.notSet)
                e.Font = new Font(e.Font, FontStyle.Bold);
        }
       
        /// <summary>
        /// Runs on the worker thread, starting at the root item of WizardModel. Exceptions are
        /// caught here, so ApplyCompleted sees no Error from ApplyChanges, and deletedItems is
        /// cleared only when no exception occurs.
        /// </summary>
        private void DoApply(object sender, DoWorkEventArgs e)
        {
            try
            {
                ApplyChanges(WizardModel.Root.Nodes[0], bckgWorker, e);
                deletedItems.Clear();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// The time page 3 started, for the remaining-time estimate.
        /// </summary>
        private DateTime applyStart;
        /// <summary>
        /// The number of marked items found by UpdateSummary.
        /// </summary>
        private int applyToChange = 0;
        /// <summary>
        /// The running number of marked items handled so far.
        /// </summary>
        private int applyChanged = 0;

        /// <summary>
        /// Visits the children of Root in order. Each marked node is applied to FileModel, then
        /// progress is reported and its own children are visited, so a parent always exists in
        /// FileModel before its added children.
        /// </summary>
        private void ApplyChanges(BaseItem Root, BackgroundWorker worker, DoWorkEventArgs e)
        {
            foreach (BaseItem srcNode in Root.Nodes)
            {
                // Taken before this node is processed. It is the fallback lookup for an added node
                // whose parent has no ClonedFrom.
                List<int> parentIndices = srcNode.Parent.IndexPath();
                BaseItem dstNode;
                switch (srcNode.EditState)
                {
                    case BaseItem.ItemEditState.Changed:
                        applyChanged ++;
                        // ClonedFrom is the FileModel item behind this copy. Its data is replaced
                        // and saved, and if the copy now sits at another index path, the original
                        // is moved under the original of the new parent.
                        dstNode = srcNode.ClonedFrom;
                        if (dstNode != null)
                        {
                            // update node data
                            dstNode.Assign(srcNode);
                            dstNode.SaveToFile();
                            if (!dstNode.SameIndexPath(srcNode))
                            {
                                BaseItem parentNode = srcNode.Parent.ClonedFrom;
                                if (parentNode != null)
                                    TRIKAFileModel.MoveItem(dstNode, parentNode);
                                else
                                    throw new Exception("Parent not found");
                            }
                        }
                        else
                            throw new Exception("Item not found");
                        break;
                    case BaseItem.ItemEditState.Added:
                        applyChanged ++;
                        // A parent added earlier in this run already points to its new FileModel
                        // item through ClonedFrom; otherwise the parent is looked up in FileModel
                        // by the index path taken before this node was processed.
                        BaseItem parent = srcNode.Parent.ClonedFrom;
                        if (parent == null)
                            parent = FileModel.GetNodeByIndex(parentIndices);
                        if (parent != null)
                        {
                            // CreateChild makes a new child for that parent. It gets the copy's
                            // data, the parent's next id, and is saved.
                            dstNode = parent.CreateChild();
                            dstNode.Assign(srcNode);
                            dstNode.Parent = parent;
                            dstNode._id = parent.NextID++;
                            dstNode.SaveToFile();
                            // The node's children find the new item through ClonedFrom; index paths
                            // no longer match once a sibling marked Removed has left FileModel.
                            srcNode.ClonedFrom = dstNode;
                        }
                        else
                            throw new Exception("Parent not found");
                        break;
                    case BaseItem.ItemEditState.Removed:
                        applyChanged ++;
                        dstNode = srcNode.ClonedFrom;
                        if (dstNode != null)
                        {
                            // The parent's index is written again without the item, as the main
                            // window does after a delete.
                            BaseItem dstParent = dstNode.Parent;
                            TRIKAFileModel.RemoveItem(dstNode);
                            dstParent.SaveToFile();
                        }
                        else
                            throw new Exception("Item not found");
                        break;
                    case BaseItem.ItemEditState.notSet:
                        break;
                    default:
                        break;
                }
                // When cancellation is pending, neither this node's children nor the nodes after it
                // are visited.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // The running count goes in the percentage slot and the node text as
                    // UserState. ApplyProgressChanged uses the count directly as the bar value,
                    // not as a percent.
                    worker.ReportProgress(applyChanged, srcNode.Text);
                    ApplyChanges(srcNode, worker, e);
                }
            }
        }

        private void ApplyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error only shows its message. Both a cancelled and a finished run clear the wait
            // cursor and close the form.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            else 
            {
                if (e.Cancelled)
                {
                    lblApplyItem.Text = Strings.MsgCancel;
                    UseWaitCursor = false;
                    this.Close();
                }
                else
                {
                    UseWaitCursor = false;
                    this.Close();
                }
            }
        }
        private void ApplyProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblApplyItem.Text = string.Format("{0}:\n{1}", Strings.ActionProcessingData, e.UserState.ToString());
            // The value is the running item count, which stays within the maximum set from
            // applyToChange on entering page 3.
            progressBarApply.Value = e.ProgressPercentage;

            TimeSpan elapsedTime = DateTime.Now - applyStart;
            if (progressBarApply.Value > 0)
            {
                // Seconds per item times the items left. With 20 s elapsed at 10 of 40, that is 20
                // / 10 × 30 = 60 s, shown as "1 min"; anything under 60 is shown in seconds.
                int estimatedTime = (int)(elapsedTime.TotalSeconds / progressBarApply.Value * 
                                         (progressBarApply.Maximum - progressBarApply.Value ));
                if (estimatedTime >= 60)
                    lblTime.Text = string.Format("{0} min", TimeSpan.FromSeconds (estimatedTime).Minutes);
                else
                    lblTime.Text = string.Format("{0} s", estimatedTime);
            }
        }
#endregion

        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            Brush lightcolor = new SolidBrush(_lightColor);
            Brush darkcolor = new SolidBrush(_darkColor);
            Pen light = new Pen(lightcolor, 1);
            Pen dark = new Pen(darkcolor, 1);
            // A dark line with a light line beneath it is drawn across the top edge, spanning the
            // form's width. The pens and brushes are disposed right after drawing.
            e.Graphics.DrawLine(dark, 0, 0, this.Width, 0);
            e.Graphics.DrawLine(light, 0, 1, this.Width, 1);
            light.Dispose();
            dark.Dispose();
            lightcolor.Dispose();
            darkcolor.Dispose();
        }
    }
}
