namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class frmMain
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintObject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintInstallation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintString = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObjectConfigurator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTRIKA = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvData = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeCheckBox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeText = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ctrChart1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrChart();
            this.ctrRootItem1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrRootItem();
            this.ctrInstallationItem1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrInstallationItem();
            this.ctrStringItem1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrStringItem();
            this.ctrMeasurmentItem1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrMeasurmentItem();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuPrint,
            this.mnuExtras,
            this.mnuHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuExport
            // 
            this.mnuFile.DropDownItems.Insert(this.mnuFile.DropDownItems.IndexOf(this.mnuExit), this.mnuExport);
            this.mnuExport.Name = "mnuExport";
            resources.ApplyResources(this.mnuExport, "mnuExport");
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // mnuImport
            // 
            this.mnuFile.DropDownItems.Insert(this.mnuFile.DropDownItems.IndexOf(this.mnuExit), this.mnuImport);
            this.mnuImport.Name = "mnuImport";
            resources.ApplyResources(this.mnuImport, "mnuImport");
            this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVersionInfo});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuVersionInfo
            // 
            this.mnuVersionInfo.Name = "mnuVersionInfo";
            resources.ApplyResources(this.mnuVersionInfo, "mnuVersionInfo");
            this.mnuVersionInfo.Click += new System.EventHandler(this.mnuVersionInfo_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuRename,
            this.mnuDelete});
            this.mnuEdit.Name = "mnuEdit";
            resources.ApplyResources(this.mnuEdit, "mnuEdit");
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            resources.ApplyResources(this.mnuNew, "mnuNew");
            this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
            // 
            // mnuRename
            // 
            this.mnuRename.Name = "mnuRename";
            resources.ApplyResources(this.mnuRename, "mnuRename");
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintCustomer,
            this.mnuPrintObject,
            this.mnuPrintInstallation,
            this.mnuPrintString,
            this.mnuPrintMeasurement});
            this.mnuPrint.Name = "mnuPrint";
            resources.ApplyResources(this.mnuPrint, "mnuPrint");
            // 
            // mnuPrintCustomer
            // 
            this.mnuPrintCustomer.Name = "mnuPrintCustomer";
            resources.ApplyResources(this.mnuPrintCustomer, "mnuPrintCustomer");
            this.mnuPrintCustomer.Click += new System.EventHandler(this.mnuPrintCustomer_Click);
            // 
            // mnuPrintObject
            // 
            this.mnuPrintObject.Name = "mnuPrintObject";
            resources.ApplyResources(this.mnuPrintObject, "mnuPrintObject");
            this.mnuPrintObject.Click += new System.EventHandler(this.mnuPrintObject_Click);
            // 
            // mnuPrintInstallation
            // 
            this.mnuPrintInstallation.Name = "mnuPrintInstallation";
            resources.ApplyResources(this.mnuPrintInstallation, "mnuPrintInstallation");
            this.mnuPrintInstallation.Click += new System.EventHandler(this.mnuPrintInstallation_Click);
            // 
            // mnuPrintString
            // 
            this.mnuPrintString.Name = "mnuPrintString";
            resources.ApplyResources(this.mnuPrintString, "mnuPrintString");
            this.mnuPrintString.Click += new System.EventHandler(this.mnuPrintString_Click);
            // 
            // mnuPrintMeasurement
            // 
            this.mnuPrintMeasurement.Name = "mnuPrintMeasurement";
            resources.ApplyResources(this.mnuPrintMeasurement, "mnuPrintMeasurement");
            this.mnuPrintMeasurement.Click += new System.EventHandler(this.mnuPrintMeasurement_Click);
            // 
            // mnuExtras
            // 
            this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuObjectConfigurator,
            this.mnuTRIKA});
            this.mnuExtras.Name = "mnuExtras";
            resources.ApplyResources(this.mnuExtras, "mnuExtras");
            // 
            // mnuObjectConfigurator
            // 
            this.mnuObjectConfigurator.Name = "mnuObjectConfigurator";
            resources.ApplyResources(this.mnuObjectConfigurator, "mnuObjectConfigurator");
            this.mnuObjectConfigurator.Click += new System.EventHandler(this.mnuObjectConfigurator_Click);
            // 
            // mnuTRIKA
            // 
            this.mnuTRIKA.Name = "mnuTRIKA";
            resources.ApplyResources(this.mnuTRIKA, "mnuTRIKA");
            this.mnuTRIKA.Click += new System.EventHandler(this.mnuTRIKA_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvData);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // tvData
            // 
            resources.ApplyResources(this.tvData, "tvData");
            this.tvData.DefaultToolTipProvider = new Miritra.Zaltanex.TRI_KA_2.Businesslogic.GUIHelpers.ItemIconToolTipProvider();
            this.tvData.Name = "tvData";
            this.tvData.NodeControls.Add(this.nodeCheckBox);
            this.tvData.NodeControls.Add(this.nodeIcon);
            this.tvData.NodeControls.Add(this.nodeText);
            this.tvData.SelectionChanged += new System.EventHandler(this.tvData_SelectionChanged);
            this.tvData.AllowDrop = true;
            this.tvData.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvData_ItemDrag);
            this.tvData.DragOver += new System.Windows.Forms.DragEventHandler(this.tvData_DragOver);
            this.tvData.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvData_DragDrop);
            this.tvData.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvData_NodeMouseDoubleClick);
            this.tvData.ShowNodeToolTips = true;
            // 
            // nodeCheckBox
            // 
            this.nodeCheckBox.DataPropertyName = "PrintCheckState";
            this.nodeCheckBox.EditEnabled = true;
            // 
            // nodeIcon
            // 
            this.nodeIcon.DataPropertyName = "Image";
            // 
            // nodeText
            // 
            this.nodeText.DataPropertyName = "Text";
            this.nodeText.EditEnabled = true;
            this.nodeText.IsEditEnabledValueNeeded += new System.EventHandler<Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs>(this.nodeText_IsEditEnabledValueNeeded);
            this.nodeText.LabelChanged += new System.EventHandler<Aga.Controls.Tree.NodeControls.LabelEventArgs>(this.nodeText_LabelChanged);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ctrRootItem1);
            this.splitContainer2.Panel1.Controls.Add(this.ctrInstallationItem1);
            this.splitContainer2.Panel1.Controls.Add(this.ctrStringItem1);
            this.splitContainer2.Panel1.Controls.Add(this.ctrMeasurmentItem1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrChart1);
            // 
            // ctrChart1
            // 
            resources.ApplyResources(this.ctrChart1, "ctrChart1");
            this.ctrChart1.Item = null;
            this.ctrChart1.Name = "ctrChart1";
            // 
            // ctrRootItem1
            // 
            resources.ApplyResources(this.ctrRootItem1, "ctrRootItem1");
            this.ctrRootItem1.Name = "ctrRootItem1";
            // 
            // ctrInstallationItem1
            // 
            resources.ApplyResources(this.ctrInstallationItem1, "ctrInstallationItem1");
            this.ctrInstallationItem1.Name = "ctrInstallationItem1";
            // 
            // ctrStringItem1
            // 
            resources.ApplyResources(this.ctrStringItem1, "ctrStringItem1");
            this.ctrStringItem1.Name = "ctrStringItem1";
            // 
            // ctrMeasurmentItem1
            // 
            resources.ApplyResources(this.ctrMeasurmentItem1, "ctrMeasurmentItem1");
            this.ctrMeasurmentItem1.EditEnabled = true;
            this.ctrMeasurmentItem1.Name = "ctrMeasurmentItem1";
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuVersionInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuExtras;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectConfigurator;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Aga.Controls.Tree.TreeViewAdv tvData;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeText;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintCustomer;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintObject;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintInstallation;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintString;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintMeasurement;
        private System.Windows.Forms.ToolStripMenuItem mnuTRIKA;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrChart ctrChart1;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrRootItem ctrRootItem1;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrInstallationItem ctrInstallationItem1;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrStringItem ctrStringItem1;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrMeasurmentItem ctrMeasurmentItem1;
    }
}
