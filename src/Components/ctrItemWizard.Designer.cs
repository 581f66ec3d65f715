namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    partial class ctrItemWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrItemWizard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxItem = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.edtCaption = new System.Windows.Forms.TextBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblCountC = new System.Windows.Forms.Label();
            this.edtCount = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            this.gbxItem.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.gbxItem);
            this.panel1.Name = "panel1";
            // 
            // gbxItem
            // 
            resources.ApplyResources(this.gbxItem, "gbxItem");
            this.gbxItem.Controls.Add(this.tableLayoutPanel1);
            this.gbxItem.Name = "gbxItem";
            this.gbxItem.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblCaption, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtCaption, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbIcon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCountC, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtCount, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // edtCaption
            // 
            resources.ApplyResources(this.edtCaption, "edtCaption");
            this.edtCaption.Name = "edtCaption";
            // 
            // pbIcon
            // 
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // lblCountC
            // 
            resources.ApplyResources(this.lblCountC, "lblCountC");
            this.lblCountC.Name = "lblCountC";
            // 
            // edtCount
            // 
            resources.ApplyResources(this.edtCount, "edtCount");
            this.edtCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtCount.Name = "edtCount";
            this.edtCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrItemWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ctrItemWizard";
            this.panel1.ResumeLayout(false);
            this.gbxItem.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TextBox edtCaption;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblCountC;
        private System.Windows.Forms.NumericUpDown edtCount;
    }
}
