namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class wzdTRIKA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wzdTRIKA));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlPicture = new System.Windows.Forms.Panel();
            this.pibWizardSide = new System.Windows.Forms.PictureBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.wizardPages1 = new global::Miritra.Zaltanex.TRI_KA_2.Components.WizardPages();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.rbTRIKA2 = new System.Windows.Forms.RadioButton();
            this.rbTRIKA1 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgrHeaders = new System.Windows.Forms.DataGridView();
            this.colCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObjectNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInstallationNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStringNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlWiz1 = new System.Windows.Forms.Panel();
            this.progressBarHeader = new System.Windows.Forms.ProgressBar();
            this.lblHeaderStatus = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgrHeadersStatus = new System.Windows.Forms.DataGridView();
            this.colIconStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colNbrStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInstallationStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStringStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsObjectStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlWiz2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblStatusC2 = new System.Windows.Forms.Label();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgrSDFiles = new System.Windows.Forms.DataGridView();
            this.colChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInstallation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOpenSDLocation = new System.Windows.Forms.Button();
            this.edtLocation = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCenterBtns = new System.Windows.Forms.Panel();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataTitle = new System.Windows.Forms.Label();
            this.tvFile = new Aga.Controls.Tree.TreeViewAdv();
            this.mnuFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRenameFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreviewFileNode = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIcon1 = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeStateIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.tbAddFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbDeleteFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbRenameFileNode = new System.Windows.Forms.ToolStripButton();
            this.tbPreviewFileNode = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblImportTitle = new System.Windows.Forms.Label();
            this.tvTRIKA = new Aga.Controls.Tree.TreeViewAdv();
            this.mnuTRIKA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteTRIKANode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreviewTRIKANode = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIconTRIKA = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextTRIKA = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.toolStripTRIKA = new System.Windows.Forms.ToolStrip();
            this.tbDeleteTRIKANode = new System.Windows.Forms.ToolStripButton();
            this.tbPreviewTRIKANode = new System.Windows.Forms.ToolStripButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tvSummary = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeIconSummary = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeStateIconSummary = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextSummary = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblSumInfo = new System.Windows.Forms.Label();
            this.lblSummary = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lblApplyItem = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimeC = new System.Windows.Forms.Label();
            this.lblWzrd6 = new System.Windows.Forms.Label();
            this.progressBarApply = new System.Windows.Forms.ProgressBar();
            this.dlgSDBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.tRIKAHeaderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlButtons.SuspendLayout();
            this.pnlPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.wizardPages1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrHeaders)).BeginInit();
            this.pnlWiz1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrHeadersStatus)).BeginInit();
            this.pnlWiz2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrSDFiles)).BeginInit();
            this.panel5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlCenterBtns.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.mnuFile.SuspendLayout();
            this.toolStripFile.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.mnuTRIKA.SuspendLayout();
            this.toolStripTRIKA.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tRIKAHeaderBindingSource)).BeginInit();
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
            // wizardPages1
            // 
            this.wizardPages1.Controls.Add(this.tabPage0);
            this.wizardPages1.Controls.Add(this.tabPage1);
            this.wizardPages1.Controls.Add(this.tabPage2);
            this.wizardPages1.Controls.Add(this.tabPage3);
            this.wizardPages1.Controls.Add(this.tabPage4);
            this.wizardPages1.Controls.Add(this.tabPage5);
            this.wizardPages1.Controls.Add(this.tabPage6);
            resources.ApplyResources(this.wizardPages1, "wizardPages1");
            this.wizardPages1.Name = "wizardPages1";
            this.wizardPages1.SelectedIndex = 0;
            this.wizardPages1.Selected += new System.Windows.Forms.TabControlEventHandler(this.wizardPages1_Selected);
            // 
            // tabPage0
            // 
            this.tabPage0.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage0.Controls.Add(this.rbTRIKA2);
            this.tabPage0.Controls.Add(this.rbTRIKA1);
            this.tabPage0.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage0, "tabPage0");
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Tag = "0";
            // 
            // rbTRIKA2
            // 
            resources.ApplyResources(this.rbTRIKA2, "rbTRIKA2");
            this.rbTRIKA2.Name = "rbTRIKA2";
            this.rbTRIKA2.UseVisualStyleBackColor = true;
            // 
            // rbTRIKA1
            // 
            resources.ApplyResources(this.rbTRIKA1, "rbTRIKA1");
            this.rbTRIKA1.Checked = true;
            this.rbTRIKA1.Name = "rbTRIKA1";
            this.rbTRIKA1.TabStop = true;
            this.rbTRIKA1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.dgrHeaders);
            this.tabPage1.Controls.Add(this.pnlWiz1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = "1";
            // 
            // dgrHeaders
            // 
            this.dgrHeaders.AllowUserToAddRows = false;
            this.dgrHeaders.AllowUserToDeleteRows = false;
            this.dgrHeaders.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrHeaders, "dgrHeaders");
            this.dgrHeaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrHeaders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckbox,
            this.colIcon,
            this.colNbr,
            this.colObjectNbr,
            this.colInstallationNbr,
            this.colStringNbr});
            this.dgrHeaders.MultiSelect = false;
            this.dgrHeaders.Name = "dgrHeaders";
            this.dgrHeaders.RowHeadersVisible = false;
            this.dgrHeaders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colCheckbox
            // 
            this.colCheckbox.DataPropertyName = "Selected";
            this.colCheckbox.Frozen = true;
            this.colCheckbox.Name = "colCheckbox";
            resources.ApplyResources(this.colCheckbox, "colCheckbox");
            // 
            // colIcon
            // 
            this.colIcon.DataPropertyName = "Icon";
            this.colIcon.Frozen = true;
            this.colIcon.Name = "colIcon";
            this.colIcon.ReadOnly = true;
            resources.ApplyResources(this.colIcon, "colIcon");
            // 
            // colNbr
            // 
            this.colNbr.DataPropertyName = "Nbr";
            dataGridViewCellStyle1.Format = "\'Nr. \'000";
            this.colNbr.DefaultCellStyle = dataGridViewCellStyle1;
            this.colNbr.Frozen = true;
            resources.ApplyResources(this.colNbr, "colNbr");
            this.colNbr.Name = "colNbr";
            this.colNbr.ReadOnly = true;
            // 
            // colObjectNbr
            // 
            this.colObjectNbr.DataPropertyName = "ObjectNbr";
            dataGridViewCellStyle2.Format = "000";
            this.colObjectNbr.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.colObjectNbr, "colObjectNbr");
            this.colObjectNbr.Name = "colObjectNbr";
            this.colObjectNbr.ReadOnly = true;
            // 
            // colInstallationNbr
            // 
            this.colInstallationNbr.DataPropertyName = "InstallationNbr";
            dataGridViewCellStyle3.Format = "000";
            this.colInstallationNbr.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colInstallationNbr, "colInstallationNbr");
            this.colInstallationNbr.Name = "colInstallationNbr";
            this.colInstallationNbr.ReadOnly = true;
            // 
            // colStringNbr
            // 
            this.colStringNbr.DataPropertyName = "StringNbr";
            dataGridViewCellStyle4.Format = "000";
            this.colStringNbr.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colStringNbr, "colStringNbr");
            this.colStringNbr.Name = "colStringNbr";
            this.colStringNbr.ReadOnly = true;
            // 
            // pnlWiz1
            // 
            this.pnlWiz1.Controls.Add(this.progressBarHeader);
            this.pnlWiz1.Controls.Add(this.lblHeaderStatus);
            resources.ApplyResources(this.pnlWiz1, "pnlWiz1");
            this.pnlWiz1.Name = "pnlWiz1";
            // 
            // progressBarHeader
            // 
            resources.ApplyResources(this.progressBarHeader, "progressBarHeader");
            this.progressBarHeader.Name = "progressBarHeader";
            // 
            // lblHeaderStatus
            // 
            resources.ApplyResources(this.lblHeaderStatus, "lblHeaderStatus");
            this.lblHeaderStatus.Name = "lblHeaderStatus";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.dgrHeadersStatus);
            this.tabPage2.Controls.Add(this.pnlWiz2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Tag = "2";
            // 
            // dgrHeadersStatus
            // 
            this.dgrHeadersStatus.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrHeadersStatus, "dgrHeadersStatus");
            this.dgrHeadersStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrHeadersStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIconStatus,
            this.colNbrStatus,
            this.colInstallationStatus,
            this.colStringStatus,
            this.colsObjectStatus,
            this.colStatus});
            this.dgrHeadersStatus.MultiSelect = false;
            this.dgrHeadersStatus.Name = "dgrHeadersStatus";
            this.dgrHeadersStatus.ReadOnly = true;
            this.dgrHeadersStatus.RowHeadersVisible = false;
            this.dgrHeadersStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colIconStatus
            // 
            this.colIconStatus.DataPropertyName = "Icon";
            this.colIconStatus.Frozen = true;
            this.colIconStatus.Name = "colIconStatus";
            this.colIconStatus.ReadOnly = true;
            resources.ApplyResources(this.colIconStatus, "colIconStatus");
            // 
            // colNbrStatus
            // 
            this.colNbrStatus.DataPropertyName = "Nbr";
            this.colNbrStatus.Frozen = true;
            resources.ApplyResources(this.colNbrStatus, "colNbrStatus");
            this.colNbrStatus.Name = "colNbrStatus";
            this.colNbrStatus.ReadOnly = true;
            // 
            // colInstallationStatus
            // 
            this.colInstallationStatus.DataPropertyName = "InstallationNbr";
            dataGridViewCellStyle5.Format = "000";
            this.colInstallationStatus.DefaultCellStyle = dataGridViewCellStyle5;
            this.colInstallationStatus.Frozen = true;
            resources.ApplyResources(this.colInstallationStatus, "colInstallationStatus");
            this.colInstallationStatus.Name = "colInstallationStatus";
            this.colInstallationStatus.ReadOnly = true;
            // 
            // colStringStatus
            // 
            this.colStringStatus.DataPropertyName = "StringNbr";
            dataGridViewCellStyle6.Format = "000";
            this.colStringStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.colStringStatus.Frozen = true;
            resources.ApplyResources(this.colStringStatus, "colStringStatus");
            this.colStringStatus.Name = "colStringStatus";
            this.colStringStatus.ReadOnly = true;
            // 
            // colsObjectStatus
            // 
            this.colsObjectStatus.DataPropertyName = "ObjectNbr";
            dataGridViewCellStyle7.Format = "000";
            this.colsObjectStatus.DefaultCellStyle = dataGridViewCellStyle7;
            this.colsObjectStatus.Frozen = true;
            resources.ApplyResources(this.colsObjectStatus, "colsObjectStatus");
            this.colsObjectStatus.Name = "colsObjectStatus";
            this.colsObjectStatus.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.Frozen = true;
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // pnlWiz2
            // 
            this.pnlWiz2.Controls.Add(this.tableLayoutPanel1);
            this.pnlWiz2.Controls.Add(this.progressBarStatus);
            resources.ApplyResources(this.pnlWiz2, "pnlWiz2");
            this.pnlWiz2.Name = "pnlWiz2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblStatus2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStatusC2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblStatus2
            // 
            resources.ApplyResources(this.lblStatus2, "lblStatus2");
            this.lblStatus2.Name = "lblStatus2";
            // 
            // lblStatusC2
            // 
            resources.ApplyResources(this.lblStatusC2, "lblStatusC2");
            this.lblStatusC2.Name = "lblStatusC2";
            // 
            // progressBarStatus
            // 
            resources.ApplyResources(this.progressBarStatus, "progressBarStatus");
            this.progressBarStatus.Name = "progressBarStatus";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.dgrSDFiles);
            this.tabPage3.Controls.Add(this.btnOpenSDLocation);
            this.tabPage3.Controls.Add(this.edtLocation);
            this.tabPage3.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // dgrSDFiles
            // 
            this.dgrSDFiles.AllowUserToAddRows = false;
            this.dgrSDFiles.AllowUserToDeleteRows = false;
            this.dgrSDFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrSDFiles, "dgrSDFiles");
            this.dgrSDFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrSDFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChecked,
            this.colImage,
            this.colFilename,
            this.colText,
            this.colCustomer,
            this.colObject,
            this.colInstallation,
            this.colString});
            this.dgrSDFiles.MultiSelect = false;
            this.dgrSDFiles.Name = "dgrSDFiles";
            this.dgrSDFiles.RowHeadersVisible = false;
            this.dgrSDFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colChecked
            // 
            this.colChecked.DataPropertyName = "Selected";
            this.colChecked.Frozen = true;
            resources.ApplyResources(this.colChecked, "colChecked");
            this.colChecked.Name = "colChecked";
            // 
            // colImage
            // 
            this.colImage.DataPropertyName = "Icon";
            this.colImage.Frozen = true;
            resources.ApplyResources(this.colImage, "colImage");
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            // 
            // colFilename
            // 
            this.colFilename.DataPropertyName = "Filename";
            resources.ApplyResources(this.colFilename, "colFilename");
            this.colFilename.Name = "colFilename";
            this.colFilename.ReadOnly = true;
            // 
            // colText
            // 
            this.colText.DataPropertyName = "Text";
            resources.ApplyResources(this.colText, "colText");
            this.colText.Name = "colText";
            this.colText.ReadOnly = true;
            // 
            // colCustomer
            // 
            this.colCustomer.DataPropertyName = "CustomerText";
            resources.ApplyResources(this.colCustomer, "colCustomer");
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            // 
            // colObject
            // 
            this.colObject.DataPropertyName = "ObjectText";
            dataGridViewCellStyle8.Format = "000";
            this.colObject.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.colObject, "colObject");
            this.colObject.Name = "colObject";
            this.colObject.ReadOnly = true;
            // 
            // colInstallation
            // 
            this.colInstallation.DataPropertyName = "InstallationText";
            dataGridViewCellStyle9.Format = "000";
            this.colInstallation.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.colInstallation, "colInstallation");
            this.colInstallation.Name = "colInstallation";
            this.colInstallation.ReadOnly = true;
            // 
            // colString
            // 
            this.colString.DataPropertyName = "StringText";
            dataGridViewCellStyle10.Format = "000";
            this.colString.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.colString, "colString");
            this.colString.Name = "colString";
            this.colString.ReadOnly = true;
            // 
            // btnOpenSDLocation
            // 
            resources.ApplyResources(this.btnOpenSDLocation, "btnOpenSDLocation");
            this.btnOpenSDLocation.Name = "btnOpenSDLocation";
            this.btnOpenSDLocation.UseVisualStyleBackColor = true;
            this.btnOpenSDLocation.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // edtLocation
            // 
            resources.ApplyResources(this.edtLocation, "edtLocation");
            this.edtLocation.Name = "edtLocation";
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
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.tableLayoutPanel);
            this.tabPage4.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Tag = "3";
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
            this.tableLayoutPanel3.Controls.Add(this.lblDataTitle, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tvFile, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.toolStripFile, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblDataTitle
            // 
            resources.ApplyResources(this.lblDataTitle, "lblDataTitle");
            this.lblDataTitle.Name = "lblDataTitle";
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
            this.tbAddFileNode.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.AddFile;
            this.tbAddFileNode.Name = "tbAddFileNode";
            this.tbAddFileNode.Click += new System.EventHandler(this.FileNodeAdd_Click);
            // 
            // tbDeleteFileNode
            // 
            this.tbDeleteFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbDeleteFileNode, "tbDeleteFileNode");
            this.tbDeleteFileNode.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Delete;
            this.tbDeleteFileNode.Name = "tbDeleteFileNode";
            this.tbDeleteFileNode.Click += new System.EventHandler(this.FileNodeDelete_Click);
            // 
            // tbRenameFileNode
            // 
            this.tbRenameFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbRenameFileNode, "tbRenameFileNode");
            this.tbRenameFileNode.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Rename;
            this.tbRenameFileNode.Name = "tbRenameFileNode";
            this.tbRenameFileNode.Click += new System.EventHandler(this.FileNodeRename_Click);
            // 
            // tbPreviewFileNode
            // 
            this.tbPreviewFileNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbPreviewFileNode, "tbPreviewFileNode");
            this.tbPreviewFileNode.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Serie1Tool;
            this.tbPreviewFileNode.Name = "tbPreviewFileNode";
            this.tbPreviewFileNode.Click += new System.EventHandler(this.tbPreviewFileNode_Click);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lblImportTitle, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tvTRIKA, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.toolStripTRIKA, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblImportTitle
            // 
            resources.ApplyResources(this.lblImportTitle, "lblImportTitle");
            this.lblImportTitle.Name = "lblImportTitle";
            // 
            // tvTRIKA
            // 
            this.tvTRIKA.BackColor = System.Drawing.SystemColors.Window;
            this.tvTRIKA.ContextMenuStrip = this.mnuTRIKA;
            this.tvTRIKA.DefaultToolTipProvider = null;
            resources.ApplyResources(this.tvTRIKA, "tvTRIKA");
            this.tvTRIKA.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvTRIKA.InactiveSelection = false;
            this.tvTRIKA.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvTRIKA.Model = null;
            this.tvTRIKA.Name = "tvTRIKA";
            this.tvTRIKA.NodeControls.Add(this.nodeIconTRIKA);
            this.tvTRIKA.NodeControls.Add(this.nodeTextTRIKA);
            this.tvTRIKA.SelectedNode = null;
            this.tvTRIKA.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.tvTRIKA.ShowNodeToolTips = true;
            this.tvTRIKA.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvTRIKA_ItemDrag);
            this.tvTRIKA.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvTRIKA_NodeMouseDoubleClick);
            this.tvTRIKA.SelectionChanged += new System.EventHandler(this.tvTRIKA_SelectionChanged);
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
            this.mnuDeleteTRIKANode.Click += new System.EventHandler(this.tbDeleteTRIKANode_Click);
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
            this.mnuPreviewTRIKANode.Click += new System.EventHandler(this.tbPreviewTRIKANode_Click);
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
            this.tbDeleteTRIKANode.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Delete;
            this.tbDeleteTRIKANode.Name = "tbDeleteTRIKANode";
            this.tbDeleteTRIKANode.Click += new System.EventHandler(this.tbDeleteTRIKANode_Click);
            // 
            // tbPreviewTRIKANode
            // 
            this.tbPreviewTRIKANode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbPreviewTRIKANode, "tbPreviewTRIKANode");
            this.tbPreviewTRIKANode.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Serie1Tool;
            this.tbPreviewTRIKANode.Name = "tbPreviewTRIKANode";
            this.tbPreviewTRIKANode.Click += new System.EventHandler(this.tbPreviewTRIKANode_Click);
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
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.tvSummary);
            this.tabPage5.Controls.Add(this.panel7);
            this.tabPage5.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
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
            this.panel6.Controls.Add(this.label7);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.lblApplyItem);
            this.tabPage6.Controls.Add(this.panel8);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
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
            // dlgSDBrowser
            // 
            resources.ApplyResources(this.dlgSDBrowser, "dlgSDBrowser");
            this.dlgSDBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.dlgSDBrowser.ShowNewFolderButton = false;
            // 
            // tRIKAHeaderBindingSource
            // 
            this.tRIKAHeaderBindingSource.AllowNew = false;
            this.tRIKAHeaderBindingSource.DataSource = typeof(global::Miritra.Zaltanex.TRI_KA_2.Businesslogic.TRIKAHeader);
            // 
            // wzdTRIKA
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlPicture);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wzdTRIKA";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.wzdTRIKA_FormClosed);
            this.Load += new System.EventHandler(this.wzdTRIKA_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.wizardPages1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrHeaders)).EndInit();
            this.pnlWiz1.ResumeLayout(false);
            this.pnlWiz1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrHeadersStatus)).EndInit();
            this.pnlWiz2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrSDFiles)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.pnlCenterBtns.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.mnuFile.ResumeLayout(false);
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.mnuTRIKA.ResumeLayout(false);
            this.toolStripTRIKA.ResumeLayout(false);
            this.toolStripTRIKA.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tRIKAHeaderBindingSource)).EndInit();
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
        private global::Miritra.Zaltanex.TRI_KA_2.Components.WizardPages wizardPages1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgrHeaders;
        private System.Windows.Forms.DataGridView dgrHeadersStatus;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.BindingSource tRIKAHeaderBindingSource;
        private System.Windows.Forms.Panel pnlWiz1;
        private System.Windows.Forms.Panel pnlWiz2;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.ProgressBar progressBarStatus;
        private System.Windows.Forms.Label lblStatusC2;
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
        private Aga.Controls.Tree.TreeViewAdv tvTRIKA;
        private System.Windows.Forms.ToolStrip toolStripTRIKA;
        private System.Windows.Forms.ToolStripButton tbDeleteTRIKANode;
        private System.Windows.Forms.ToolStripButton tbPreviewTRIKANode;
        private System.Windows.Forms.ToolStripButton tbPreviewFileNode;
        private System.Windows.Forms.ContextMenuStrip mnuFile;
        private System.Windows.Forms.ContextMenuStrip mnuTRIKA;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteTRIKANode;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewTRIKANode;
        private System.Windows.Forms.ToolStripMenuItem mnuAddFileNode;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteFileNode;
        private System.Windows.Forms.ToolStripMenuItem mnuRenameFileNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviewFileNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbTRIKA2;
        private System.Windows.Forms.RadioButton rbTRIKA1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnOpenSDLocation;
        private System.Windows.Forms.TextBox edtLocation;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckbox;
        private System.Windows.Forms.DataGridViewImageColumn colIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObjectNbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInstallationNbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStringNbr;
        private System.Windows.Forms.ProgressBar progressBarHeader;
        private System.Windows.Forms.Label lblHeaderStatus;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblSummary;
        private Aga.Controls.Tree.TreeViewAdv tvSummary;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIconSummary;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIcon1;
        private System.Windows.Forms.DataGridViewImageColumn colIconStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNbrStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInstallationStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStringStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsObjectStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridView dgrSDFiles;
        private System.Windows.Forms.FolderBrowserDialog dlgSDBrowser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTimeC;
        private System.Windows.Forms.Label lblWzrd6;
        private System.Windows.Forms.ProgressBar progressBarApply;
        private System.Windows.Forms.Label lblApplyItem;
        private System.Windows.Forms.Label lblSumInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChecked;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInstallation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colString;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblDataTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblImportTitle;
        private System.ComponentModel.BackgroundWorker bckgWorker;
    }
}
