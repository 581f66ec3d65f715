namespace Miritra.Zaltanex.TRI_KA_2.Components
{
  partial class ctrRootItem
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrRootItem));
      this.lblSumMeasurments = new System.Windows.Forms.Label();
      this.lblNbrOfCustomers = new System.Windows.Forms.Label();
      this.lblSumCustomers = new System.Windows.Forms.Label();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.lblNbrOfMeasurments = new System.Windows.Forms.Label();
      this.lblSumObjects = new System.Windows.Forms.Label();
      this.lblNbrOfObjects = new System.Windows.Forms.Label();
      this.lblNbrOfInstallations = new System.Windows.Forms.Label();
      this.lblNbrOfStrings = new System.Windows.Forms.Label();
      this.lblSumInstallations = new System.Windows.Forms.Label();
      this.lblSumStrings = new System.Windows.Forms.Label();
      this.gbxSummary = new System.Windows.Forms.GroupBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblVersionInfo = new System.Windows.Forms.Label();
      this.pbIcon = new System.Windows.Forms.PictureBox();
      this.btnEject = new System.Windows.Forms.Button();
      this.lblDrive = new System.Windows.Forms.Label();
      this.lblLocationInfo = new System.Windows.Forms.Label();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel1.SuspendLayout();
      this.gbxSummary.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblSumMeasurments
      // 
      resources.ApplyResources(this.lblSumMeasurments, "lblSumMeasurments");
      this.lblSumMeasurments.Name = "lblSumMeasurments";
      // 
      // lblNbrOfCustomers
      // 
      resources.ApplyResources(this.lblNbrOfCustomers, "lblNbrOfCustomers");
      this.lblNbrOfCustomers.Name = "lblNbrOfCustomers";
      // 
      // lblSumCustomers
      // 
      resources.ApplyResources(this.lblSumCustomers, "lblSumCustomers");
      this.lblSumCustomers.Name = "lblSumCustomers";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.lblSumCustomers, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblNbrOfCustomers, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblSumMeasurments, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblNbrOfMeasurments, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblSumObjects, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblNbrOfObjects, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblNbrOfInstallations, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.lblNbrOfStrings, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.lblSumInstallations, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.lblSumStrings, 0, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // lblNbrOfMeasurments
      // 
      resources.ApplyResources(this.lblNbrOfMeasurments, "lblNbrOfMeasurments");
      this.lblNbrOfMeasurments.Name = "lblNbrOfMeasurments";
      // 
      // lblSumObjects
      // 
      resources.ApplyResources(this.lblSumObjects, "lblSumObjects");
      this.lblSumObjects.Name = "lblSumObjects";
      // 
      // lblNbrOfObjects
      // 
      resources.ApplyResources(this.lblNbrOfObjects, "lblNbrOfObjects");
      this.lblNbrOfObjects.Name = "lblNbrOfObjects";
      // 
      // lblNbrOfInstallations
      // 
      resources.ApplyResources(this.lblNbrOfInstallations, "lblNbrOfInstallations");
      this.lblNbrOfInstallations.Name = "lblNbrOfInstallations";
      // 
      // lblNbrOfStrings
      // 
      resources.ApplyResources(this.lblNbrOfStrings, "lblNbrOfStrings");
      this.lblNbrOfStrings.Name = "lblNbrOfStrings";
      // 
      // lblSumInstallations
      // 
      resources.ApplyResources(this.lblSumInstallations, "lblSumInstallations");
      this.lblSumInstallations.Name = "lblSumInstallations";
      // 
      // lblSumStrings
      // 
      resources.ApplyResources(this.lblSumStrings, "lblSumStrings");
      this.lblSumStrings.Name = "lblSumStrings";
      // 
      // gbxSummary
      // 
      this.gbxSummary.Controls.Add(this.tableLayoutPanel1);
      resources.ApplyResources(this.gbxSummary, "gbxSummary");
      this.gbxSummary.Name = "gbxSummary";
      this.gbxSummary.TabStop = false;
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this.lblVersionInfo);
      this.panel1.Controls.Add(this.pbIcon);
      this.panel1.Controls.Add(this.btnEject);
      this.panel1.Controls.Add(this.lblDrive);
      this.panel1.Controls.Add(this.lblLocationInfo);
      this.panel1.Name = "panel1";
      // 
      // lblVersionInfo
      // 
      resources.ApplyResources(this.lblVersionInfo, "lblVersionInfo");
      this.lblVersionInfo.Name = "lblVersionInfo";
      // 
      // pbIcon
      // 
      resources.ApplyResources(this.pbIcon, "pbIcon");
      this.pbIcon.Name = "pbIcon";
      this.pbIcon.TabStop = false;
      // 
      // btnEject
      // 
      resources.ApplyResources(this.btnEject, "btnEject");
      this.btnEject.Name = "btnEject";
      this.btnEject.UseVisualStyleBackColor = true;
      this.btnEject.Click += new System.EventHandler(this.btnEject_Click);
      // 
      // lblDrive
      // 
      resources.ApplyResources(this.lblDrive, "lblDrive");
      this.lblDrive.Name = "lblDrive";
      // 
      // lblLocationInfo
      // 
      resources.ApplyResources(this.lblLocationInfo, "lblLocationInfo");
      this.lblLocationInfo.Name = "lblLocationInfo";
      // 
      // tableLayoutPanel2
      // 
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.gbxSummary, 0, 1);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // ctrRootItem
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel2);
      this.Name = "ctrRootItem";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.gbxSummary.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lblSumMeasurments;
    private System.Windows.Forms.Label lblNbrOfCustomers;
    private System.Windows.Forms.Label lblSumCustomers;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lblNbrOfMeasurments;
    private System.Windows.Forms.GroupBox gbxSummary;
    private System.Windows.Forms.Label lblSumObjects;
    private System.Windows.Forms.Label lblNbrOfObjects;
    private System.Windows.Forms.Label lblNbrOfInstallations;
    private System.Windows.Forms.Label lblNbrOfStrings;
    private System.Windows.Forms.Label lblSumInstallations;
    private System.Windows.Forms.Label lblSumStrings;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblLocationInfo;
    private System.Windows.Forms.Label lblDrive;
    private System.Windows.Forms.Button btnEject;
    private System.Windows.Forms.PictureBox pbIcon;
    private System.Windows.Forms.Label lblVersionInfo;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
  }
}
