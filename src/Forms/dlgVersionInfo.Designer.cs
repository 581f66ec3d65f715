namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class dlgVersionInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgVersionInfo));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxTRIKASW = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOldVersionSWC = new System.Windows.Forms.Label();
            this.lblOldVersionSW = new System.Windows.Forms.Label();
            this.lblNewVersionSWC = new System.Windows.Forms.Label();
            this.lblNewVersionSW = new System.Windows.Forms.Label();
            this.btnUpdateSW = new System.Windows.Forms.Button();
            this.lblInfoSW = new System.Windows.Forms.LinkLabel();
            this.gbxTRIKAFW = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOldVersionFWC = new System.Windows.Forms.Label();
            this.lblOldVersionFW = new System.Windows.Forms.Label();
            this.lblNewVersionFWC = new System.Windows.Forms.Label();
            this.lblNewVersionFW = new System.Windows.Forms.Label();
            this.btnUpdateFW = new System.Windows.Forms.Button();
            this.lblInfoFW = new System.Windows.Forms.LinkLabel();
            this.gbxModDB = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOldVersionDBC = new System.Windows.Forms.Label();
            this.lblOldVersionDB = new System.Windows.Forms.Label();
            this.lblNewVersionDBC = new System.Windows.Forms.Label();
            this.lblNewVersionDB = new System.Windows.Forms.Label();
            this.btnUpdateDB = new System.Windows.Forms.Button();
            this.lblInfoDB = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxTRIKASW.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbxTRIKAFW.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbxModDB.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gbxTRIKASW, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbxTRIKAFW, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbxModDB, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gbxTRIKASW
            // 
            this.gbxTRIKASW.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gbxTRIKASW, "gbxTRIKASW");
            this.gbxTRIKASW.Name = "gbxTRIKASW";
            this.gbxTRIKASW.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblOldVersionSWC, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblOldVersionSW, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblNewVersionSWC, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblNewVersionSW, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnUpdateSW, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblInfoSW, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblOldVersionSWC
            // 
            resources.ApplyResources(this.lblOldVersionSWC, "lblOldVersionSWC");
            this.lblOldVersionSWC.Name = "lblOldVersionSWC";
            // 
            // lblOldVersionSW
            // 
            resources.ApplyResources(this.lblOldVersionSW, "lblOldVersionSW");
            this.lblOldVersionSW.Name = "lblOldVersionSW";
            // 
            // lblNewVersionSWC
            // 
            resources.ApplyResources(this.lblNewVersionSWC, "lblNewVersionSWC");
            this.lblNewVersionSWC.Name = "lblNewVersionSWC";
            // 
            // lblNewVersionSW
            // 
            resources.ApplyResources(this.lblNewVersionSW, "lblNewVersionSW");
            this.lblNewVersionSW.Name = "lblNewVersionSW";
            // 
            // btnUpdateSW
            // 
            resources.ApplyResources(this.btnUpdateSW, "btnUpdateSW");
            this.btnUpdateSW.Name = "btnUpdateSW";
            this.btnUpdateSW.UseVisualStyleBackColor = true;
            this.btnUpdateSW.Click += new System.EventHandler(this.btnUpdateSW_Click);
            // 
            // lblInfoSW
            // 
            resources.ApplyResources(this.lblInfoSW, "lblInfoSW");
            this.tableLayoutPanel2.SetColumnSpan(this.lblInfoSW, 3);
            this.lblInfoSW.Name = "lblInfoSW";
            this.lblInfoSW.TabStop = true;
            this.lblInfoSW.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInfoSW_LinkClicked);
            // 
            // gbxTRIKAFW
            // 
            this.gbxTRIKAFW.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gbxTRIKAFW, "gbxTRIKAFW");
            this.gbxTRIKAFW.Name = "gbxTRIKAFW";
            this.gbxTRIKAFW.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblOldVersionFWC, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblOldVersionFW, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblNewVersionFWC, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblNewVersionFW, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUpdateFW, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblInfoFW, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblOldVersionFWC
            // 
            resources.ApplyResources(this.lblOldVersionFWC, "lblOldVersionFWC");
            this.lblOldVersionFWC.Name = "lblOldVersionFWC";
            // 
            // lblOldVersionFW
            // 
            resources.ApplyResources(this.lblOldVersionFW, "lblOldVersionFW");
            this.lblOldVersionFW.Name = "lblOldVersionFW";
            // 
            // lblNewVersionFWC
            // 
            resources.ApplyResources(this.lblNewVersionFWC, "lblNewVersionFWC");
            this.lblNewVersionFWC.Name = "lblNewVersionFWC";
            // 
            // lblNewVersionFW
            // 
            resources.ApplyResources(this.lblNewVersionFW, "lblNewVersionFW");
            this.lblNewVersionFW.Name = "lblNewVersionFW";
            // 
            // btnUpdateFW
            // 
            resources.ApplyResources(this.btnUpdateFW, "btnUpdateFW");
            this.btnUpdateFW.Name = "btnUpdateFW";
            this.btnUpdateFW.UseVisualStyleBackColor = true;
            this.btnUpdateFW.Click += new System.EventHandler(this.btnUpdateFW_Click);
            // 
            // lblInfoFW
            // 
            resources.ApplyResources(this.lblInfoFW, "lblInfoFW");
            this.tableLayoutPanel3.SetColumnSpan(this.lblInfoFW, 3);
            this.lblInfoFW.Name = "lblInfoFW";
            this.lblInfoFW.TabStop = true;
            this.lblInfoFW.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInfoSW_LinkClicked);
            // 
            // gbxModDB
            // 
            this.gbxModDB.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gbxModDB, "gbxModDB");
            this.gbxModDB.Name = "gbxModDB";
            this.gbxModDB.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lblOldVersionDBC, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblOldVersionDB, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblNewVersionDBC, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblNewVersionDB, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnUpdateDB, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblInfoDB, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblOldVersionDBC
            // 
            resources.ApplyResources(this.lblOldVersionDBC, "lblOldVersionDBC");
            this.lblOldVersionDBC.Name = "lblOldVersionDBC";
            // 
            // lblOldVersionDB
            // 
            resources.ApplyResources(this.lblOldVersionDB, "lblOldVersionDB");
            this.lblOldVersionDB.Name = "lblOldVersionDB";
            // 
            // lblNewVersionDBC
            // 
            resources.ApplyResources(this.lblNewVersionDBC, "lblNewVersionDBC");
            this.lblNewVersionDBC.Name = "lblNewVersionDBC";
            // 
            // lblNewVersionDB
            // 
            resources.ApplyResources(this.lblNewVersionDB, "lblNewVersionDB");
            this.lblNewVersionDB.Name = "lblNewVersionDB";
            // 
            // btnUpdateDB
            // 
            resources.ApplyResources(this.btnUpdateDB, "btnUpdateDB");
            this.btnUpdateDB.Name = "btnUpdateDB";
            this.btnUpdateDB.UseVisualStyleBackColor = true;
            this.btnUpdateDB.Click += new System.EventHandler(this.btnUpdateDB_Click);
            // 
            // lblInfoDB
            // 
            resources.ApplyResources(this.lblInfoDB, "lblInfoDB");
            this.tableLayoutPanel4.SetColumnSpan(this.lblInfoDB, 3);
            this.lblInfoDB.Name = "lblInfoDB";
            this.lblInfoDB.TabStop = true;
            this.lblInfoDB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInfoSW_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dlgVersionInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgVersionInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.dlgVersionInfo_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxTRIKASW.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbxTRIKAFW.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbxModDB.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxTRIKASW;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblOldVersionSWC;
        private System.Windows.Forms.Label lblOldVersionSW;
        private System.Windows.Forms.Label lblNewVersionSWC;
        private System.Windows.Forms.Label lblNewVersionSW;
        private System.Windows.Forms.Button btnUpdateSW;
        private System.Windows.Forms.GroupBox gbxTRIKAFW;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblOldVersionFWC;
        private System.Windows.Forms.Label lblOldVersionFW;
        private System.Windows.Forms.Label lblNewVersionFWC;
        private System.Windows.Forms.Label lblNewVersionFW;
        private System.Windows.Forms.Button btnUpdateFW;
        private System.Windows.Forms.GroupBox gbxModDB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblOldVersionDBC;
        private System.Windows.Forms.Label lblOldVersionDB;
        private System.Windows.Forms.Label lblNewVersionDBC;
        private System.Windows.Forms.Label lblNewVersionDB;
        private System.Windows.Forms.Button btnUpdateDB;
        private System.Windows.Forms.LinkLabel lblInfoSW;
        private System.Windows.Forms.LinkLabel lblInfoFW;
        private System.Windows.Forms.LinkLabel lblInfoDB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
    }
}
