namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    partial class ctrInstallationItem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrInstallationItem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxString = new System.Windows.Forms.GroupBox();
            this.dgvStrings = new System.Windows.Forms.DataGridView();
            this.gbxModules = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblModCountC = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblNominalPC = new System.Windows.Forms.Label();
            this.lblModManufC = new System.Windows.Forms.Label();
            this.lblTotArea = new System.Windows.Forms.Label();
            this.lblModuleTypeC = new System.Windows.Forms.Label();
            this.lblNbrOfModules = new System.Windows.Forms.Label();
            this.lblModuleManu = new System.Windows.Forms.Label();
            this.lblModuleType = new System.Windows.Forms.Label();
            this.lblNominalP = new System.Windows.Forms.Label();
            this.gbxInstallation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblNbr = new System.Windows.Forms.Label();
            this.edtCaption = new System.Windows.Forms.TextBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.tblStringsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.datasetTables = new Miritra.Zaltanex.TRI_KA_2.Components.datasetTables();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.capturedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.irradiationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerNomDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerSTCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerDevDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.gbxString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStrings)).BeginInit();
            this.gbxModules.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbxInstallation.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblStringsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetTables)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.gbxString);
            this.panel1.Controls.Add(this.gbxModules);
            this.panel1.Controls.Add(this.gbxInstallation);
            this.panel1.Name = "panel1";
            // 
            // gbxString
            // 
            resources.ApplyResources(this.gbxString, "gbxString");
            this.gbxString.Controls.Add(this.dgvStrings);
            this.gbxString.Name = "gbxString";
            this.gbxString.TabStop = false;
            // 
            // dgvStrings
            // 
            this.dgvStrings.AllowUserToAddRows = false;
            this.dgvStrings.AllowUserToDeleteRows = false;
            this.dgvStrings.AllowUserToResizeRows = false;
            this.dgvStrings.AutoGenerateColumns = false;
            this.dgvStrings.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvStrings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStrings.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvStrings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStrings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.capturedDataGridViewTextBoxColumn,
            this.irradiationDataGridViewTextBoxColumn,
            this.temperatureDataGridViewTextBoxColumn,
            this.powerNomDataGridViewTextBoxColumn,
            this.powerSTCDataGridViewTextBoxColumn,
            this.powerDevDataGridViewTextBoxColumn});
            this.dgvStrings.DataSource = this.tblStringsBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStrings.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvStrings, "dgvStrings");
            this.dgvStrings.GridColor = System.Drawing.SystemColors.Control;
            this.dgvStrings.MultiSelect = false;
            this.dgvStrings.Name = "dgvStrings";
            this.dgvStrings.ReadOnly = true;
            this.dgvStrings.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvStrings.RowsDefaultCellStyle = dataGridViewCellStyle2;
            // 
            // gbxModules
            // 
            resources.ApplyResources(this.gbxModules, "gbxModules");
            this.gbxModules.Controls.Add(this.tableLayoutPanel3);
            this.gbxModules.Name = "gbxModules";
            this.gbxModules.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblModCountC, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblArea, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblNominalPC, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblModManufC, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblTotArea, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblModuleTypeC, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblNbrOfModules, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblModuleManu, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblModuleType, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblNominalP, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblModCountC
            // 
            resources.ApplyResources(this.lblModCountC, "lblModCountC");
            this.lblModCountC.Name = "lblModCountC";
            // 
            // lblArea
            // 
            resources.ApplyResources(this.lblArea, "lblArea");
            this.lblArea.Name = "lblArea";
            // 
            // lblNominalPC
            // 
            resources.ApplyResources(this.lblNominalPC, "lblNominalPC");
            this.lblNominalPC.Name = "lblNominalPC";
            // 
            // lblModManufC
            // 
            resources.ApplyResources(this.lblModManufC, "lblModManufC");
            this.lblModManufC.Name = "lblModManufC";
            // 
            // lblTotArea
            // 
            resources.ApplyResources(this.lblTotArea, "lblTotArea");
            this.lblTotArea.Name = "lblTotArea";
            // 
            // lblModuleTypeC
            // 
            resources.ApplyResources(this.lblModuleTypeC, "lblModuleTypeC");
            this.lblModuleTypeC.Name = "lblModuleTypeC";
            // 
            // lblNbrOfModules
            // 
            resources.ApplyResources(this.lblNbrOfModules, "lblNbrOfModules");
            this.lblNbrOfModules.Name = "lblNbrOfModules";
            // 
            // lblModuleManu
            // 
            resources.ApplyResources(this.lblModuleManu, "lblModuleManu");
            this.lblModuleManu.Name = "lblModuleManu";
            // 
            // lblModuleType
            // 
            resources.ApplyResources(this.lblModuleType, "lblModuleType");
            this.lblModuleType.Name = "lblModuleType";
            // 
            // lblNominalP
            // 
            resources.ApplyResources(this.lblNominalP, "lblNominalP");
            this.lblNominalP.Name = "lblNominalP";
            // 
            // gbxInstallation
            // 
            resources.ApplyResources(this.gbxInstallation, "gbxInstallation");
            this.gbxInstallation.Controls.Add(this.tableLayoutPanel1);
            this.gbxInstallation.Name = "gbxInstallation";
            this.gbxInstallation.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblCaption, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNbr, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtCaption, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbIcon, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // lblNbr
            // 
            resources.ApplyResources(this.lblNbr, "lblNbr");
            this.lblNbr.Name = "lblNbr";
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
            // tblStringsBindingSource
            // 
            this.tblStringsBindingSource.DataMember = "tblStrings";
            this.tblStringsBindingSource.DataSource = this.datasetTables;
            // 
            // datasetTables
            // 
            this.datasetTables.DataSetName = "datasetTables";
            this.datasetTables.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // capturedDataGridViewTextBoxColumn
            // 
            this.capturedDataGridViewTextBoxColumn.DataPropertyName = "Captured";
            resources.ApplyResources(this.capturedDataGridViewTextBoxColumn, "capturedDataGridViewTextBoxColumn");
            this.capturedDataGridViewTextBoxColumn.Name = "capturedDataGridViewTextBoxColumn";
            this.capturedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // irradiationDataGridViewTextBoxColumn
            // 
            this.irradiationDataGridViewTextBoxColumn.DataPropertyName = "Irradiation";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0 W/m²";
            this.irradiationDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.irradiationDataGridViewTextBoxColumn, "irradiationDataGridViewTextBoxColumn");
            this.irradiationDataGridViewTextBoxColumn.Name = "irradiationDataGridViewTextBoxColumn";
            this.irradiationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // temperatureDataGridViewTextBoxColumn
            // 
            this.temperatureDataGridViewTextBoxColumn.DataPropertyName = "Temperature";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.0 °C";
            this.temperatureDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.temperatureDataGridViewTextBoxColumn, "temperatureDataGridViewTextBoxColumn");
            this.temperatureDataGridViewTextBoxColumn.Name = "temperatureDataGridViewTextBoxColumn";
            this.temperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // powerNomDataGridViewTextBoxColumn
            // 
            this.powerNomDataGridViewTextBoxColumn.DataPropertyName = "PowerNom";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0 W";
            this.powerNomDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.powerNomDataGridViewTextBoxColumn, "powerNomDataGridViewTextBoxColumn");
            this.powerNomDataGridViewTextBoxColumn.Name = "powerNomDataGridViewTextBoxColumn";
            this.powerNomDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // powerSTCDataGridViewTextBoxColumn
            // 
            this.powerSTCDataGridViewTextBoxColumn.DataPropertyName = "PowerSTC";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0 W";
            this.powerSTCDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.powerSTCDataGridViewTextBoxColumn, "powerSTCDataGridViewTextBoxColumn");
            this.powerSTCDataGridViewTextBoxColumn.Name = "powerSTCDataGridViewTextBoxColumn";
            this.powerSTCDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // powerDevDataGridViewTextBoxColumn
            // 
            this.powerDevDataGridViewTextBoxColumn.DataPropertyName = "PowerDev";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.powerDevDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.powerDevDataGridViewTextBoxColumn, "powerDevDataGridViewTextBoxColumn");
            this.powerDevDataGridViewTextBoxColumn.Name = "powerDevDataGridViewTextBoxColumn";
            this.powerDevDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ctrInstallationItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ctrInstallationItem";
            this.panel1.ResumeLayout(false);
            this.gbxString.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStrings)).EndInit();
            this.gbxModules.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbxInstallation.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblStringsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetTables)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxString;
        private System.Windows.Forms.DataGridView dgvStrings;
        private System.Windows.Forms.GroupBox gbxModules;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblModCountC;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblNominalPC;
        private System.Windows.Forms.Label lblModManufC;
        private System.Windows.Forms.Label lblTotArea;
        private System.Windows.Forms.Label lblModuleTypeC;
        private System.Windows.Forms.Label lblNbrOfModules;
        private System.Windows.Forms.Label lblModuleManu;
        private System.Windows.Forms.Label lblModuleType;
        private System.Windows.Forms.Label lblNominalP;
        private System.Windows.Forms.GroupBox gbxInstallation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblNbr;
        private System.Windows.Forms.TextBox edtCaption;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.BindingSource tblStringsBindingSource;
        private datasetTables datasetTables;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capturedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn irradiationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn temperatureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerNomDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerSTCDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerDevDataGridViewTextBoxColumn;
    }
}
