namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class dlgMeasurementItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgMeasurementItem));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ctrMeasurmentItem1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrMeasurmentItem();
            this.ctrChart1 = new Miritra.Zaltanex.TRI_KA_2.Components.ctrChart();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrMeasurmentItem1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrChart1);
            // 
            // ctrMeasurmentItem1
            // 
            resources.ApplyResources(this.ctrMeasurmentItem1, "ctrMeasurmentItem1");
            this.ctrMeasurmentItem1.EditEnabled = true;
            this.ctrMeasurmentItem1.Item = null;
            this.ctrMeasurmentItem1.Name = "ctrMeasurmentItem1";
            // 
            // ctrChart1
            // 
            resources.ApplyResources(this.ctrChart1, "ctrChart1");
            this.ctrChart1.Item = null;
            this.ctrChart1.Name = "ctrChart1";
            // 
            // dlgMeasurementItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.Name = "dlgMeasurementItem";
            this.ShowInTaskbar = false;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrMeasurmentItem ctrMeasurmentItem1;
        private Miritra.Zaltanex.TRI_KA_2.Components.ctrChart ctrChart1;
    }
}
