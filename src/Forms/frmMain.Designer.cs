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
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintObject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintInstallation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintString = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTRIKA = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvData = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeText = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ctrChart1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrChart();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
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
            this.mnuTRIKA});
            this.mnuExtras.Name = "mnuExtras";
            resources.ApplyResources(this.mnuExtras, "mnuExtras");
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
            this.tvData.Name = "tvData";
            this.tvData.NodeControls.Add(this.nodeIcon);
            this.tvData.NodeControls.Add(this.nodeText);
            this.tvData.SelectionChanged += new System.EventHandler(this.tvData_SelectionChanged);
            // 
            // nodeIcon
            // 
            this.nodeIcon.DataPropertyName = "Image";
            // 
            // nodeText
            // 
            this.nodeText.DataPropertyName = "Text";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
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
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuVersionInfo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Aga.Controls.Tree.TreeViewAdv tvData;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeText;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintCustomer;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintObject;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintInstallation;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintString;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintMeasurement;
        private System.Windows.Forms.ToolStripMenuItem mnuExtras;
        private System.Windows.Forms.ToolStripMenuItem mnuTRIKA;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrChart ctrChart1;
    }
}
