namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class wzdImport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wzdImport));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlPicture = new System.Windows.Forms.Panel();
            this.pibWizardSide = new System.Windows.Forms.PictureBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.mnuFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRenameFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreviewFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIcon1 = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeStateIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.mnuTRIKA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteTRIKANode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreviewTRIKANode = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIconTRIKA = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextTRIKA = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeIconSummary = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeStateIconSummary = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextSummary = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.wizardPages1 = new Miritra.Zaltanex.TRI_KA_2.Components.WizardPages();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveLocation = new System.Windows.Forms.Button();
            this.edtLocation = new System.Windows.Forms.TextBox();
            this.lblImportLocation = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCenterBtns = new System.Windows.Forms.Panel();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tvFile = new Aga.Controls.Tree.TreeViewAdv();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.tbAddFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbDeleteFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbRenameFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbPreviewFileNode = new System.Windows.Forms.ToolStripButton();
            this.lblDataTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tvImport = new Aga.Controls.Tree.TreeViewAdv();
            this.toolStripTRIKA = new System.Windows.Forms.ToolStrip();
            this.tbDeleteTRIKANode = new System.Windows.Forms.ToolStripButton();
            this.tbPreviewTRIKANode = new System.Windows.Forms.ToolStripButton();
            this.lblImportTitle = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvSummary = new Aga.Controls.Tree.TreeViewAdv();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblSumInfo = new System.Windows.Forms.Label();
            this.lblSummary = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblApplyItem = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimeC = new System.Windows.Forms.Label();
            this.lblWzrd6 = new System.Windows.Forms.Label();
            this.progressBarApply = new System.Windows.Forms.ProgressBar();
            this.pnlButtons.SuspendLayout();
            this.pnlPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.mnuFile.SuspendLayout();
            this.mnuTRIKA.SuspendLayout();
            this.wizardPages1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlCenterBtns.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.toolStripFile.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.toolStripTRIKA.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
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
            // mnuFile
            // 
            this.mnuFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddFileNode,
            this.mnuDeleteFileNode,
            this.mnuRenameFileNode,
            this.toolStripSeparator1,
            this.mnuPreviewFileNode});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuAddFileNode
            // 
            this.mnuAddFileNode.Name = "mnuAddFileNode";
            resources.ApplyResources(this.mnuAddFileNode, "mnuAddFileNode");
            this.mnuAddFileNode.Click += new System.EventHandler(this.FileNodeAdd_Click);
            // 
            // mnuDeleteFileNode
            // 
            this.mnuDeleteFileNode.Name = "mnuDeleteFileNode";
            resources.ApplyResources(this.mnuDeleteFileNode, "mnuDeleteFileNode");
            this.mnuDeleteFileNode.Click += new System.EventHandler(this.FileNodeDelete_Click);
            // 
            // mnuRenameFileNode
            // 
            this.mnuRenameFileNode.Name = "mnuRenameFileNode";
            resources.ApplyResources(this.mnuRenameFileNode, "mnuRenameFileNode");
            this.mnuRenameFileNode.Click += new System.EventHandler(this.FileNodeRename_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuPreviewFileNode
            // 
            this.mnuPreviewFileNode.Name = "mnuPreviewFileNode";
            resources.ApplyResources(this.mnuPreviewFileNode, "mnuPreviewFileNode");
            this.mnuPreviewFileNode.Click += new System.EventHandler(this.tbPreviewFileNode_Click);
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = null;
            this.nodeIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeStateIcon1
            // 
            this.nodeStateIcon1.DataPropertyName = "StateImage";
            this.nodeStateIcon1.LeftMargin = 1;
            this.nodeStateIcon1.ParentColumn = null;
            this.nodeStateIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.EditEnabled = true;
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = null;
            // 
            // mnuTRIKA
            // 
            this.mnuTRIKA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteTRIKANode,
            this.toolStripSeparator2,
            this.mnuPreviewTRIKANode});
            this.mnuTRIKA.Name = "mnuTRIKA";
            resources.ApplyResources(this.mnuTRIKA, "mnuTRIKA");
            // 
            // mnuDeleteTRIKANode
            // 
            this.mnuDeleteTRIKANode.Name = "mnuDeleteTRIKANode";
            resources.ApplyResources(this.mnuDeleteTRIKANode, "mnuDeleteTRIKANode");
            this.mnuDeleteTRIKANode.Click += new System.EventHandler(this.tbDeleteImportNode_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mnuPreviewTRIKANode
            // 
            this.mnuPreviewTRIKANode.Name = "mnuPreviewTRIKANode";
            resources.ApplyResources(this.mnuPreviewTRIKANode, "mnuPreviewTRIKANode");
            this.mnuPreviewTRIKANode.Click += new System.EventHandler(this.tbPreviewImportNode_Click);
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
            // wizardPages1
            // 
            this.wizardPages1.Controls.Add(this.tabPage0);
            this.wizardPages1.Controls.Add(this.tabPage1);
            this.wizardPages1.Controls.Add(this.tabPage2);
            this.wizardPages1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.wizardPages1, "wizardPages1");
            this.wizardPages1.Name = "wizardPages1";
            this.wizardPages1.SelectedIndex = 0;
            this.wizardPages1.Selected += new System.Windows.Forms.TabControlEventHandler(this.wizardPages1_Selected);
            // 
            // tabPage0
            // 
            this.tabPage0.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage0.Controls.Add(this.tableLayoutPanel1);
            this.tabPage0.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabPage0, "tabPage0");
            this.tabPage0.Name = "tabPage0";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnSaveLocation, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.edtLocation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblImportLocation, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnSaveLocation
            // 
            resources.ApplyResources(this.btnSaveLocation, "btnSaveLocation");
            this.btnSaveLocation.Name = "btnSaveLocation";
            this.btnSaveLocation.UseVisualStyleBackColor = true;
            this.btnSaveLocation.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // edtLocation
            // 
            resources.ApplyResources(this.edtLocation, "edtLocation");
            this.edtLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.edtLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.edtLocation.Name = "edtLocation";
            this.edtLocation.TextChanged += new System.EventHandler(this.edtLocation_TextChanged);
            // 
            // lblImportLocation
            // 
            resources.ApplyResources(this.lblImportLocation, "lblImportLocation");
            this.lblImportLocation.Name = "lblImportLocation";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.tableLayoutPanel);
            this.tabPage1.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = "3";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.pnlCenterBtns, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 2, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // pnlCenterBtns
            // 
            this.pnlCenterBtns.Controls.Add(this.btnMoveRight);
            this.pnlCenterBtns.Controls.Add(this.btnMoveLeft);
            resources.ApplyResources(this.pnlCenterBtns, "pnlCenterBtns");
            this.pnlCenterBtns.Name = "pnlCenterBtns";
            // 
            // btnMoveRight
            // 
            resources.ApplyResources(this.btnMoveRight, "btnMoveRight");
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.UseVisualStyleBackColor = true;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // btnMoveLeft
            // 
            resources.ApplyResources(this.btnMoveLeft, "btnMoveLeft");
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tvFile, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.toolStripFile, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblDataTitle, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tvFile
            // 
            this.tvFile.AllowDrop = true;
            this.tvFile.BackColor = System.Drawing.SystemColors.Window;
            this.tvFile.ContextMenuStrip = this.mnuFile;
            this.tvFile.DefaultToolTipProvider = null;
            resources.ApplyResources(this.tvFile, "tvFile");
            this.tvFile.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvFile.InactiveSelection = false;
            this.tvFile.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvFile.Model = null;
            this.tvFile.Name = "tvFile";
            this.tvFile.NodeControls.Add(this.nodeIcon1);
            this.tvFile.NodeControls.Add(this.nodeStateIcon1);
            this.tvFile.NodeControls.Add(this.nodeTextBox1);
            this.tvFile.SelectedNode = null;
            this.tvFile.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.tvFile.ShowNodeToolTips = true;
            this.tvFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvFile_ItemDrag);
            this.tvFile.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvFile_NodeMouseDoubleClick);
            this.tvFile.SelectionChanged += new System.EventHandler(this.tvFile_SelectionChanged);
            this.tvFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvFile_DragDrop);
            this.tvFile.DragOver += new System.Windows.Forms.DragEventHandler(this.tvFile_DragOver);
            // 
            // toolStripFile
            // 
            this.toolStripFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbAddFileNode,
            this.tbDeleteFileNode,
            this.tbRenameFileNode,
            this.tbPreviewFileNode});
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
            // tbPreviewFileNode
            // 
            this.tbPreviewFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbPreviewFileNode, "tbPreviewFileNode");
            this.tbPreviewFileNode.Image = Properties.Resources.Serie1Tool;
            this.tbPreviewFileNode.Name = "tbPreviewFileNode";
            this.tbPreviewFileNode.Click += new System.EventHandler(this.tbPreviewFileNode_Click);
            // 
            // lblDataTitle
            // 
            resources.ApplyResources(this.lblDataTitle, "lblDataTitle");
            this.lblDataTitle.Name = "lblDataTitle";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tvImport, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.toolStripTRIKA, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblImportTitle, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tvImport
            // 
            this.tvImport.BackColor = System.Drawing.SystemColors.Window;
            this.tvImport.ContextMenuStrip = this.mnuTRIKA;
            this.tvImport.DefaultToolTipProvider = null;
            resources.ApplyResources(this.tvImport, "tvImport");
            this.tvImport.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvImport.InactiveSelection = false;
            this.tvImport.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvImport.Model = null;
            this.tvImport.Name = "tvImport";
            this.tvImport.NodeControls.Add(this.nodeIconTRIKA);
            this.tvImport.NodeControls.Add(this.nodeTextTRIKA);
            this.tvImport.SelectedNode = null;
            this.tvImport.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.tvImport.ShowNodeToolTips = true;
            this.tvImport.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvImport_ItemDrag);
            this.tvImport.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvImport_NodeMouseDoubleClick);
            this.tvImport.SelectionChanged += new System.EventHandler(this.tvImport_SelectionChanged);
            // 
            // toolStripTRIKA
            // 
            this.toolStripTRIKA.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTRIKA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbDeleteTRIKANode,
            this.tbPreviewTRIKANode});
            resources.ApplyResources(this.toolStripTRIKA, "toolStripTRIKA");
            this.toolStripTRIKA.Name = "toolStripTRIKA";
            // 
            // tbDeleteTRIKANode
            // 
            this.tbDeleteTRIKANode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbDeleteTRIKANode, "tbDeleteTRIKANode");
            this.tbDeleteTRIKANode.Image = Properties.Resources.Delete;
            this.tbDeleteTRIKANode.Name = "tbDeleteTRIKANode";
            this.tbDeleteTRIKANode.Click += new System.EventHandler(this.tbDeleteImportNode_Click);
            // 
            // tbPreviewTRIKANode
            // 
            this.tbPreviewTRIKANode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbPreviewTRIKANode, "tbPreviewTRIKANode");
            this.tbPreviewTRIKANode.Image = Properties.Resources.Serie1Tool;
            this.tbPreviewTRIKANode.Name = "tbPreviewTRIKANode";
            this.tbPreviewTRIKANode.Click += new System.EventHandler(this.tbPreviewImportNode_Click);
            // 
            // lblImportTitle
            // 
            resources.ApplyResources(this.lblImportTitle, "lblImportTitle");
            this.lblImportTitle.Name = "lblImportTitle";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label4);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.tvSummary);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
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
            this.panel6.Controls.Add(this.label7);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.lblApplyItem);
            this.tabPage3.Controls.Add(this.panel8);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // lblApplyItem
            // 
            resources.ApplyResources(this.lblApplyItem, "lblApplyItem");
            this.lblApplyItem.Name = "lblApplyItem";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tableLayoutPanel2);
            this.panel8.Controls.Add(this.progressBarApply);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblTime, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTimeC, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblWzrd6, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            // lblWzrd6
            // 
            resources.ApplyResources(this.lblWzrd6, "lblWzrd6");
            this.tableLayoutPanel2.SetColumnSpan(this.lblWzrd6, 2);
            this.lblWzrd6.Name = "lblWzrd6";
            // 
            // progressBarApply
            // 
            resources.ApplyResources(this.progressBarApply, "progressBarApply");
            this.progressBarApply.Name = "progressBarApply";
            // 
            // wzdImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlPicture);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "wzdImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.wzdImport_FormClosed);
            this.Load += new System.EventHandler(this.wzdImport_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.mnuFile.ResumeLayout(false);
            this.mnuTRIKA.ResumeLayout(false);
            this.wizardPages1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.pnlCenterBtns.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.toolStripTRIKA.ResumeLayout(false);
            this.toolStripTRIKA.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlPicture;
        private System.Windows.Forms.PictureBox pibWizardSide;
        private System.Windows.Forms.Panel pnlContainer;
        private Miritra.Zaltanex.TRI_KA_2.Components.WizardPages wizardPages1;
        private System.Windows.Forms.TabPage tabPage1;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIconSummary;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextSummary;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIconTRIKA;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextTRIKA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel pnlCenterBtns;
        private System.Windows.Forms.Button btnMoveRight;
        private System.Windows.Forms.Button btnMoveLeft;
        private Aga.Controls.Tree.TreeViewAdv tvFile;
        private System.Windows.Forms.ToolStrip toolStripFile;
        private System.Windows.Forms.ToolStripButton tbAddFileNode;
        private System.Windows.Forms.ToolStripButton tbDeleteFileNode;
        private System.Windows.Forms.ToolStripButton tbRenameFileNode;
        private Aga.Controls.Tree.TreeViewAdv tvImport;
        private System.Windows.Forms.ToolStrip toolStripTRIKA;
        private System.Windows.Forms.ToolStripButton tbDeleteTRIKANode;
        private System.Windows.Forms.ToolStripButton tbPreviewTRIKANode;
        private System.Windows.Forms.ToolStripButton tbPreviewFileNode;
        private System.Windows.Forms.ContextMenuStrip mnuFile;
        private System.Windows.Forms.ContextMenuStrip mnuTRIKA;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteTRIKANode;
        private System.Windows.Forms.ToolStripMenuItem mnuAddFileNode;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteFileNode;
        private System.Windows.Forms.ToolStripMenuItem mnuRenameFileNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewFileNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblSummary;
        private Aga.Controls.Tree.TreeViewAdv tvSummary;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIconSummary;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIcon1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTimeC;
        private System.Windows.Forms.Label lblWzrd6;
        private System.Windows.Forms.ProgressBar progressBarApply;
        private System.Windows.Forms.Label lblApplyItem;
        private System.Windows.Forms.Label lblSumInfo;
        private System.Windows.Forms.Label lblImportLocation;
        private System.Windows.Forms.TextBox edtLocation;
        private System.Windows.Forms.Button btnSaveLocation;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewTRIKANode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblDataTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblImportTitle;
    }
}
