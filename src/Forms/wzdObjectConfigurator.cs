/*
 * Runs a three-page wizard that adds configured children below the selected Item of the file tree.
 * Page 0 shows ConfigModel, a separate tree of copies of Item and its ancestors plus a chain of
 * new nodes ending in a string, where names and per-node counts are edited; the level of _item,
 * the copy of Item, separates read-only context from editable nodes. Entering page 1 clones
 * FileModel into WizardModel, expands the new nodes there and lists the marked changes. Page 2
 * applies WizardModel to the original items on a BackgroundWorker and closes the dialog. Item and
 * FileModel must be set before loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using System.IO;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// This class represents the dialog of the ObjectConfigurator.
    /// It could be used to create or modify installation objects
    /// with its fields and strings.
    /// </summary>
    internal class wzdObjectConfigurator : Form
    {
        #region Properties

        /// <summary>
        /// Gets or sets the base item.
        /// </summary>
        /// <value>
        /// The <see cref="ObjectConfigurator" /> item.
        /// </value>
        internal BaseItem Item { get; set; }

        /// <summary>
        /// Gets or sets the file model.
        /// </summary>
        /// <value>
        /// The current file model.
        /// </value>
        internal TRIKAFileModel FileModel { get; set; }

        #endregion Properties

        #region private

        /// <summary>
        /// Worker of the apply page; null until page 2 is first entered, replaced on each entry,
        /// and asked to cancel by btnCancel and by a return to page 0.
        /// </summary>
        private BackgroundWorker bckgWorker;

        /// <summary>
        /// Copy of Item inside ConfigModel; the tree level of its node decides which nodes can be
        /// edited, deleted, renamed or given a count.
        /// </summary>
        private BaseItem _item;

        /// <summary>
        /// Template string that ends the chain of new nodes in every case of the Load handler;
        /// ctrStringItem1 edits its module and cable settings when it is selected.
        /// </summary>
        private StringItem sItem;

        /// <summary>
        /// Colours of the two separator lines drawn along the top of pnlButtons.
        /// </summary>
        private Color _darkColor = SystemColors.ControlDark;

        private Color _lightColor = SystemColors.ControlLightLight;

        /// <summary>
        /// Tree bound to tvConfig; its ancestor nodes are new objects filled by Assign, not the
        /// items of FileModel.
        /// </summary>
        private TRIKAFileModel ConfigModel;
        /// <summary>
        /// Clone of FileModel rebuilt on each entry to the summary page; DoApply reads it and
        /// CleanTemp deletes its BaseDir.
        /// </summary>
        private TRIKAFileModel WizardModel;
        /// <summary>
        /// Moment page 2 was entered, the base of the remaining-time estimate.
        /// </summary>
        private DateTime applyStart;
        /// <summary>
        /// Number of added, changed and removed nodes counted by UpdateSummary; it becomes the
        /// maximum of progressBarApply.
        /// </summary>
        private Int32 applyToChange;
        /// <summary>
        /// Nodes handled so far by ApplyChanges; reported as the progress value, so the bar counts
        /// nodes rather than percent.
        /// </summary>
        private Int32 applyChanged;

        #endregion private

        #region methods

        /// <summary>
        /// Initializes a new instance of the <see cref="wzdObjectConfigurator"/> class.
        /// </summary>
        public wzdObjectConfigurator()
        {
            this.InitializeComponent();
            GUIHelpers.DetachRemovedBindings(this);

            // Page 0 starts with the first wizard image and with the detail panel hidden until a
            // node below _item is selected.
            pibWizardSide.Image = Resources.Images.Import_1;
            splitContainer1.Panel2Collapsed = true;

            // These handlers grey out nodes at or above _item's level, block editing of their
            // names and counts, and hide the count there.
            nodeTextBox1.IsEditEnabledValueNeeded += (nodeTextBox1_IsEditEnabledValueNeeded);
            nodeTextBox1.DrawText += (nodeTextBox1_DrawText);
            nodeNumericUpDown1.IsVisibleValueNeeded += (nodeNumericUpDown1_IsVisibleValueNeeded);
            nodeNumericUpDown1.IsEditEnabledValueNeeded += (nodeNumericUpDown1_IsEditEnabledValueNeeded);

            // Created once per dialog and attached below the new or copied installation in the
            // Load handler.
            sItem = new StringItem();
            sItem.Text = Strings.String;
            sItem.Module = SolarModules.GetModuleFromText("[Standard]", "[Standard]");
            sItem.EditState = BaseItem.ItemEditState.notSet;
            // Nodes marked Added are the ones UpdateSummary counts and ApplyChanges creates in the
            // file; the same notSet-then-Added pair is used for every new node in this file.
            sItem.EditState = BaseItem.ItemEditState.Added;

            // Ctrl+N adds, Delete removes and F2 renames the selected node; the menu items share
            // their enabled state with the toolbar buttons.
            mnuAddFileNode.ShortcutKeys = Keys.N | Keys.Control;
            mnuDeleteFileNode.ShortcutKeys = Keys.Delete;
            mnuRenameFileNode.ShortcutKeys = Keys.F2;
        }

        private void wzdObjectConfigurator_Load(object sender, EventArgs e)
        {
            // Clearing the selection first makes page 0 a change of selection, so Selected fires
            // and wizardPages1_Selected sets the buttons and image.
            wizardPages1.SelectedTab = null;
            wizardPages1.SelectedTab = this.tabPageObjectConfigurator;

            ConfigModel = new TRIKAFileModel();
            ConfigModel.BaseDir = null;

            // Each case copies the chain from the root down to Item with Assign and adds new nodes
            // below it. Example for an ObjectItem: root copy, customer copy, _item, one new
            // installation, then sItem. Ancestors are reached by a fixed number of Parent steps,
            // so Item must sit at its type's usual depth.
            if (Item is RootItem)
            {
                _item = new RootItem();
                _item.Assign(Item);
                ConfigModel.Root.GetOrAddChildItem(_item);

                BaseItem customer = new CustomerItem();
                customer.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.Customer;
                customer.EditState = BaseItem.ItemEditState.notSet;
                customer.EditState = BaseItem.ItemEditState.Added;
                _item.GetOrAddChildItem(customer);

                BaseItem objekt = new ObjectItem();
                objekt.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.Object;
                objekt.EditState = BaseItem.ItemEditState.notSet;
                objekt.EditState = BaseItem.ItemEditState.Added;
                customer.GetOrAddChildItem(objekt);

                BaseItem installation = new InstallationItem();
                installation.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.Installation;
                installation.EditState = BaseItem.ItemEditState.notSet;
                installation.EditState = BaseItem.ItemEditState.Added;
                objekt.GetOrAddChildItem(installation);

                installation.GetOrAddChildItem(sItem);
            }
            
            // A customer gets a new object, installation and string below its copy.
            if (Item is CustomerItem)
            {
                BaseItem root = new RootItem();
                root.Assign(Item.Parent);
                ConfigModel.Root.GetOrAddChildItem(root);

                _item = new CustomerItem();
                _item.Assign(Item);
                root.GetOrAddChildItem(_item);

                BaseItem objekt = new ObjectItem();
                objekt.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.Object;
                objekt.EditState = BaseItem.ItemEditState.notSet;
                objekt.EditState = BaseItem.ItemEditState.Added;
                _item.GetOrAddChildItem(objekt);

                BaseItem installation = new InstallationItem();
                installation.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.Installation;
                installation.EditState = BaseItem.ItemEditState.notSet;
                installation.EditState = BaseItem.ItemEditState.Added;
                objekt.GetOrAddChildItem(installation);

                installation.GetOrAddChildItem(sItem);
            }
            else if (Item is ObjectItem)
            {
                BaseItem root = new RootItem();
                root.Assign(Item.Parent.Parent);
                ConfigModel.Root.GetOrAddChildItem(root);

                BaseItem customer = new CustomerItem();
                customer.Assign(Item.Parent);
                root.GetOrAddChildItem(customer);

                _item = new ObjectItem();
                _item.Assign(Item);
                customer.GetOrAddChildItem(_item);

                BaseItem installation = new InstallationItem();
                installation.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.Installation;
                installation.EditState = BaseItem.ItemEditState.notSet;
                installation.EditState = BaseItem.ItemEditState.Added;
                _item.GetOrAddChildItem(installation);

                installation.GetOrAddChildItem(sItem);
            }
            else if (Item is InstallationItem)
            {
                // Below an installation only the string template is added.
                BaseItem root = new RootItem();
                root.Assign(Item.Parent.Parent.Parent);
                ConfigModel.Root.GetOrAddChildItem(root);

                BaseItem customer = new CustomerItem();
                customer.Assign(Item.Parent.Parent);
                root.GetOrAddChildItem(customer);

                BaseItem objekt = new ObjectItem();
                objekt.Assign(Item.Parent);
                customer.GetOrAddChildItem(objekt);

                _item = new InstallationItem();
                _item.Assign(Item);
                objekt.GetOrAddChildItem(_item);

                _item.GetOrAddChildItem(sItem);
            }
            
            // The model is bound after the whole tree is built, and ExpandAll shows every level at
            // once.
            tvConfig.Model = ConfigModel;
            tvConfig.ExpandAll();
        }

        private void wzdObjectConfigurator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A worker of its own: Mono closes the form before btnCancel_Click runs, which must
            // still find the apply worker (or none) in bckgWorker.
            BackgroundWorker cleaner = new BackgroundWorker();
            cleaner.DoWork += new DoWorkEventHandler(CleanTemp);
            cleaner.RunWorkerAsync();
        }

        private void CleanTemp(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Deletes WizardModel's base directory with all its content; any failure,
                // including a WizardModel never created because the summary page was not reached,
                // is swallowed.
                Directory.Delete(WizardModel.BaseDir, true);
            }
            catch (Exception)
            {
                // no error authorized. It just means the temp directory could not be deleted
            }
         }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancellation takes effect between nodes, when ApplyChanges next checks
            // CancellationPending; ApplyCompleted then sets the Cancel result.
            if (bckgWorker != null && bckgWorker.IsBusy)
            {
                bckgWorker.CancelAsync();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Page indexes are 0 configurator, 1 summary, 2 apply, in the order the pages are
            // added to wizardPages1.
            switch (wizardPages1.SelectedIndex)
            {
                case 1:
                    wizardPages1.SelectedTab = tabPageObjectConfigurator;
                    break;
                case 2:
                    wizardPages1.SelectedTab = tabPageSummary;
                    break;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (wizardPages1.SelectedIndex)
            {
                // Changing the page raises Selected, which does that page's work; moving on from
                // page 1 starts the apply run.
                case 0:
                    wizardPages1.SelectedTab = tabPageSummary;
                    break;
                case 1:
                    wizardPages1.SelectedTab = tabPageApply;
                    break;
                case 2:
                    this.Close();
                    break;
            }
        }

        private void wizardPages1_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0: // Object Configurator
                    // Returning to the configuration page stops a running apply.
                    if (bckgWorker != null && bckgWorker.IsBusy)
                    {
                        bckgWorker.CancelAsync();
                    }

                    btnBack.Enabled = false;
                    btnNext.Enabled = true;
                    btnNext.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.WzrdBtnNext;
                    pibWizardSide.Image = Resources.Images.Import_1;

                    break;
                case 1: // Summary
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = Miritra.Zaltanex.TRI_KA_2.Resources.Strings.WzrdBtnFinish;
                    pibWizardSide.Image = Resources.Images.Import4;

                    // The order matters: a fresh clone on each visit keeps children added on an
                    // earlier visit from being added twice, the expansion must exist before it is
                    // counted, and UpdateSummary sets applyToChange for page 2.
                    CloneFileModel();
                    UpdateWizardModel();
                    UpdateSummary();

                    break;
                case 2: // Apply
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    pibWizardSide.Image = Resources.Images.Import4;

                    lblApplyItem.Text = "";
                    applyStart = DateTime.Now;
                    applyChanged = 0;
                    // Progress values are node counts, so the maximum is the total from
                    // UpdateSummary.
                    progressBarApply.Maximum = applyToChange;

                    this.UseWaitCursor = true;

                    // A new worker per run, with progress reports and cancellation enabled; its
                    // events run DoApply, ApplyCompleted and ApplyProgressChanged.
                    bckgWorker = new BackgroundWorker();
                    bckgWorker.WorkerReportsProgress = true;
                    bckgWorker.WorkerSupportsCancellation = true;
                    bckgWorker.DoWork += new DoWorkEventHandler(DoApply);
                    bckgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ApplyCompleted);
                    bckgWorker.ProgressChanged += new ProgressChangedEventHandler(ApplyProgressChanged);

                    bckgWorker.RunWorkerAsync();

                    break;
            }
        }

        private void tvConfig_SelectionChanged(object sender, EventArgs e)
        {
            // The node of _item is looked up by path on every selection change.
            Int32 itemLevel = tvConfig.FindNode(ConfigModel.GetPath(_item)).Level;

            // Children may be added to _item and to nodes below it up to level 4; deleting and
            // renaming need a node strictly below _item, so the copied context stays intact.
            tbAddFileNode.Enabled = mnuAddFileNode.Enabled =
                tvConfig.SelectedNode != null && (tvConfig.SelectedNode.Level >= itemLevel && tvConfig.SelectedNode.Level < 5);
            tbDeleteFileNode.Enabled = mnuDeleteFileNode.Enabled =
                tvConfig.SelectedNode != null && tvConfig.SelectedNode.Level > itemLevel;
            tbRenameFileNode.Enabled = mnuRenameFileNode.Enabled =
                tvConfig.SelectedNode != null && tvConfig.SelectedNode.Level > itemLevel;

            if (tvConfig.SelectedNode != null)
            {
                ctrStringItem1.Item = null;

                var selectedItem = tvConfig.SelectedNode.Tag as BaseItem;

                // Strings get the string editor with its count field shown, other new nodes get
                // ctrItemWizard1, and _item with its ancestors hides the detail panel.
                if (selectedItem is StringItem)
                {
                    splitContainer1.Panel2Collapsed = false;

                    this.tabDetail.SelectedTab = tabPageString;

                    ctrStringItem1.Item = selectedItem as StringItem;
                    ctrStringItem1.CountVisible = true;
                }
                else if (tvConfig.SelectedNode.Level > itemLevel)
                {
                    this.tabDetail.SelectedTab = tabPageItem;
                    this.ctrItemWizard1.Item = selectedItem;
                    splitContainer1.Panel2Collapsed = false;
                }
                else
                {
                    splitContainer1.Panel2Collapsed = true;
                }
            }
            
        }

        /// <summary>
        /// Like the three handlers below, this only overrides the value for nodes at or above
        /// _item's level; deeper nodes keep the control's default.
        /// </summary>
        private void nodeTextBox1_IsEditEnabledValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            if (e.Node.Level <= tvConfig.FindNode(ConfigModel.GetPath(_item)).Level)
            {
                e.Value = false;
            }
        }

        private void nodeTextBox1_DrawText(object sender, DrawEventArgs e)
        {
            if (e.Node.Level <= tvConfig.FindNode(ConfigModel.GetPath(_item)).Level)
            {
                e.TextColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void nodeNumericUpDown1_IsEditEnabledValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            if (e.Node.Level <= tvConfig.FindNode(ConfigModel.GetPath(_item)).Level)
            {
                e.Value = false;
            }
        }

        /// <summary>
        /// Hides the count box on context nodes, since a count only matters for new nodes expanded
        /// by AddChildren.
        /// </summary>
        private void nodeNumericUpDown1_IsVisibleValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            if (e.Node.Level <= tvConfig.FindNode(ConfigModel.GetPath(_item)).Level)
            {
                e.Value = false;
            }
        }

        /// <summary>
        /// The new child is found again by path so it can be expanded, scrolled to, made the only
        /// selection and put straight into name editing; if no node is found nothing further
        /// happens.
        /// </summary>
        private void FileNodeAdd_Click(object sender, EventArgs e)
        {
            if (tvConfig.SelectedNode != null)
            {
                var selectedItem = tvConfig.SelectedNode.Tag as BaseItem;
                BaseItem newItem = TRIKAFileModel.AddNewChildItem(selectedItem);
                
                TreePath path = ConfigModel.GetPath(newItem);
                TreeNodeAdv node = tvConfig.FindNode(path);

                if (node != null)
                {
                    node.IsExpanded = true;
                    tvConfig.ScrollTo(node);
                    tvConfig.ClearSelection();
                    node.IsSelected = true;
                    nodeTextBox1.BeginEdit();
                }
            }
        }

        private void FileNodeDelete_Click(object sender, EventArgs e)
        {
            if (tvConfig.SelectedNode != null)
            {
                var selectedItem = tvConfig.SelectedNode.Tag as BaseItem;
                // The parent's path is taken before RemoveItem so the parent can be selected
                // afterwards.
                var nextPath = ConfigModel.GetPath(selectedItem.Parent);

                TRIKAFileModel.RemoveItem(selectedItem);

                TreeNodeAdv node = tvConfig.FindNode(nextPath);

                if (node != null)
                {
                    tvConfig.ScrollTo(node);
                    tvConfig.ClearSelection();
                    node.IsSelected = true;
                }
            }
        }

        private void FileNodeRename_Click(object sender, EventArgs e)
        {
            // Edits the selected node's name; nodes at or above _item are refused by
            // nodeTextBox1_IsEditEnabledValueNeeded.
            nodeTextBox1.BeginEdit();
        }

        private void baloonTimer_Tick(object sender, EventArgs e)
        {
            // The timer starts enabled with a 500 ms interval and switches itself off here, so the
            // hint appears once, for 5000 ms, 50 px from the left and 200 px above the bottom of
            // tvConfig.
            baloonTimer.Enabled = false;
            toolTip1.Show(Strings.ObjectConfiguratorHint, tvConfig, 50, tvConfig.Height - 200, 5000);
        }

        #region WIZARD

        private void CloneFileModel()
        {
            // Without a FileModel the wizard works on a newly set up empty model.
            if (this.FileModel == null)
            {
                WizardModel = new TRIKAFileModel();
                TRIKAFileModel.SetupEmptyModel(WizardModel);
            }
            else
            {
                WizardModel = (TRIKAFileModel)this.FileModel.Clone();
            }

            WizardModel.BaseDir = null;
        }

        private void UpdateWizardModel()
        {
            // Item's index path in the file model finds the same node in the clone; if it is
            // absent nothing is added.
            BaseItem item = WizardModel.GetNodeByIndex(Item.IndexPath());

            if (item != null)
            {
                AddChildren(_item, item);
            }
        }

        /// <summary>
        /// For each configured child, creates NewItemCount new children under parent; a string
        /// copies its module and cable settings, any other node recurses so every copy gets the
        /// full configured subtree. Example: an installation with count 2 holding a string with
        /// count 3 yields 2 installations and 6 strings.
        /// </summary>
        private void AddChildren(BaseItem configItem, BaseItem parent)
        {
            String newText = "";
            Int32 count = 0;

            foreach (var configChild in configItem.Nodes)
            {
                newText = configChild.Text;
                count = (Int32)configChild.NewItemCount;

                for (Int32 i = 1; i <= count; i++)
                {
                    BaseItem item = TRIKAFileModel.AddNewChildItem(parent);

                    // Several copies are numbered from 1: a name "Roof" with count 3 becomes "Roof
                    // 1", "Roof 2", "Roof 3"; a single copy keeps the plain name.
                    if (count > 1)
                    {
                        item.Text = String.Format("{0} {1}", newText, i);
                    }
                    else
                    {
                        item.Text = newText;
                    }

                    // The configured child at this place is expected to be a StringItem as well,
                    // since its settings are read through the same cast.
                    if (item is StringItem)
                    {
                        (item as StringItem).ModuleCount = (configChild as StringItem).ModuleCount;
                        (item as StringItem).StringCount = (configChild as StringItem).StringCount;
                        (item as StringItem).Module = (configChild as StringItem).Module;

                        (item as StringItem).CableLossOn = (configChild as StringItem).CableLossOn;
                        (item as StringItem).CableLossLengthA = (configChild as StringItem).CableLossLengthA;
                        (item as StringItem).CableLossLengthB = (configChild as StringItem).CableLossLengthB;
                        (item as StringItem).CableLossResistivity = (configChild as StringItem).CableLossResistivity;
                        (item as StringItem).CableLossSize = (configChild as StringItem).CableLossSize;
                    }
                    else
                    {
                        // Nested configuration is applied under each copy separately, so counts
                        // multiply along the path.
                        AddChildren(configChild, item);
                    }
                }
            }
        }

        private void nodeTextSummary_DrawText(object sender, DrawEventArgs e)
        {
            var item = (e.Node.Tag as BaseItem);

            // Nodes with any edit state, added, changed or removed, are drawn bold.
            if (item.EditState != BaseItem.ItemEditState.notSet)
            {
                e.Font = new Font(e.Font, FontStyle.Bold);
            }
        }

        private void UpdateSummary()
        {
            // The suffixes below are appended to a clone so WizardModel, which DoApply uses, keeps
            // its plain names.
            TRIKAFileModel SummaryModel = (TRIKAFileModel)WizardModel.Clone();

            Int32 iChanged = 0;
            Int32 iAdded = 0;
            Int32 iRemoved = 0;

            BaseItem item = SummaryModel.Root.Nodes[0];

            // Walks from the first top node, descending to the first child when there is one and
            // otherwise moving on through NextNode.
            while (item != null)
            {
                switch (item.EditState)
                {
                    case BaseItem.ItemEditState.Changed:
                        item.Text += Strings.ToBeChanged;
                        iChanged += 1;
                        break;
                    case BaseItem.ItemEditState.Added:
                        item.Text += Strings.ToBeAdded;
                        iAdded += 1;
                        break;
                    case BaseItem.ItemEditState.Removed:
                        item.Text += Strings.ToBeRemoved;
                        iRemoved += 1;
                        break;
                }

                if (item.Nodes.Count > 0)
                {
                    item = item.Nodes[0];
                }
                else
                {
                    item = item.NextNode;
                }
            }
            tvSummary.Model = SummaryModel;
            tvSummary.ExpandAll();
            // Removing before adding keeps the handler attached exactly once however often the
            // summary page is entered.
            nodeTextSummary.DrawText -= (nodeTextSummary_DrawText);
            nodeTextSummary.DrawText += (nodeTextSummary_DrawText);

            lblSumInfo.Text = string.Format(Strings.WzrdSummaryInfo, iAdded, iChanged, iRemoved);
            // Example: 8 added, 0 changed and 0 removed give 8, the progress maximum for page 2.
            applyToChange = iAdded + iChanged + iRemoved;
        }

        private void DoApply(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread and starts with the children of WizardModel's first
                // top node.
                ApplyChanges(WizardModel.Root.Nodes[0], bckgWorker, e);
            }
            catch (Exception ex)
            {
                // Exceptions end here with a message box, so ApplyCompleted sees no Error for
                // them.
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Visits the tree depth-first, handling each node before its children, and carries the
        /// node's edit state over to the original items in FileModel, saving each changed or added
        /// one with SaveToFile. A missing original raises an exception that DoApply catches, which
        /// ends the whole run.
        /// </summary>
        private void ApplyChanges(BaseItem Root, BackgroundWorker worker, DoWorkEventArgs e)
        {
            List<Int32> iPath;
            BaseItem item, parent;

            foreach (var node in Root.Nodes)
            {
                // Index path of the node's parent in WizardModel, used only when an added node's
                // parent has no original.
                iPath = node.Parent.IndexPath();

                switch (node.EditState)
                {
                    case BaseItem.ItemEditState.Changed:
                        applyChanged++;

                        // ClonedFrom leads from a cloned node back to the item in FileModel it was
                        // cloned from.
                        item = node.ClonedFrom;
                        
                        if (item != null)
                        {
                            // assign the changes to the old item

                            item.Assign(node);

                            // save the node to the file
                            item.SaveToFile();
                            
                            // if the paths differ the node has to be moved
                            if (!item.SameIndexPath(node))
                            {
                                // A changed node whose index path differs is moved under the
                                // original of its new parent.
                                parent = node.Parent.ClonedFrom;

                                if (parent != null)
                                {
                                    TRIKAFileModel.MoveItem(item, parent);
                                }
                                else
                                {
                                    throw new Exception("Parent not found");
                                }
                            }
                        }
                        else
                        {
                            throw new Exception("Item not found");
                        }

                        break;

                    case BaseItem.ItemEditState.Added:
                        applyChanged++;

                        // Because parents are handled before their children, a parent added
                        // earlier in this run, which has no original, is looked up in FileModel by
                        // its index path instead.
                        parent = node.Parent.ClonedFrom;
                        
                        if (parent == null)
                        {
                            parent = FileModel.GetNodeByIndex(iPath);
                        }

                        if (parent != null)
                        {
                            item = parent.CreateChild();
                            item.Assign(node);
                            item.Parent = parent;
                            // The new item takes the parent's next id and the counter advances, so
                            // the next new child gets a different id.
                            item._id = parent.NextID;
                            parent.NextID++;

                            // save the node to the file

                            item.SaveToFile();
                        }
                        else
                        {
                            throw new Exception("Parent not found");
                        }
                        break;

                    case BaseItem.ItemEditState.Removed:
                        applyChanged++;

                        item = node.ClonedFrom;

                        if (item != null)
                        {
                            // remove node from parent
                            TRIKAFileModel.RemoveItem(item);
                        }
                        else
                        {
                            throw new Exception("Item not found");
                        }
                        break;

                    case BaseItem.ItemEditState.notSet:
                        break;
                }

                // Cancellation is checked once per node after its own change, so an item already
                // saved stays saved.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Reports the running count and the node's text; the progress value is a
                    // count, not a percentage.
                    worker.ReportProgress(applyChanged, node.Text);
                    ApplyChanges(node, worker, e);
                }
            }
        }

        private void ApplyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DialogResult rather than Close(): Mono's Close validates every control of the form,
            // those of hidden pages too, and leaves the form open if one fails.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.lblApplyItem.Text = Strings.MsgCancel;
                this.UseWaitCursor = false;
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.UseWaitCursor = false;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void ApplyProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblApplyItem.Text = String.Format("{0}:\n{1}", Miritra.Zaltanex.TRI_KA_2.Resources.Strings.ActionProcessingData, e.UserState.ToString());
            this.progressBarApply.Value = e.ProgressPercentage;

            // Seconds so far per handled node times the nodes left. Example: 30 s for 3 of 12
            // nodes gives 30 / 3 * 9 = 90 s, shown as "1 min" because the minutes are truncated to
            // an integer.
            Int32 remainingTime = (Int32)(((DateTime.Now - this.applyStart).TotalSeconds / this.progressBarApply.Value) *
                                            (this.progressBarApply.Maximum - this.progressBarApply.Value));

            if (remainingTime >= 60)
            {
                this.lblTime.Text = String.Format("{0} min", (Int32)TimeSpan.FromSeconds(remainingTime).TotalMinutes);
            }
            else
            {
                this.lblTime.Text = String.Format("{0} s", remainingTime);
            }
        }

        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            Brush _lightBrush = new SolidBrush(_lightColor);
            Brush _darkBrush = new SolidBrush(_darkColor);
            Pen _lightPen = new Pen(_lightBrush);
            Pen _darkPen = new Pen(_darkBrush);

            // A dark line at y 0 and a light one at y 1 across the form's width make the
            // separator; all pens and brushes are disposed after drawing.
            e.Graphics.DrawLine(_darkPen, 0, 0, Width, 0);
            e.Graphics.DrawLine(_lightPen, 0, 1, Width, 1);
            _lightPen.Dispose();
            _darkPen.Dispose();
            _lightBrush.Dispose();
            _darkBrush.Dispose();
        }

        #endregion

        #endregion methods

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this binds the count column to NewItemCount with a range of 1 to 100,
        /// starts baloonTimer, and wires Load, FormClosed and the Selected event of wizardPages1
        /// that drives the wizard.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wzdObjectConfigurator));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvConfig = new Aga.Controls.Tree.TreeViewAdv();
            this.colName = new Aga.Controls.Tree.TreeColumn();
            this.colNumber = new Aga.Controls.Tree.TreeColumn();
            this.mnuConfig = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRenameFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIcon1 = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeStateIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeNumericUpDown1 = new Aga.Controls.Tree.NodeControls.NodeNumericUpDown();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.tbAddFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbDeleteFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbRenameFileNode = new System.Windows.Forms.ToolStripButton();
            this.tabDetail = new Miritra.Zaltanex.TRI_KA_2.Components.WizardPages();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.ctrItemWizard1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrItemWizard();
            this.tabPageString = new System.Windows.Forms.TabPage();
            this.ctrStringItem1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrStringItem();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlPicture = new System.Windows.Forms.Panel();
            this.pibWizardSide = new System.Windows.Forms.PictureBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.wizardPages1 = new Miritra.Zaltanex.TRI_KA_2.Components.WizardPages();
            this.tabPageObjectConfigurator = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.tabPageSummary = new System.Windows.Forms.TabPage();
            this.tvSummary = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeIconSummary = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeStateIconSummary = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextSummary = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblSumInfo = new System.Windows.Forms.Label();
            this.lblSummary = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.tabPageApply = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarApply = new System.Windows.Forms.ProgressBar();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimeC = new System.Windows.Forms.Label();
            this.lblWzrdApply = new System.Windows.Forms.Label();
            this.lblApplyItem = new System.Windows.Forms.Label();
            this.nodeIconTRIKA = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextTRIKA = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.baloonTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mnuConfig.SuspendLayout();
            this.toolStripFile.SuspendLayout();
            this.tabDetail.SuspendLayout();
            this.tabPageItem.SuspendLayout();
            this.tabPageString.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.wizardPages1.SuspendLayout();
            this.tabPageObjectConfigurator.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageSummary.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPageApply.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.tabDetail);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvConfig);
            this.panel1.Controls.Add(this.toolStripFile);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tvConfig
            // 
            this.tvConfig.AllowDrop = true;
            this.tvConfig.AutoRowHeight = true;
            this.tvConfig.BackColor = System.Drawing.SystemColors.Window;
            this.tvConfig.Columns.Add(this.colName);
            this.tvConfig.Columns.Add(this.colNumber);
            this.tvConfig.ContextMenuStrip = this.mnuConfig;
            this.tvConfig.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvConfig.DefaultToolTipProvider = null;
            resources.ApplyResources(this.tvConfig, "tvConfig");
            this.tvConfig.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvConfig.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvConfig.Model = null;
            this.tvConfig.Name = "tvConfig";
            this.tvConfig.NodeControls.Add(this.nodeIcon1);
            this.tvConfig.NodeControls.Add(this.nodeStateIcon1);
            this.tvConfig.NodeControls.Add(this.nodeTextBox1);
            this.tvConfig.NodeControls.Add(this.nodeNumericUpDown1);
            this.tvConfig.SelectedNode = null;
            this.tvConfig.ShowNodeToolTips = true;
            this.tvConfig.UseColumns = true;
            this.tvConfig.SelectionChanged += new System.EventHandler(this.tvConfig_SelectionChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // colNumber
            // 
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // mnuConfig
            // 
            this.mnuConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddFileNode,
            this.mnuDeleteFileNode,
            this.mnuRenameFileNode});
            this.mnuConfig.Name = "mnuFile";
            resources.ApplyResources(this.mnuConfig, "mnuConfig");
            // 
            // mnuAddFileNode
            // 
            this.mnuAddFileNode.Image = Properties.Resources.AddFile;
            this.mnuAddFileNode.Name = "mnuAddFileNode";
            resources.ApplyResources(this.mnuAddFileNode, "mnuAddFileNode");
            this.mnuAddFileNode.Click += new System.EventHandler(this.FileNodeAdd_Click);
            // 
            // mnuDeleteFileNode
            // 
            this.mnuDeleteFileNode.Image = Properties.Resources.Delete;
            this.mnuDeleteFileNode.Name = "mnuDeleteFileNode";
            resources.ApplyResources(this.mnuDeleteFileNode, "mnuDeleteFileNode");
            this.mnuDeleteFileNode.Click += new System.EventHandler(this.FileNodeDelete_Click);
            // 
            // mnuRenameFileNode
            // 
            this.mnuRenameFileNode.Image = Properties.Resources.Rename;
            this.mnuRenameFileNode.Name = "mnuRenameFileNode";
            resources.ApplyResources(this.mnuRenameFileNode, "mnuRenameFileNode");
            this.mnuRenameFileNode.Click += new System.EventHandler(this.FileNodeRename_Click);
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = this.colName;
            this.nodeIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeStateIcon1
            // 
            this.nodeStateIcon1.DataPropertyName = "StateImage";
            this.nodeStateIcon1.LeftMargin = 1;
            this.nodeStateIcon1.ParentColumn = this.colName;
            this.nodeStateIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.EditEnabled = true;
            this.nodeTextBox1.EditOnClick = true;
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = this.colName;
            // 
            // nodeNumericUpDown1
            // 
            this.nodeNumericUpDown1.DataPropertyName = "NewItemCount";
            this.nodeNumericUpDown1.EditEnabled = true;
            this.nodeNumericUpDown1.EditOnClick = true;
            this.nodeNumericUpDown1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nodeNumericUpDown1.IncrementalSearchEnabled = true;
            this.nodeNumericUpDown1.LeftMargin = 3;
            this.nodeNumericUpDown1.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nodeNumericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nodeNumericUpDown1.ParentColumn = this.colNumber;
            // 
            // toolStripFile
            // 
            this.toolStripFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbAddFileNode,
            this.tbDeleteFileNode,
            this.tbRenameFileNode});
            resources.ApplyResources(this.toolStripFile, "toolStripFile");
            this.toolStripFile.Name = "toolStripFile";
            // 
            // tbAddFileNode
            // 
            this.tbAddFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbAddFileNode, "tbAddFileNode");
            this.tbAddFileNode.Image = Properties.Resources.AddFile;
            this.tbAddFileNode.Name = "tbAddFileNode";
            this.tbAddFileNode.Click += new System.EventHandler(this.FileNodeAdd_Click);
            // 
            // tbDeleteFileNode
            // 
            this.tbDeleteFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbDeleteFileNode, "tbDeleteFileNode");
            this.tbDeleteFileNode.Image = Properties.Resources.Delete;
            this.tbDeleteFileNode.Name = "tbDeleteFileNode";
            this.tbDeleteFileNode.Click += new System.EventHandler(this.FileNodeDelete_Click);
            // 
            // tbRenameFileNode
            // 
            this.tbRenameFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbRenameFileNode, "tbRenameFileNode");
            this.tbRenameFileNode.Image = Properties.Resources.Rename;
            this.tbRenameFileNode.Name = "tbRenameFileNode";
            this.tbRenameFileNode.Click += new System.EventHandler(this.FileNodeRename_Click);
            // 
            // tabDetail
            // 
            this.tabDetail.Controls.Add(this.tabPageItem);
            this.tabDetail.Controls.Add(this.tabPageString);
            resources.ApplyResources(this.tabDetail, "tabDetail");
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.SelectedIndex = 0;
            // 
            // tabPageItem
            // 
            this.tabPageItem.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageItem.Controls.Add(this.ctrItemWizard1);
            resources.ApplyResources(this.tabPageItem, "tabPageItem");
            this.tabPageItem.Name = "tabPageItem";
            // 
            // ctrItemWizard1
            // 
            resources.ApplyResources(this.ctrItemWizard1, "ctrItemWizard1");
            this.ctrItemWizard1.Item = null;
            this.ctrItemWizard1.Name = "ctrItemWizard1";
            // 
            // tabPageString
            // 
            this.tabPageString.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageString.Controls.Add(this.ctrStringItem1);
            resources.ApplyResources(this.tabPageString, "tabPageString");
            this.tabPageString.Name = "tabPageString";
            // 
            // ctrStringItem1
            // 
            resources.ApplyResources(this.ctrStringItem1, "ctrStringItem1");
            this.ctrStringItem1.Item = null;
            this.ctrStringItem1.ModuleEditMode = false;
            this.ctrStringItem1.Name = "ctrStringItem1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnBack);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnNext);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlButtons_Paint);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlPicture
            // 
            this.pnlPicture.Controls.Add(this.pibWizardSide);
            resources.ApplyResources(this.pnlPicture, "pnlPicture");
            this.pnlPicture.Name = "pnlPicture";
            // 
            // pibWizardSide
            // 
            resources.ApplyResources(this.pibWizardSide, "pibWizardSide");
            this.pibWizardSide.Name = "pibWizardSide";
            this.pibWizardSide.TabStop = false;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.wizardPages1);
            resources.ApplyResources(this.pnlContainer, "pnlContainer");
            this.pnlContainer.Name = "pnlContainer";
            // 
            // wizardPages1
            // 
            this.wizardPages1.Controls.Add(this.tabPageObjectConfigurator);
            this.wizardPages1.Controls.Add(this.tabPageSummary);
            this.wizardPages1.Controls.Add(this.tabPageApply);
            resources.ApplyResources(this.wizardPages1, "wizardPages1");
            this.wizardPages1.Name = "wizardPages1";
            this.wizardPages1.SelectedIndex = 0;
            this.wizardPages1.Selected += new System.Windows.Forms.TabControlEventHandler(this.wizardPages1_Selected);
            // 
            // tabPageObjectConfigurator
            // 
            this.tabPageObjectConfigurator.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageObjectConfigurator.Controls.Add(this.splitContainer1);
            this.tabPageObjectConfigurator.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPageObjectConfigurator, "tabPageObjectConfigurator");
            this.tabPageObjectConfigurator.Name = "tabPageObjectConfigurator";
            this.tabPageObjectConfigurator.Tag = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblStep1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblStep1
            // 
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            // 
            // tabPageSummary
            // 
            this.tabPageSummary.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSummary.Controls.Add(this.tvSummary);
            this.tabPageSummary.Controls.Add(this.panel7);
            this.tabPageSummary.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPageSummary, "tabPageSummary");
            this.tabPageSummary.Name = "tabPageSummary";
            // 
            // tvSummary
            // 
            this.tvSummary.AllowDrop = true;
            this.tvSummary.BackColor = System.Drawing.SystemColors.Control;
            this.tvSummary.DefaultToolTipProvider = null;
            this.tvSummary.DisplayDraggingNodes = true;
            resources.ApplyResources(this.tvSummary, "tvSummary");
            this.tvSummary.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvSummary.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSummary.Model = null;
            this.tvSummary.Name = "tvSummary";
            this.tvSummary.NodeControls.Add(this.nodeIconSummary);
            this.tvSummary.NodeControls.Add(this.nodeStateIconSummary);
            this.tvSummary.NodeControls.Add(this.nodeTextSummary);
            this.tvSummary.SelectedNode = null;
            this.tvSummary.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            // 
            // nodeIconSummary
            // 
            this.nodeIconSummary.DataPropertyName = "Image";
            this.nodeIconSummary.LeftMargin = 1;
            this.nodeIconSummary.ParentColumn = null;
            this.nodeIconSummary.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeStateIconSummary
            // 
            this.nodeStateIconSummary.DataPropertyName = "StateImage";
            this.nodeStateIconSummary.LeftMargin = 1;
            this.nodeStateIconSummary.ParentColumn = null;
            this.nodeStateIconSummary.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextSummary
            // 
            this.nodeTextSummary.DataPropertyName = "Text";
            this.nodeTextSummary.EditEnabled = true;
            this.nodeTextSummary.IncrementalSearchEnabled = true;
            this.nodeTextSummary.LeftMargin = 3;
            this.nodeTextSummary.ParentColumn = null;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblSumInfo);
            this.panel7.Controls.Add(this.lblSummary);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // lblSumInfo
            // 
            resources.ApplyResources(this.lblSumInfo, "lblSumInfo");
            this.lblSumInfo.Name = "lblSumInfo";
            // 
            // lblSummary
            // 
            resources.ApplyResources(this.lblSummary, "lblSummary");
            this.lblSummary.Name = "lblSummary";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblStep2);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lblStep2
            // 
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
            // 
            // tabPageApply
            // 
            this.tabPageApply.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageApply.Controls.Add(this.tableLayoutPanel2);
            this.tabPageApply.Controls.Add(this.lblApplyItem);
            resources.ApplyResources(this.tabPageApply, "tabPageApply");
            this.tabPageApply.Name = "tabPageApply";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.progressBarApply, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblTime, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTimeC, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblWzrdApply, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // progressBarApply
            // 
            resources.ApplyResources(this.progressBarApply, "progressBarApply");
            this.tableLayoutPanel2.SetColumnSpan(this.progressBarApply, 2);
            this.progressBarApply.Name = "progressBarApply";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // lblTimeC
            // 
            resources.ApplyResources(this.lblTimeC, "lblTimeC");
            this.lblTimeC.Name = "lblTimeC";
            // 
            // lblWzrdApply
            // 
            resources.ApplyResources(this.lblWzrdApply, "lblWzrdApply");
            this.tableLayoutPanel2.SetColumnSpan(this.lblWzrdApply, 2);
            this.lblWzrdApply.Name = "lblWzrdApply";
            // 
            // lblApplyItem
            // 
            resources.ApplyResources(this.lblApplyItem, "lblApplyItem");
            this.lblApplyItem.Name = "lblApplyItem";
            // 
            // nodeIconTRIKA
            // 
            this.nodeIconTRIKA.DataPropertyName = "Image";
            this.nodeIconTRIKA.LeftMargin = 1;
            this.nodeIconTRIKA.ParentColumn = null;
            this.nodeIconTRIKA.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextTRIKA
            // 
            this.nodeTextTRIKA.DataPropertyName = "Text";
            this.nodeTextTRIKA.IncrementalSearchEnabled = true;
            this.nodeTextTRIKA.LeftMargin = 3;
            this.nodeTextTRIKA.ParentColumn = null;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Enter Object Configuration here";
            // 
            // baloonTimer
            // 
            this.baloonTimer.Enabled = true;
            this.baloonTimer.Interval = 500;
            this.baloonTimer.Tick += new System.EventHandler(this.baloonTimer_Tick);
            // 
            // wzdObjectConfigurator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlPicture);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wzdObjectConfigurator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.wzdObjectConfigurator_FormClosed);
            this.Load += new System.EventHandler(this.wzdObjectConfigurator_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mnuConfig.ResumeLayout(false);
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.tabDetail.ResumeLayout(false);
            this.tabPageItem.ResumeLayout(false);
            this.tabPageString.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.wizardPages1.ResumeLayout(false);
            this.tabPageObjectConfigurator.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageSummary.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPageApply.ResumeLayout(false);
            this.tabPageApply.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlPicture;
        private System.Windows.Forms.PictureBox pibWizardSide;
        private System.Windows.Forms.Panel pnlContainer;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIconSummary;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextSummary;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIconTRIKA;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextTRIKA;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIconSummary;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIcon1;
        /// <summary>
        /// Holds the configurator, summary and apply pages at indexes 0, 1 and 2, the numbers used
        /// by the page switches above.
        /// </summary>
        private Miritra.Zaltanex.TRI_KA_2.Components.WizardPages wizardPages1;
        private System.Windows.Forms.TabPage tabPageObjectConfigurator;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.TabPage tabPageSummary;
        private Aga.Controls.Tree.TreeViewAdv tvSummary;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblSumInfo;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.TabPage tabPageApply;
        private System.Windows.Forms.Label lblApplyItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrStringItem ctrStringItem1;
        private System.Windows.Forms.Panel panel1;
        private Aga.Controls.Tree.TreeViewAdv tvConfig;
        private System.Windows.Forms.ToolStrip toolStripFile;
        private System.Windows.Forms.ToolStripButton tbAddFileNode;
        private System.Windows.Forms.ToolStripButton tbDeleteFileNode;
        private System.Windows.Forms.ToolStripButton tbRenameFileNode;
        private Aga.Controls.Tree.TreeColumn colName;
        private Aga.Controls.Tree.TreeColumn colNumber;
        /// <summary>
        /// Edits NewItemCount, the number of copies AddChildren creates of a node.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeNumericUpDown nodeNumericUpDown1;
        private System.Windows.Forms.ContextMenuStrip mnuConfig;
        private System.Windows.Forms.ToolStripMenuItem mnuAddFileNode;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteFileNode;
        private System.Windows.Forms.ToolStripMenuItem mnuRenameFileNode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer baloonTimer;
        private Miritra.Zaltanex.TRI_KA_2.Components.WizardPages tabDetail;
        private System.Windows.Forms.TabPage tabPageString;
        private System.Windows.Forms.TabPage tabPageItem;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrItemWizard ctrItemWizard1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Its maximum is applyToChange and its value the count of handled nodes.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarApply;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTimeC;
        private System.Windows.Forms.Label lblWzrdApply;

        #endregion Designer
    }
}
