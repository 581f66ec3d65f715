namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    partial class ctrStringItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrStringItem));
            this.gbxCableloss = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCLQ = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblCLa = new System.Windows.Forms.Label();
            this.lblCLb = new System.Windows.Forms.Label();
            this.lblCLR = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCLEnabledC = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxCLEnabled = new System.Windows.Forms.CheckBox();
            this.edtCLa = new System.Windows.Forms.NumericUpDown();
            this.edtCLb = new System.Windows.Forms.NumericUpDown();
            this.cbxCLQ = new System.Windows.Forms.ComboBox();
            this.cbxCLR = new System.Windows.Forms.ComboBox();
            this.gbxModule = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelModule = new System.Windows.Forms.TableLayoutPanel();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblModuleType = new System.Windows.Forms.Label();
            this.cbxManufacturer = new System.Windows.Forms.ComboBox();
            this.lblUmpp = new System.Windows.Forms.Label();
            this.lblUmppUnit = new System.Windows.Forms.Label();
            this.lblImppUnit = new System.Windows.Forms.Label();
            this.lblImpp = new System.Windows.Forms.Label();
            this.lblUoc = new System.Windows.Forms.Label();
            this.lblUocUnit = new System.Windows.Forms.Label();
            this.lblIscUnit = new System.Windows.Forms.Label();
            this.lblIsc = new System.Windows.Forms.Label();
            this.toolStripModule = new System.Windows.Forms.ToolStrip();
            this.tbAdd = new System.Windows.Forms.ToolStripButton();
            this.tbDelete = new System.Windows.Forms.ToolStripButton();
            this.tbEdit = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbAbort = new System.Windows.Forms.ToolStripButton();
            this.tbCopy = new System.Windows.Forms.ToolStripButton();
            this.tbExport = new System.Windows.Forms.ToolStripButton();
            this.tbImport = new System.Windows.Forms.ToolStripButton();
            this.lblCelltechCC = new System.Windows.Forms.Label();
            this.cbxCellTech = new System.Windows.Forms.ComboBox();
            this.cbxModule = new System.Windows.Forms.ComboBox();
            this.edtModule = new System.Windows.Forms.TextBox();
            this.edtUmpp = new System.Windows.Forms.NumericUpDown();
            this.edtUoc = new System.Windows.Forms.NumericUpDown();
            this.edtImpp = new System.Windows.Forms.NumericUpDown();
            this.edtIsc = new System.Windows.Forms.NumericUpDown();
            this.cbxCellMat = new System.Windows.Forms.ComboBox();
            this.lblCellMatC = new System.Windows.Forms.Label();
            this.lblMeasMethodC = new System.Windows.Forms.Label();
            this.cbxMeasMethod = new System.Windows.Forms.ComboBox();
            this.cbxShowSTC = new System.Windows.Forms.CheckBox();
            this.lblSTCC = new System.Windows.Forms.Label();
            this.lblPmppC = new System.Windows.Forms.Label();
            this.edtPmpp = new System.Windows.Forms.NumericUpDown();
            this.lblPmppUnit = new System.Windows.Forms.Label();
            this.lblFFC = new System.Windows.Forms.Label();
            this.lblFF = new System.Windows.Forms.Label();
            this.lblTempCoeffUocC = new System.Windows.Forms.Label();
            this.edtTempCoeffUoc = new System.Windows.Forms.NumericUpDown();
            this.cbxUnitTempCoeffUoc = new System.Windows.Forms.ComboBox();
            this.lblTempCoeffISCC = new System.Windows.Forms.Label();
            this.edtTempCoeffIsc = new System.Windows.Forms.NumericUpDown();
            this.cbxUnitTempCoeffIsc = new System.Windows.Forms.ComboBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.edtModuleLength = new System.Windows.Forms.NumericUpDown();
            this.lblLengthUnit = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.edtModuleWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidthUnit = new System.Windows.Forms.Label();
            this.gbxString = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelString = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.edtModuleCount = new System.Windows.Forms.NumericUpDown();
            this.edtCaption = new System.Windows.Forms.TextBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.edtStringCount = new System.Windows.Forms.NumericUpDown();
            this.lblModCount = new System.Windows.Forms.Label();
            this.lblStringCount = new System.Windows.Forms.Label();
            this.lblCountC = new System.Windows.Forms.Label();
            this.edtCount = new System.Windows.Forms.NumericUpDown();
            this.toolTipResistivity = new System.Windows.Forms.ToolTip(this.components);
            this.gbxCableloss.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCLa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCLb)).BeginInit();
            this.gbxModule.SuspendLayout();
            this.tableLayoutPanelModule.SuspendLayout();
            this.toolStripModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtUmpp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtImpp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPmpp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTempCoeffUoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTempCoeffIsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtModuleLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtModuleWidth)).BeginInit();
            this.gbxString.SuspendLayout();
            this.tableLayoutPanelString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtModuleCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStringCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxCableloss
            // 
            resources.ApplyResources(this.gbxCableloss, "gbxCableloss");
            this.gbxCableloss.Controls.Add(this.tableLayoutPanel1);
            this.gbxCableloss.Name = "gbxCableloss";
            this.gbxCableloss.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblCLQ, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label14, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCLa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCLb, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCLR, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCLEnabledC, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbxCLEnabled, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtCLa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtCLb, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbxCLQ, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbxCLR, 4, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblCLQ
            // 
            resources.ApplyResources(this.lblCLQ, "lblCLQ");
            this.lblCLQ.Name = "lblCLQ";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lblCLa
            // 
            resources.ApplyResources(this.lblCLa, "lblCLa");
            this.lblCLa.Name = "lblCLa";
            // 
            // lblCLb
            // 
            resources.ApplyResources(this.lblCLb, "lblCLb");
            this.lblCLb.Name = "lblCLb";
            // 
            // lblCLR
            // 
            resources.ApplyResources(this.lblCLR, "lblCLR");
            this.lblCLR.Name = "lblCLR";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblCLEnabledC
            // 
            resources.ApplyResources(this.lblCLEnabledC, "lblCLEnabledC");
            this.lblCLEnabledC.Name = "lblCLEnabledC";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cbxCLEnabled
            // 
            resources.ApplyResources(this.cbxCLEnabled, "cbxCLEnabled");
            this.cbxCLEnabled.Name = "cbxCLEnabled";
            this.cbxCLEnabled.UseVisualStyleBackColor = true;
            this.cbxCLEnabled.CheckedChanged += new System.EventHandler(this.cbxCablelossEnabled_CheckedChanged);
            // 
            // edtCLa
            // 
            resources.ApplyResources(this.edtCLa, "edtCLa");
            this.edtCLa.DecimalPlaces = 1;
            this.edtCLa.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtCLa.Name = "edtCLa";
            // 
            // edtCLb
            // 
            resources.ApplyResources(this.edtCLb, "edtCLb");
            this.edtCLb.DecimalPlaces = 1;
            this.edtCLb.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtCLb.Name = "edtCLb";
            // 
            // cbxCLQ
            // 
            resources.ApplyResources(this.cbxCLQ, "cbxCLQ");
            this.cbxCLQ.FormatString = "N2";
            this.cbxCLQ.FormattingEnabled = true;
            this.cbxCLQ.Name = "cbxCLQ";
            this.cbxCLQ.Sorted = true;
            this.cbxCLQ.TextChanged += new System.EventHandler(this.cbxCLQ_TextChanged);
            // 
            // cbxCLR
            // 
            resources.ApplyResources(this.cbxCLR, "cbxCLR");
            this.cbxCLR.FormatString = "N4";
            this.cbxCLR.FormattingEnabled = true;
            this.cbxCLR.Name = "cbxCLR";
            this.toolTipResistivity.SetToolTip(this.cbxCLR, resources.GetString("cbxCLR.ToolTip"));
            this.cbxCLR.TextChanged += new System.EventHandler(this.cbxCLR_TextChanged);
            // 
            // gbxModule
            // 
            resources.ApplyResources(this.gbxModule, "gbxModule");
            this.gbxModule.Controls.Add(this.tableLayoutPanelModule);
            this.gbxModule.Name = "gbxModule";
            this.gbxModule.TabStop = false;
            // 
            // tableLayoutPanelModule
            // 
            resources.ApplyResources(this.tableLayoutPanelModule, "tableLayoutPanelModule");
            this.tableLayoutPanelModule.Controls.Add(this.lblManufacturer, 0, 0);
            this.tableLayoutPanelModule.Controls.Add(this.lblModuleType, 0, 1);
            this.tableLayoutPanelModule.Controls.Add(this.cbxManufacturer, 1, 0);
            this.tableLayoutPanelModule.Controls.Add(this.lblUmpp, 0, 2);
            this.tableLayoutPanelModule.Controls.Add(this.lblUmppUnit, 2, 2);
            this.tableLayoutPanelModule.Controls.Add(this.lblImppUnit, 2, 3);
            this.tableLayoutPanelModule.Controls.Add(this.lblImpp, 0, 3);
            this.tableLayoutPanelModule.Controls.Add(this.lblUoc, 0, 4);
            this.tableLayoutPanelModule.Controls.Add(this.lblUocUnit, 2, 4);
            this.tableLayoutPanelModule.Controls.Add(this.lblIscUnit, 2, 5);
            this.tableLayoutPanelModule.Controls.Add(this.lblIsc, 0, 5);
            this.tableLayoutPanelModule.Controls.Add(this.toolStripModule, 4, 1);
            this.tableLayoutPanelModule.Controls.Add(this.lblCelltechCC, 0, 7);
            this.tableLayoutPanelModule.Controls.Add(this.cbxCellTech, 1, 7);
            this.tableLayoutPanelModule.Controls.Add(this.cbxModule, 1, 1);
            this.tableLayoutPanelModule.Controls.Add(this.edtModule, 2, 1);
            this.tableLayoutPanelModule.Controls.Add(this.edtUmpp, 1, 2);
            this.tableLayoutPanelModule.Controls.Add(this.edtUoc, 1, 4);
            this.tableLayoutPanelModule.Controls.Add(this.edtImpp, 1, 3);
            this.tableLayoutPanelModule.Controls.Add(this.edtIsc, 1, 5);
            this.tableLayoutPanelModule.Controls.Add(this.cbxCellMat, 4, 7);
            this.tableLayoutPanelModule.Controls.Add(this.lblCellMatC, 3, 7);
            this.tableLayoutPanelModule.Controls.Add(this.lblMeasMethodC, 0, 8);
            this.tableLayoutPanelModule.Controls.Add(this.cbxMeasMethod, 1, 8);
            this.tableLayoutPanelModule.Controls.Add(this.cbxShowSTC, 4, 8);
            this.tableLayoutPanelModule.Controls.Add(this.lblSTCC, 3, 8);
            this.tableLayoutPanelModule.Controls.Add(this.lblPmppC, 3, 2);
            this.tableLayoutPanelModule.Controls.Add(this.edtPmpp, 4, 2);
            this.tableLayoutPanelModule.Controls.Add(this.lblPmppUnit, 5, 2);
            this.tableLayoutPanelModule.Controls.Add(this.lblFFC, 3, 3);
            this.tableLayoutPanelModule.Controls.Add(this.lblFF, 4, 3);
            this.tableLayoutPanelModule.Controls.Add(this.lblTempCoeffUocC, 3, 4);
            this.tableLayoutPanelModule.Controls.Add(this.edtTempCoeffUoc, 4, 4);
            this.tableLayoutPanelModule.Controls.Add(this.cbxUnitTempCoeffUoc, 5, 4);
            this.tableLayoutPanelModule.Controls.Add(this.lblTempCoeffISCC, 3, 5);
            this.tableLayoutPanelModule.Controls.Add(this.edtTempCoeffIsc, 4, 5);
            this.tableLayoutPanelModule.Controls.Add(this.cbxUnitTempCoeffIsc, 5, 5);
            this.tableLayoutPanelModule.Controls.Add(this.lblLength, 0, 6);
            this.tableLayoutPanelModule.Controls.Add(this.edtModuleLength, 1, 6);
            this.tableLayoutPanelModule.Controls.Add(this.lblLengthUnit, 2, 6);
            this.tableLayoutPanelModule.Controls.Add(this.lblWidth, 3, 6);
            this.tableLayoutPanelModule.Controls.Add(this.edtModuleWidth, 4, 6);
            this.tableLayoutPanelModule.Controls.Add(this.lblWidthUnit, 5, 6);
            this.tableLayoutPanelModule.Name = "tableLayoutPanelModule";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // lblModuleType
            // 
            resources.ApplyResources(this.lblModuleType, "lblModuleType");
            this.lblModuleType.Name = "lblModuleType";
            // 
            // cbxManufacturer
            // 
            resources.ApplyResources(this.cbxManufacturer, "cbxManufacturer");
            this.tableLayoutPanelModule.SetColumnSpan(this.cbxManufacturer, 4);
            this.cbxManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxManufacturer.FormattingEnabled = true;
            this.cbxManufacturer.Items.AddRange(new object[] {
            resources.GetString("cbxManufacturer.Items"),
            resources.GetString("cbxManufacturer.Items1"),
            resources.GetString("cbxManufacturer.Items2"),
            resources.GetString("cbxManufacturer.Items3")});
            this.cbxManufacturer.Name = "cbxManufacturer";
            this.cbxManufacturer.SelectedIndexChanged += new System.EventHandler(this.cbxManufacturer_SelectedIndexChanged);
            // 
            // lblUmpp
            // 
            resources.ApplyResources(this.lblUmpp, "lblUmpp");
            this.lblUmpp.Name = "lblUmpp";
            // 
            // lblUmppUnit
            // 
            resources.ApplyResources(this.lblUmppUnit, "lblUmppUnit");
            this.lblUmppUnit.Name = "lblUmppUnit";
            // 
            // lblImppUnit
            // 
            resources.ApplyResources(this.lblImppUnit, "lblImppUnit");
            this.lblImppUnit.Name = "lblImppUnit";
            // 
            // lblImpp
            // 
            resources.ApplyResources(this.lblImpp, "lblImpp");
            this.lblImpp.Name = "lblImpp";
            // 
            // lblUoc
            // 
            resources.ApplyResources(this.lblUoc, "lblUoc");
            this.lblUoc.Name = "lblUoc";
            // 
            // lblUocUnit
            // 
            resources.ApplyResources(this.lblUocUnit, "lblUocUnit");
            this.lblUocUnit.Name = "lblUocUnit";
            // 
            // lblIscUnit
            // 
            resources.ApplyResources(this.lblIscUnit, "lblIscUnit");
            this.lblIscUnit.Name = "lblIscUnit";
            // 
            // lblIsc
            // 
            resources.ApplyResources(this.lblIsc, "lblIsc");
            this.lblIsc.Name = "lblIsc";
            // 
            // toolStripModule
            // 
            resources.ApplyResources(this.toolStripModule, "toolStripModule");
            this.toolStripModule.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripModule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbAdd,
            this.tbDelete,
            this.tbEdit,
            this.tbSave,
            this.tbAbort,
            this.tbCopy,
            this.tbExport,
            this.tbImport});
            this.toolStripModule.Name = "toolStripModule";
            this.toolStripModule.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tbAdd
            // 
            this.tbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAdd.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.AddFile;
            resources.ApplyResources(this.tbAdd, "tbAdd");
            this.tbAdd.Name = "tbAdd";
            this.tbAdd.Click += new System.EventHandler(this.tbAdd_Click);
            // 
            // tbDelete
            // 
            this.tbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbDelete, "tbDelete");
            this.tbDelete.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Delete;
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Click += new System.EventHandler(this.tbDelete_Click);
            // 
            // tbEdit
            // 
            this.tbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbEdit.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.EditTable;
            resources.ApplyResources(this.tbEdit, "tbEdit");
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Click += new System.EventHandler(this.tbEdit_Click);
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Save;
            resources.ApplyResources(this.tbSave, "tbSave");
            this.tbSave.Name = "tbSave";
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // tbAbort
            // 
            this.tbAbort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAbort.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.DiscardChanges;
            resources.ApplyResources(this.tbAbort, "tbAbort");
            this.tbAbort.Name = "tbAbort";
            this.tbAbort.Click += new System.EventHandler(this.tbAbort_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbCopy, "tbCopy");
            this.tbCopy.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.CopyHS;
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Click += new System.EventHandler(this.tbCopy_Click);
            // 
            // tbExport
            // 
            this.tbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbExport.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Export;
            resources.ApplyResources(this.tbExport, "tbExport");
            this.tbExport.Name = "tbExport";
            this.tbExport.Click += new System.EventHandler(this.tbExport_Click);
            // 
            // tbImport
            // 
            this.tbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbImport.Image = global::Miritra.Zaltanex.TRI_KA_2.Properties.Resources.Import;
            resources.ApplyResources(this.tbImport, "tbImport");
            this.tbImport.Name = "tbImport";
            this.tbImport.Click += new System.EventHandler(this.tbImport_Click);
            // 
            // lblCelltechCC
            // 
            resources.ApplyResources(this.lblCelltechCC, "lblCelltechCC");
            this.lblCelltechCC.Name = "lblCelltechCC";
            // 
            // cbxCellTech
            // 
            resources.ApplyResources(this.cbxCellTech, "cbxCellTech");
            this.cbxCellTech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCellTech.FormattingEnabled = true;
            this.cbxCellTech.Name = "cbxCellTech";
            this.cbxCellTech.SelectedIndexChanged += new System.EventHandler(this.cbxCellTech_SelectedIndexChanged);
            // 
            // cbxModule
            // 
            resources.ApplyResources(this.cbxModule, "cbxModule");
            this.cbxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModule.FormattingEnabled = true;
            this.cbxModule.Name = "cbxModule";
            this.cbxModule.Sorted = true;
            this.cbxModule.SelectedIndexChanged += new System.EventHandler(this.cbxModule_SelectedIndexChanged);
            // 
            // edtModule
            // 
            resources.ApplyResources(this.edtModule, "edtModule");
            this.edtModule.Name = "edtModule";
            this.edtModule.Validating += new System.ComponentModel.CancelEventHandler(this.edtModule_Validating);
            // 
            // edtUmpp
            // 
            resources.ApplyResources(this.edtUmpp, "edtUmpp");
            this.edtUmpp.DecimalPlaces = 2;
            this.edtUmpp.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtUmpp.Name = "edtUmpp";
            // 
            // edtUoc
            // 
            resources.ApplyResources(this.edtUoc, "edtUoc");
            this.edtUoc.DecimalPlaces = 2;
            this.edtUoc.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtUoc.Name = "edtUoc";
            // 
            // edtImpp
            // 
            resources.ApplyResources(this.edtImpp, "edtImpp");
            this.edtImpp.DecimalPlaces = 2;
            this.edtImpp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.edtImpp.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtImpp.Name = "edtImpp";
            // 
            // edtIsc
            // 
            resources.ApplyResources(this.edtIsc, "edtIsc");
            this.edtIsc.DecimalPlaces = 2;
            this.edtIsc.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.edtIsc.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtIsc.Name = "edtIsc";
            // 
            // cbxCellMat
            // 
            resources.ApplyResources(this.cbxCellMat, "cbxCellMat");
            this.cbxCellMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCellMat.FormattingEnabled = true;
            this.cbxCellMat.Name = "cbxCellMat";
            // 
            // lblCellMatC
            // 
            resources.ApplyResources(this.lblCellMatC, "lblCellMatC");
            this.lblCellMatC.Name = "lblCellMatC";
            // 
            // lblMeasMethodC
            // 
            resources.ApplyResources(this.lblMeasMethodC, "lblMeasMethodC");
            this.lblMeasMethodC.Name = "lblMeasMethodC";
            // 
            // cbxMeasMethod
            // 
            resources.ApplyResources(this.cbxMeasMethod, "cbxMeasMethod");
            this.cbxMeasMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMeasMethod.FormattingEnabled = true;
            this.cbxMeasMethod.Name = "cbxMeasMethod";
            // 
            // cbxShowSTC
            // 
            resources.ApplyResources(this.cbxShowSTC, "cbxShowSTC");
            this.cbxShowSTC.Name = "cbxShowSTC";
            this.cbxShowSTC.UseVisualStyleBackColor = true;
            // 
            // lblSTCC
            // 
            resources.ApplyResources(this.lblSTCC, "lblSTCC");
            this.lblSTCC.Name = "lblSTCC";
            // 
            // lblPmppC
            // 
            resources.ApplyResources(this.lblPmppC, "lblPmppC");
            this.lblPmppC.Name = "lblPmppC";
            // 
            // edtPmpp
            // 
            resources.ApplyResources(this.edtPmpp, "edtPmpp");
            this.edtPmpp.DecimalPlaces = 1;
            this.edtPmpp.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtPmpp.Name = "edtPmpp";
            // 
            // lblPmppUnit
            // 
            resources.ApplyResources(this.lblPmppUnit, "lblPmppUnit");
            this.lblPmppUnit.Name = "lblPmppUnit";
            // 
            // lblFFC
            // 
            resources.ApplyResources(this.lblFFC, "lblFFC");
            this.lblFFC.Name = "lblFFC";
            // 
            // lblFF
            // 
            resources.ApplyResources(this.lblFF, "lblFF");
            this.lblFF.Name = "lblFF";
            // 
            // lblTempCoeffUocC
            // 
            resources.ApplyResources(this.lblTempCoeffUocC, "lblTempCoeffUocC");
            this.lblTempCoeffUocC.Name = "lblTempCoeffUocC";
            // 
            // edtTempCoeffUoc
            // 
            resources.ApplyResources(this.edtTempCoeffUoc, "edtTempCoeffUoc");
            this.edtTempCoeffUoc.DecimalPlaces = 1;
            this.edtTempCoeffUoc.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtTempCoeffUoc.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.edtTempCoeffUoc.Name = "edtTempCoeffUoc";
            // 
            // cbxUnitTempCoeffUoc
            // 
            resources.ApplyResources(this.cbxUnitTempCoeffUoc, "cbxUnitTempCoeffUoc");
            this.cbxUnitTempCoeffUoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUnitTempCoeffUoc.FormattingEnabled = true;
            this.cbxUnitTempCoeffUoc.Items.AddRange(new object[] {
            resources.GetString("cbxUnitTempCoeffUoc.Items"),
            resources.GetString("cbxUnitTempCoeffUoc.Items1")});
            this.cbxUnitTempCoeffUoc.Name = "cbxUnitTempCoeffUoc";
            this.cbxUnitTempCoeffUoc.SelectedIndexChanged += new System.EventHandler(this.cbxUnitTempCoeffUoc_SelectedIndexChanged);
            // 
            // lblTempCoeffISCC
            // 
            resources.ApplyResources(this.lblTempCoeffISCC, "lblTempCoeffISCC");
            this.lblTempCoeffISCC.Name = "lblTempCoeffISCC";
            // 
            // edtTempCoeffIsc
            // 
            resources.ApplyResources(this.edtTempCoeffIsc, "edtTempCoeffIsc");
            this.edtTempCoeffIsc.DecimalPlaces = 1;
            this.edtTempCoeffIsc.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtTempCoeffIsc.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.edtTempCoeffIsc.Name = "edtTempCoeffIsc";
            // 
            // cbxUnitTempCoeffIsc
            // 
            resources.ApplyResources(this.cbxUnitTempCoeffIsc, "cbxUnitTempCoeffIsc");
            this.cbxUnitTempCoeffIsc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUnitTempCoeffIsc.FormattingEnabled = true;
            this.cbxUnitTempCoeffIsc.Items.AddRange(new object[] {
            resources.GetString("cbxUnitTempCoeffIsc.Items"),
            resources.GetString("cbxUnitTempCoeffIsc.Items1")});
            this.cbxUnitTempCoeffIsc.Name = "cbxUnitTempCoeffIsc";
            this.cbxUnitTempCoeffIsc.SelectedIndexChanged += new System.EventHandler(this.cbxUnitTempCoeffIsc_SelectedIndexChanged);
            // 
            // lblLength
            // 
            resources.ApplyResources(this.lblLength, "lblLength");
            this.lblLength.Name = "lblLength";
            // 
            // edtModuleLength
            // 
            resources.ApplyResources(this.edtModuleLength, "edtModuleLength");
            this.edtModuleLength.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edtModuleLength.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtModuleLength.Name = "edtModuleLength";
            // 
            // lblLengthUnit
            // 
            resources.ApplyResources(this.lblLengthUnit, "lblLengthUnit");
            this.lblLengthUnit.Name = "lblLengthUnit";
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            // 
            // edtModuleWidth
            // 
            resources.ApplyResources(this.edtModuleWidth, "edtModuleWidth");
            this.edtModuleWidth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edtModuleWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtModuleWidth.Name = "edtModuleWidth";
            // 
            // lblWidthUnit
            // 
            resources.ApplyResources(this.lblWidthUnit, "lblWidthUnit");
            this.lblWidthUnit.Name = "lblWidthUnit";
            // 
            // gbxString
            // 
            resources.ApplyResources(this.gbxString, "gbxString");
            this.gbxString.Controls.Add(this.tableLayoutPanelString);
            this.gbxString.Name = "gbxString";
            this.gbxString.TabStop = false;
            // 
            // tableLayoutPanelString
            // 
            resources.ApplyResources(this.tableLayoutPanelString, "tableLayoutPanelString");
            this.tableLayoutPanelString.Controls.Add(this.lblCaption, 1, 0);
            this.tableLayoutPanelString.Controls.Add(this.edtModuleCount, 2, 2);
            this.tableLayoutPanelString.Controls.Add(this.edtCaption, 2, 0);
            this.tableLayoutPanelString.Controls.Add(this.pbIcon, 0, 0);
            this.tableLayoutPanelString.Controls.Add(this.edtStringCount, 5, 2);
            this.tableLayoutPanelString.Controls.Add(this.lblModCount, 0, 2);
            this.tableLayoutPanelString.Controls.Add(this.lblStringCount, 3, 2);
            this.tableLayoutPanelString.Controls.Add(this.lblCountC, 1, 1);
            this.tableLayoutPanelString.Controls.Add(this.edtCount, 2, 1);
            this.tableLayoutPanelString.Name = "tableLayoutPanelString";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // edtModuleCount
            // 
            resources.ApplyResources(this.edtModuleCount, "edtModuleCount");
            this.edtModuleCount.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtModuleCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtModuleCount.Name = "edtModuleCount";
            this.edtModuleCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // edtCaption
            // 
            resources.ApplyResources(this.edtCaption, "edtCaption");
            this.tableLayoutPanelString.SetColumnSpan(this.edtCaption, 4);
            this.edtCaption.Name = "edtCaption";
            // 
            // pbIcon
            // 
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // edtStringCount
            // 
            resources.ApplyResources(this.edtStringCount, "edtStringCount");
            this.edtStringCount.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtStringCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtStringCount.Name = "edtStringCount";
            this.edtStringCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblModCount
            // 
            resources.ApplyResources(this.lblModCount, "lblModCount");
            this.tableLayoutPanelString.SetColumnSpan(this.lblModCount, 2);
            this.lblModCount.Name = "lblModCount";
            // 
            // lblStringCount
            // 
            resources.ApplyResources(this.lblStringCount, "lblStringCount");
            this.tableLayoutPanelString.SetColumnSpan(this.lblStringCount, 2);
            this.lblStringCount.Name = "lblStringCount";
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
            // toolTipResistivity
            // 
            this.toolTipResistivity.IsBalloon = true;
            // 
            // ctrStringItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxCableloss);
            this.Controls.Add(this.gbxModule);
            this.Controls.Add(this.gbxString);
            this.Name = "ctrStringItem";
            this.Load += new System.EventHandler(this.ctrStringItem_Load);
            this.gbxCableloss.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCLa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCLb)).EndInit();
            this.gbxModule.ResumeLayout(false);
            this.tableLayoutPanelModule.ResumeLayout(false);
            this.tableLayoutPanelModule.PerformLayout();
            this.toolStripModule.ResumeLayout(false);
            this.toolStripModule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtUmpp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtImpp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPmpp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTempCoeffUoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTempCoeffIsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtModuleLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtModuleWidth)).EndInit();
            this.gbxString.ResumeLayout(false);
            this.tableLayoutPanelString.ResumeLayout(false);
            this.tableLayoutPanelString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtModuleCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStringCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModule;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.Label lblModuleType;
        private System.Windows.Forms.Label lblPmppC;
        private System.Windows.Forms.Label lblUmpp;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblModCount;
        private System.Windows.Forms.TextBox edtCaption;
        private System.Windows.Forms.ComboBox cbxManufacturer;
        private System.Windows.Forms.ComboBox cbxModule;
        private System.Windows.Forms.NumericUpDown edtModuleCount;
        private System.Windows.Forms.Label lblImpp;
        private System.Windows.Forms.Label lblUoc;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblIsc;
        private System.Windows.Forms.Label lblFFC;
        private System.Windows.Forms.Label lblFF;
        private System.Windows.Forms.Label lblUmppUnit;
        private System.Windows.Forms.Label lblImppUnit;
        private System.Windows.Forms.Label lblUocUnit;
        private System.Windows.Forms.Label lblIscUnit;
        private System.Windows.Forms.Label lblLengthUnit;
        private System.Windows.Forms.Label lblWidthUnit;
        private System.Windows.Forms.GroupBox gbxModule;
        private System.Windows.Forms.GroupBox gbxString;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelString;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip toolStripModule;
        private System.Windows.Forms.ToolStripButton tbAdd;
        private System.Windows.Forms.ToolStripButton tbDelete;
        private System.Windows.Forms.Label lblCelltechCC;
        private System.Windows.Forms.ComboBox cbxCellTech;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.ToolStripButton tbEdit;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripButton tbAbort;
        private System.Windows.Forms.ToolStripButton tbCopy;
        private System.Windows.Forms.TextBox edtModule;
        private System.Windows.Forms.GroupBox gbxCableloss;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCLQ;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblCLa;
        private System.Windows.Forms.Label lblCLb;
        private System.Windows.Forms.Label lblCLR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCLEnabledC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbxCLEnabled;
        private System.Windows.Forms.NumericUpDown edtCLa;
        private System.Windows.Forms.NumericUpDown edtCLb;
        private System.Windows.Forms.NumericUpDown edtUmpp;
        private System.Windows.Forms.NumericUpDown edtUoc;
        private System.Windows.Forms.NumericUpDown edtImpp;
        private System.Windows.Forms.NumericUpDown edtIsc;
        private System.Windows.Forms.NumericUpDown edtModuleLength;
        private System.Windows.Forms.NumericUpDown edtModuleWidth;
        private System.Windows.Forms.NumericUpDown edtStringCount;
        private System.Windows.Forms.Label lblStringCount;
        private System.Windows.Forms.ComboBox cbxCellMat;
        private System.Windows.Forms.Label lblCellMatC;
        private System.Windows.Forms.Label lblMeasMethodC;
        private System.Windows.Forms.ComboBox cbxMeasMethod;
        private System.Windows.Forms.CheckBox cbxShowSTC;
        private System.Windows.Forms.Label lblSTCC;
        private System.Windows.Forms.ComboBox cbxCLQ;
        private System.Windows.Forms.ComboBox cbxCLR;
        private System.Windows.Forms.Label lblCountC;
        private System.Windows.Forms.NumericUpDown edtCount;
        private System.Windows.Forms.Label lblPmppUnit;
        private System.Windows.Forms.NumericUpDown edtPmpp;
        private System.Windows.Forms.ToolTip toolTipResistivity;
        private System.Windows.Forms.ToolStripButton tbExport;
        private System.Windows.Forms.ToolStripButton tbImport;
        private System.Windows.Forms.Label lblTempCoeffUocC;
        private System.Windows.Forms.Label lblTempCoeffISCC;
        private System.Windows.Forms.NumericUpDown edtTempCoeffUoc;
        private System.Windows.Forms.NumericUpDown edtTempCoeffIsc;
        private System.Windows.Forms.ComboBox cbxUnitTempCoeffUoc;
        private System.Windows.Forms.ComboBox cbxUnitTempCoeffIsc;
    }
}
