/*
 * Lets the user pick items from a copy of a TRIKAFileModel, choose a target file, review a summary
 * and then write the picked items into an AES-256 encrypted zip archive. On load, the model in
 * FileModel, or a fresh empty one, is cloned into WizardModel, every item's ExportCheckState is
 * cleared, and page 0 shows it in a check-box tree kept consistent by OnCheckedChanged,
 * SetChildren and SetParent. Page changes drive the flow: wizardPages1_Selected sets the buttons
 * for each page, builds sumModel without the unchecked items on page 2, and on page 3 starts a
 * BackgroundWorker. The worker saves sumModel into a temp folder, zips the directory of its top
 * item to the path in edtLocation and deletes the folder, reporting four steps to
 * ApplyProgressChanged before ApplyCompleted closes the form.
 */
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// Wizard zum Exportieren eines Dokuments
    /// </summary>
    internal class wzdExport : Form
    {
        #region Fields

        private IContainer components = null;
        private Panel pnlButtons;
        private Button btnBack;
        private Button btnCancel;
        private Button btnNext;
        private Panel pnlPicture;
        private PictureBox pibWizardSide;
        private Panel pnlContainer;
        private NodeIcon nodeIconSummary;
        private NodeTextBox nodeTextSummary;
        private NodeIcon nodeIconTRIKA;
        private NodeTextBox nodeTextTRIKA;
        private NodeIcon nodeIcon1;
        private NodeTextBox nodeTextBox1;
        private WizardPages wizardPages1;
        private TabPage tabPage0;
        private TableLayoutPanel tableLayoutPanel1;
        private TreeViewAdv tvFile;
        private Panel panel4;
        private Label label4;
        private TabPage tabPage1;
        private Label lblExportLocation;
        private TextBox edtLocation;
        private Button btnSaveLocation;
        private Panel panel5;
        private Label label5;
        private TabPage tabPage2;
        private TreeViewAdv tvSummary;
        private Panel panel7;
        private Label lblSumInfo;
        private Label lblSummary;
        private Panel panel6;
        private Label label7;
        private TabPage tabPage3;
        private Label lblApplyItem;
        private Panel panel8;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblTime;
        private Label lblTimeC;
        private Label lblWzrd6;
        private ProgressBar progressBarApply;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnExpandAll;
        private Button btnCollapseAll;
        private NodeCheckBox nodeCheckBox1;
        private Label lblChooseNodes;
        private TableLayoutPanel tableLayoutPanel4;

        /// <summary>
        /// Worker that runs the export on page 3; the page handlers and btnCancel_Click cancel it
        /// only while IsBusy.
        /// </summary>
        private BackgroundWorker bckgWorker;
        /// <summary>
        /// Working copy shown in tvFile; its ExportCheckState values record what the user picked.
        /// </summary>
        internal TRIKAFileModel WizardModel;
        /// <summary>
        /// Clone of WizardModel without unchecked items, rebuilt on each visit to page 2 and the
        /// model that gets saved and zipped.
        /// </summary>
        internal TRIKAFileModel sumModel;
        /// <summary>
        /// Count of items kept in sumModel; with sumTotal it fills the summary text as its first
        /// value.
        /// </summary>
        private int sumToExport;
        /// <summary>
        /// Count of every item visited while building sumModel, kept or removed.
        /// </summary>
        private int sumTotal;
        /// <summary>
        /// Time the export started on page 3, the base of the remaining-time estimate.
        /// </summary>
        private DateTime applyStart;
        private int applyToChange;

        /// <summary>
        /// Colors of the two separator lines drawn along the top of the button panel.
        /// </summary>
        private Color _darkColor = System.Drawing.SystemColors.ControlDark;
        private Color _lightColor = System.Drawing.SystemColors.ControlLightLight;

        #endregion Fields

        #region Constructor

        public wzdExport()
        {
            // Must run first, because nodeCheckBox1 only exists after InitializeComponent creates
            // it.
            InitializeComponent();

            pibWizardSide.Image = Resources.Images.Import_1;

            // Every tick in tvFile goes through OnCheckedChanged, which spreads the new state up
            // and down the tree.
            nodeCheckBox1.CheckStateChanged += new EventHandler<Aga.Controls.Tree.TreePathEventArgs>(OnCheckedChanged);
        }

        #endregion Constructor

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose frees the designer components; a finalizer call (disposing
            // false) leaves them alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four wizard pages; the check box, icon and text columns bind to each node's
        /// ExportCheckState, Image and Text properties by name, so renaming those properties breaks
        /// the tree display.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wzdExport));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlPicture = new System.Windows.Forms.Panel();
            this.pibWizardSide = new System.Windows.Forms.PictureBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.wizardPages1 = new Miritra.Zaltanex.TRI_KA_2.Components.WizardPages();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tvFile = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeCheckBox1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon1 = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExpandAll = new System.Windows.Forms.Button();
            this.btnCollapseAll = new System.Windows.Forms.Button();
            this.lblChooseNodes = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblExportLocation = new System.Windows.Forms.Label();
            this.btnSaveLocation = new System.Windows.Forms.Button();
            this.edtLocation = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvSummary = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeIconSummary = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextSummary = new Aga.Controls.Tree.NodeControls.NodeTextBox();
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
            this.nodeIconTRIKA = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextTRIKA = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.pnlButtons.SuspendLayout();
            this.pnlPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.wizardPages1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel5.SuspendLayout();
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
            this.tabPage0.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage0, "tabPage0");
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Tag = "3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tvFile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblChooseNodes, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tvFile
            // 
            this.tvFile.BackColor = System.Drawing.SystemColors.Window;
            this.tvFile.DefaultToolTipProvider = null;
            resources.ApplyResources(this.tvFile, "tvFile");
            this.tvFile.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvFile.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvFile.Model = null;
            this.tvFile.Name = "tvFile";
            this.tvFile.NodeControls.Add(this.nodeCheckBox1);
            this.tvFile.NodeControls.Add(this.nodeIcon1);
            this.tvFile.NodeControls.Add(this.nodeTextBox1);
            this.tvFile.SelectedNode = null;
            this.tvFile.ShowNodeToolTips = true;
            this.tvFile.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvFile_NodeMouseDoubleClick);
            // 
            // nodeCheckBox1
            // 
            this.nodeCheckBox1.DataPropertyName = "ExportCheckState";
            this.nodeCheckBox1.EditEnabled = true;
            this.nodeCheckBox1.LeftMargin = 0;
            this.nodeCheckBox1.ParentColumn = null;
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = null;
            this.nodeIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = null;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnExpandAll, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnCollapseAll, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnExpandAll
            // 
            resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.UseVisualStyleBackColor = true;
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnCollapseAll
            // 
            resources.ApplyResources(this.btnCollapseAll, "btnCollapseAll");
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.UseVisualStyleBackColor = true;
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // lblChooseNodes
            // 
            resources.ApplyResources(this.lblChooseNodes, "lblChooseNodes");
            this.lblChooseNodes.Name = "lblChooseNodes";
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
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.tableLayoutPanel4);
            this.tabPage1.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lblExportLocation, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnSaveLocation, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.edtLocation, 0, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblExportLocation
            // 
            resources.ApplyResources(this.lblExportLocation, "lblExportLocation");
            this.lblExportLocation.Name = "lblExportLocation";
            // 
            // btnSaveLocation
            // 
            resources.ApplyResources(this.btnSaveLocation, "btnSaveLocation");
            this.btnSaveLocation.Name = "btnSaveLocation";
            this.btnSaveLocation.UseVisualStyleBackColor = true;
            this.btnSaveLocation.Click += new System.EventHandler(this.btnSaveLocation_Click);
            // 
            // edtLocation
            // 
            resources.ApplyResources(this.edtLocation, "edtLocation");
            this.edtLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.edtLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.edtLocation.Name = "edtLocation";
            this.edtLocation.TextChanged += new System.EventHandler(this.edtLocation_TextChanged);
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
            // wzdExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlPicture);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wzdExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.wzdExport_FormClosed);
            this.Load += new System.EventHandler(this.wzdExport_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pibWizardSide)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.wizardPages1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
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

        #endregion Windows Form Designer generated code

        #region Properties

        internal TRIKAFileModel FileModel { get; set; }

        /// <summary>
        /// Password of the exported archive; wzdImport reads the archive with the same one.
        /// </summary>
        internal const string ArchivePassword = "<EXPORT_ARCHIVE_PASSWORD>";

        #endregion Properties

        #region Eventhandler

        /// <summary>
        /// Wizzard.Laden der Wizzardpages und den FileModel laden.
        /// </summary>
        private void wzdExport_Load(object sender, EventArgs e)
        {
            // Without a FileModel the wizard still opens, showing a new empty model.
            if (FileModel == null)
            {
                WizardModel = new TRIKAFileModel();
                TRIKAFileModel.SetupEmptyModel(WizardModel);
            }
            else
            {
                // A clone, so ticking export boxes does not change the caller's model.
                WizardModel = (TRIKAFileModel)FileModel.Clone();
            }
            WizardModel.Root.Text = "WizardModel";

            WizardModel.BaseDir = null;

            // Clears every check box: the walk goes down to the first child when there is one and
            // otherwise follows NextNode, and it ends when NextNode is null.
            BaseItem item = WizardModel.Root.Nodes[0];
            while (item != null) 
            {
                item.ExportCheckState = CheckState.Unchecked;
                if(item.Nodes.Count > 0)
                {
                    item = item.Nodes[0];
                }
                else
                {
                    item = item.NextNode;
                }
            }

            tvFile.Model = WizardModel;

            // Opens only the first top-level node, leaving deeper levels collapsed.
            tvFile.Root.Children[0].Expand();

            WizardModel.BaseDir = null;
        }

        /// <summary>
        /// Wizzard.Beenden des Wizzards.
        /// </summary>
        private void wzdExport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Deletes the temp folder on a worker thread, so closing does not wait for the
            // recursive delete. A worker of its own: Mono closes the form before btnCancel_Click
            // runs, which must still find the export worker (or none) in bckgWorker.
            BackgroundWorker cleaner = new BackgroundWorker();
            // Runs CleanTemp on the cleaner's thread.
            cleaner.DoWork += new DoWorkEventHandler(CleanTemp);
            cleaner.RunWorkerAsync();
        }

        private void CleanTemp(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Deletes the folder in WizardModel.BaseDir with all of its contents.
                Directory.Delete(WizardModel.BaseDir, true);
            }
            catch (Exception)
            {
                // nichts tun, Ordner existiert nicht!
            }
        }

        /// <summary>
        /// Wizzard.Button-Abbruch-Click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Asks a running export to stop before the form closes.
            if (bckgWorker != null && bckgWorker.IsBusy)
            {
                bckgWorker.CancelAsync();
            }
            Close();
        }

        /// <summary>
        /// Wizzard.Button-Zurck-Click.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back only acts on pages 1 and 2; on pages 0 and 3 the button is disabled.
            switch (wizardPages1.SelectedIndex)
            {
                case 1:
                    wizardPages1.SelectedTab = tabPage0;
                    break;
                case 2:
                    wizardPages1.SelectedTab = tabPage1;
                    break;
            }
        }

        /// <summary>
        /// Wizzard.Button-Weiter-Click.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // On page 2 the button reads Finish; moving to page 3 starts the export through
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
                    wizardPages1.SelectedTab = tabPage3;
                    break;
                case 3:
                    // Closes the form when Next is pressed while page 3 is shown.
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Wizzard.Anzeigen des Contents der Wizzardpages
        /// </summary>
        private void wizardPages1_Selected(object sender, TabControlEventArgs e)
        {
            // Sets the buttons and side image for the page just shown; pages 0 and 1 also stop a
            // running export.
            switch (e.TabPageIndex)
            {
                case 0:
                    if (bckgWorker != null && bckgWorker.IsBusy)
                    {
                        bckgWorker.CancelAsync();
                    }
                    btnBack.Enabled = false;
                    // As after a tick: Next while something is selected.
                    btnNext.Enabled = WizardModel.Root.Nodes[0].ExportCheckState != CheckState.Unchecked;
                    btnNext.Text = Resources.Strings.WzrdBtnNext;
                    pibWizardSide.Image = Resources.Images.Import_1;
                    break;
                case 1:
                    if (bckgWorker != null && bckgWorker.IsBusy)
                    {
                        bckgWorker.CancelAsync();
                    }
                    btnBack.Enabled = true;
                    btnNext.Text = Resources.Strings.WzrdBtnNext;

                    // Next needs a target path, matching edtLocation_TextChanged.
                    if (string.IsNullOrEmpty(edtLocation.Text))
                    {
                        btnNext.Enabled = false;
                    }
                    else
                    {
                        btnNext.Enabled = true;
                    }
                    pibWizardSide.Image = Resources.Images.Import2;
                    break;
                case 2:
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = Resources.Strings.WzrdBtnFinish;
                    pibWizardSide.Image = Resources.Images.Import4;

                    // Rebuilds the summary on every visit, so going back and changing ticks is
                    // reflected.
                    UpdateSummary();

                    break;
                case 3:
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    pibWizardSide.Image = Resources.Images.Import4;
                    lblApplyItem.Text = "";

                    applyStart = DateTime.Now;

                    // Matches the four ReportProgress steps (1 to 4) in ApplyChanges;
                    // ApplyCompleted fills the bar to 5.
                    progressBarApply.Maximum = 5; 

                    this.UseWaitCursor = true;
                    // A new worker for each run; its handlers are attached before RunWorkerAsync
                    // so no progress or completion event is missed.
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
        
        #endregion Eventhandler

        #region TreeView helper Methods
        
        /// <summary>
        /// Sets the whole subtree below node, not node itself, to cs by recursion.
        /// </summary>
        internal void SetChildren(BaseItem node, CheckState cs)
        {
            foreach (BaseItem item in node.Nodes)
            {
                item.ExportCheckState = cs;
                SetChildren(item, cs);
            }
        }
        /// <summary>
        /// Recomputes each ancestor from its children, one level at a time, until a node without a
        /// parent.
        /// </summary>
        internal void SetParent(BaseItem node, CheckState cs)
        {
            int count = 0, full = 0;
            // Example: children Checked, Indeterminate, Unchecked give count 2 and full 1, so the
            // parent becomes Indeterminate; three Checked children give full 3, so it becomes
            // Checked.
            if (node.Parent != null)
            {
                foreach (BaseItem item in node.Parent.Nodes)
                {
                    if (item.ExportCheckState == CheckState.Checked ||
                        item.ExportCheckState == CheckState.Indeterminate)
                    {
                        count++;
                    }
                    if (item.ExportCheckState == CheckState.Checked)
                    {
                        full++;
                    }

                }
                // The parent becomes Checked when every child is Checked, Indeterminate when only
                // some are Checked or Indeterminate, and Unchecked when none are.
                if (full >= node.Parent.Nodes.Count)
                {
                    node.Parent.ExportCheckState = CheckState.Checked;
                }
                else if (count > 0)
                {
                    node.Parent.ExportCheckState = CheckState.Indeterminate;
                }
                else
                {
                    node.Parent.ExportCheckState = CheckState.Unchecked;
                }
                SetParent(node.Parent, cs);
            }

        }
        #endregion TreeView helper Methods

        #region TreeView Eventhandler
        /// <summary>
        /// Eventhandler zum Setzen der jeweiligen Checkboxen.
        /// </summary>
        private void OnCheckedChanged(object sender, Aga.Controls.Tree.TreePathEventArgs e)
        {
            // The check box is bound to ExportCheckState, so the node already holds its new state
            // here.
            BaseItem node = WizardModel.FindNode(e.Path);
            SetChildren(node, node.ExportCheckState);
            SetParent(node, node.ExportCheckState);
            switch (node.ExportCheckState)
            {
                case CheckState.Checked:
                    SetChildren(node, node.ExportCheckState);
                    SetParent(node, node.ExportCheckState);
                    break;
                case CheckState.Unchecked:
                    SetChildren(node, node.ExportCheckState);
                    break;
                case CheckState.Indeterminate:
                    break;
            }

            // Next stays enabled while anything under the top node is ticked.
            if (WizardModel.Root.Nodes[0].ExportCheckState == CheckState.Checked ||
                WizardModel.Root.Nodes[0].ExportCheckState == CheckState.Indeterminate)
            {
                btnNext.Enabled = true;
               
            }
            else
            {
                btnNext.Enabled = false;
            }
        }
        #endregion TreeView Eventhandler

        #region Events
        /// <summary>
        /// Wizzard.Button-Alles aufklappen.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            tvFile.ExpandAll();
        }

        /// <summary>
        /// Wizzard.Button-Alles zuklappen.
        /// </summary>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            tvFile.CollapseAll();
        }

        /// <summary>
        /// Wizzard.Doppelklick auf das MeasurementItem und dessen Anzeige.
        /// </summary>
        private void tvFile_NodeMouseDoubleClick(object sender, Aga.Controls.Tree.TreeNodeAdvMouseEventArgs e)
        {
            // Only measurement items open a detail dialog; double clicks on other nodes do
            // nothing.
            if (tvFile.SelectedNode != null && tvFile.SelectedNode.Tag is MeasurementItem)
            {
                dlgMeasurementItem dlg = new dlgMeasurementItem();

                dlg.Item = tvFile.SelectedNode.Tag as MeasurementItem;
                dlg.ShowDialog();
                // The dialog is modal, so it is disposed only after the user closes it.
                dlg.Dispose();
            }

        }

        /// <summary>
        /// Button-Speicherort auswählen.
        /// </summary>
        private void btnSaveLocation_Click(object sender, EventArgs e)
        {
            SaveFileDialog diag = new SaveFileDialog();
            diag.Filter = Resources.Strings.FilterTXF;
            // Prefills the dialog with the current path so a later pick starts from it.
            diag.FileName = edtLocation.Text;

            if (diag.ShowDialog() == DialogResult.OK)
            {
                // Setting the text raises edtLocation_TextChanged, which enables Next.
                edtLocation.Text = diag.FileName;
            }
            diag.Dispose();
        }

        /// <summary>
        /// Button-Weiter aktivieren.
        /// </summary>
        private void edtLocation_TextChanged(object sender, EventArgs e)
        {
            // Next is enabled for any non-empty text; whether it names a usable file is not
            // checked here.
            if (string.IsNullOrEmpty(edtLocation.Text))
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }
        }
        #endregion Events

        #region Apply

        /// <summary>
        /// erstellte Zusammenfassung
        /// </summary>
        private void UpdateSummary()
        {
            // Works on a clone so removing unchecked items leaves the ticks in WizardModel intact
            // for going back.
            sumModel = (TRIKAFileModel)WizardModel.Clone();
            sumToExport = 0;
            sumTotal = 0;

            // löschen der unwichtigen Inhalte auf dem Summary.TreeView
            BaseItem item = sumModel.Root.Nodes[0];
            while (item != null)
            {
                // An unchecked item is removed with its subtree; its children are never visited,
                // so they are counted in neither total.
                if (item.ExportCheckState == CheckState.Unchecked)
                {
                    // The next item is read before RemoveItem runs.
                    BaseItem temp = item.NextNode;
                    TRIKAFileModel.RemoveItem(item);
                    item = temp;

                }
                else
                {
                    sumToExport++;
                    if (item.Nodes.Count > 0)
                    {
                        item = item.Nodes[0];
                    }
                    else
                    {
                        item = item.NextNode;
                    }
                }
                // Example: a ticked top node with one unchecked and one ticked leaf, reached in
                // that order, gives sumToExport 2 and sumTotal 3.
                sumTotal++;
            }

            // Aktualisierung
            tvSummary.Model = sumModel;
            tvSummary.ExpandAll();
            // Fills the summary text with the kept count as the first value and the visited count
            // as the second.
            lblSumInfo.Text = string.Format(Resources.Strings.WzrdExpSummaryInfo, sumToExport, sumTotal);
            applyToChange = sumToExport;
        }

        private void DoApply(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception is shown as a message box here and does not reach ApplyCompleted.
                ApplyChanges(bckgWorker, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ApplyChanges(BackgroundWorker worker, DoWorkEventArgs e)
        {
            this.UseWaitCursor = true;

            worker.ReportProgress(1, Resources.Strings.ActionInitializing);
            // A fixed folder under the system temp path holds the saved data; ApplyChanges deletes
            // it when it already exists, so the save starts from an empty folder.
            sumModel.BaseDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TRIKA2Exp");
            if (Directory.Exists(sumModel.BaseDir))
            {
                Directory.Delete(sumModel.BaseDir, true);
            }

            // Save all the changes first
            worker.ReportProgress(2, Resources.Strings.ActionSavingData);
            // Writes sumModel to disk under its BaseDir, which the zip step then reads.
            sumModel.SaveAll();

            // export
            worker.ReportProgress(3, Resources.Strings.ActionExporting);
            using (ZipFile zip = new ZipFile())
            {
                // Password and encryption are set before AddDirectory so the entries added
                // afterward are written with them.
                zip.Password = ArchivePassword;
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                zip.SaveProgress += new EventHandler<SaveProgressEventArgs>(zip_SaveProgress);
                // Only the directory of the top item is archived, and the archive is written to
                // the path in edtLocation.
                zip.AddDirectory(sumModel.Root.Nodes[0].Dir);
                zip.Save(edtLocation.Text);
            }
            worker.ReportProgress(4, Resources.Strings.ActionCleanup);
            // clean removed stuff to avoid incrementing of exported item counters, as well as adding of items to imported files.
            if (Directory.Exists(sumModel.BaseDir))
            {
                Directory.Delete(sumModel.BaseDir, true);
            }
        }
        private void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
        }

        /// <summary>
        /// Closes the form after a cancelled or successful run; after an error it shows the message
        /// and leaves the form open.
        /// </summary>
        private void ApplyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                lblApplyItem.Text = Resources.Strings.MsgCancel;
                this.UseWaitCursor = false;
                Close();
            }
            else
            {
                // Shows the bar as full, since the last reported step is 4 of 5.
                progressBarApply.Value = progressBarApply.Maximum;
                this.UseWaitCursor = false;
                Close();
            }
        }

        private void ApplyProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the step text passed to ReportProgress.
            lblApplyItem.Text = e.UserState.ToString();
            progressBarApply.Value = e.ProgressPercentage;

            TimeSpan dif = DateTime.Now - applyStart;
            // Remaining time is elapsed time per step times the steps left; example: 6 s at step 2
            // gives 6 / 2 * (5 - 2) = 9, shown as 9 s.
            int timeleft = (int)((dif.TotalSeconds / progressBarApply.Value) * (progressBarApply.Maximum - progressBarApply.Value));
            if (timeleft >= 60)
            {
                // Example: 40 s at step 1 gives 40 * 4 = 160 s, whose Minutes part 2 is shown as 2
                // min.
                lblTime.Text = string.Format("{0} min", TimeSpan.FromSeconds(timeleft).Minutes);
            }
            else
            {
                lblTime.Text = string.Format("{0} s", timeleft);
            }
        }
        #endregion Apply

        #region Paint
        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            Brush lightBrush = new SolidBrush(_lightColor);
            Brush darkBrush = new SolidBrush(_darkColor);
            Pen lightPen = new Pen(lightBrush, 1);
            Pen darkPen = new Pen(darkBrush, 1);

            // Draws a dark line at y 0 and a light one below it, both as wide as the form, giving
            // an etched edge above the buttons.
            e.Graphics.DrawLine(darkPen, 0, 0, Width, 0);
            e.Graphics.DrawLine(lightPen, 0, 1, Width, 1);
        }
        #endregion Paint
    }
}
