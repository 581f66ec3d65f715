namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    partial class ctrMeasurmentItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrMeasurmentItem));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCapturedStart = new System.Windows.Forms.Label();
            this.lblTemperatureDevice = new System.Windows.Forms.Label();
            this.lblTempMeas = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.edtTemperature = new System.Windows.Forms.NumericUpDown();
            this.edtIrradiation = new System.Windows.Forms.NumericUpDown();
            this.lblIrrUnit = new System.Windows.Forms.Label();
            this.lblIrrMeas = new System.Windows.Forms.Label();
            this.lblIrradiationDevice = new System.Windows.Forms.Label();
            this.lblInclinationDevice = new System.Windows.Forms.Label();
            this.lblInclMeas = new System.Windows.Forms.Label();
            this.lblInclUnit = new System.Windows.Forms.Label();
            this.edtInclination = new System.Windows.Forms.NumericUpDown();
            this.lblCaptEnd = new System.Windows.Forms.Label();
            this.lblCapturedEnd = new System.Windows.Forms.Label();
            this.lblCableLoss = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblCaptStart = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblIrr = new System.Windows.Forms.Label();
            this.lblInclination = new System.Windows.Forms.Label();
            this.lblCableLossC = new System.Windows.Forms.Label();
            this.edtCaption = new System.Windows.Forms.TextBox();
            this.gbxMeasurment = new System.Windows.Forms.GroupBox();
            this.gbxSetup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTRIKAC = new System.Windows.Forms.Label();
            this.lblTRIKA = new System.Windows.Forms.Label();
            this.lblTRISENC = new System.Windows.Forms.Label();
            this.lblTRISEN = new System.Windows.Forms.Label();
            this.edtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.edtTRIKAPlace = new System.Windows.Forms.TextBox();
            this.edtTRISENPlace = new System.Windows.Forms.TextBox();
            this.lblTRIKAPlaceC = new System.Windows.Forms.Label();
            this.lblTRISENPlaceC = new System.Windows.Forms.Label();
            this.gbxValues = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIscRawC = new System.Windows.Forms.Label();
            this.lblIscRaw = new System.Windows.Forms.Label();
            this.lblIscSTCC = new System.Windows.Forms.Label();
            this.lblIscSTC = new System.Windows.Forms.Label();
            this.lblUocRawC = new System.Windows.Forms.Label();
            this.lblUocRaw = new System.Windows.Forms.Label();
            this.lblUocSTCC = new System.Windows.Forms.Label();
            this.lblUocSTC = new System.Windows.Forms.Label();
            this.lblUmppRawC = new System.Windows.Forms.Label();
            this.lblUmppRaw = new System.Windows.Forms.Label();
            this.lblUmppSTCC = new System.Windows.Forms.Label();
            this.lblUmppSTC = new System.Windows.Forms.Label();
            this.lblImppRawC = new System.Windows.Forms.Label();
            this.lblImppSTCC = new System.Windows.Forms.Label();
            this.lblPRawC = new System.Windows.Forms.Label();
            this.lblPSTCC = new System.Windows.Forms.Label();
            this.lblImppRaw = new System.Windows.Forms.Label();
            this.lblImppSTC = new System.Windows.Forms.Label();
            this.lblPSTC = new System.Windows.Forms.Label();
            this.lblPRaw = new System.Windows.Forms.Label();
            this.lblFFRawC = new System.Windows.Forms.Label();
            this.lblFFRaw = new System.Windows.Forms.Label();
            this.lblFFSTCC = new System.Windows.Forms.Label();
            this.lblFFSTC = new System.Windows.Forms.Label();
            this.lblIscIdealC = new System.Windows.Forms.Label();
            this.lblISCIdeal = new System.Windows.Forms.Label();
            this.lblUocIdealC = new System.Windows.Forms.Label();
            this.lblImppIdealC = new System.Windows.Forms.Label();
            this.lblUmppIdealC = new System.Windows.Forms.Label();
            this.lblPIdealC = new System.Windows.Forms.Label();
            this.lblFFIdealC = new System.Windows.Forms.Label();
            this.lblUocIdeal = new System.Windows.Forms.Label();
            this.lblImppIdeal = new System.Windows.Forms.Label();
            this.lblUmppIdeal = new System.Windows.Forms.Label();
            this.lblPIdeal = new System.Windows.Forms.Label();
            this.lblFFIdeal = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIrradiation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInclination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.gbxMeasurment.SuspendLayout();
            this.gbxSetup.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbxValues.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblCapturedStart, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureDevice, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTempMeas, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTempUnit, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.edtTemperature, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.edtIrradiation, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblIrrUnit, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblIrrMeas, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblIrradiationDevice, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblInclinationDevice, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInclMeas, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInclUnit, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtInclination, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCaptEnd, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCapturedEnd, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCableLoss, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.pbIcon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCaption, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCaptStart, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperature, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblIrr, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblInclination, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCableLossC, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.edtCaption, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblCapturedStart
            // 
            resources.ApplyResources(this.lblCapturedStart, "lblCapturedStart");
            this.tableLayoutPanel1.SetColumnSpan(this.lblCapturedStart, 2);
            this.lblCapturedStart.Name = "lblCapturedStart";
            // 
            // lblTemperatureDevice
            // 
            resources.ApplyResources(this.lblTemperatureDevice, "lblTemperatureDevice");
            this.lblTemperatureDevice.Name = "lblTemperatureDevice";
            // 
            // lblTempMeas
            // 
            resources.ApplyResources(this.lblTempMeas, "lblTempMeas");
            this.lblTempMeas.Name = "lblTempMeas";
            // 
            // lblTempUnit
            // 
            resources.ApplyResources(this.lblTempUnit, "lblTempUnit");
            this.lblTempUnit.Name = "lblTempUnit";
            // 
            // edtTemperature
            // 
            resources.ApplyResources(this.edtTemperature, "edtTemperature");
            this.edtTemperature.DecimalPlaces = 1;
            this.edtTemperature.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edtTemperature.Minimum = new decimal(new int[] {
            273,
            0,
            0,
            -2147483648});
            this.edtTemperature.Name = "edtTemperature";
            // 
            // edtIrradiation
            // 
            resources.ApplyResources(this.edtIrradiation, "edtIrradiation");
            this.edtIrradiation.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edtIrradiation.Name = "edtIrradiation";
            // 
            // lblIrrUnit
            // 
            resources.ApplyResources(this.lblIrrUnit, "lblIrrUnit");
            this.lblIrrUnit.Name = "lblIrrUnit";
            // 
            // lblIrrMeas
            // 
            resources.ApplyResources(this.lblIrrMeas, "lblIrrMeas");
            this.lblIrrMeas.Name = "lblIrrMeas";
            // 
            // lblIrradiationDevice
            // 
            resources.ApplyResources(this.lblIrradiationDevice, "lblIrradiationDevice");
            this.lblIrradiationDevice.Name = "lblIrradiationDevice";
            // 
            // lblInclinationDevice
            // 
            resources.ApplyResources(this.lblInclinationDevice, "lblInclinationDevice");
            this.lblInclinationDevice.Name = "lblInclinationDevice";
            // 
            // lblInclMeas
            // 
            resources.ApplyResources(this.lblInclMeas, "lblInclMeas");
            this.lblInclMeas.Name = "lblInclMeas";
            // 
            // lblInclUnit
            // 
            resources.ApplyResources(this.lblInclUnit, "lblInclUnit");
            this.lblInclUnit.Name = "lblInclUnit";
            // 
            // edtInclination
            // 
            resources.ApplyResources(this.edtInclination, "edtInclination");
            this.edtInclination.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.edtInclination.Name = "edtInclination";
            // 
            // lblCaptEnd
            // 
            resources.ApplyResources(this.lblCaptEnd, "lblCaptEnd");
            this.lblCaptEnd.Name = "lblCaptEnd";
            // 
            // lblCapturedEnd
            // 
            resources.ApplyResources(this.lblCapturedEnd, "lblCapturedEnd");
            this.lblCapturedEnd.Name = "lblCapturedEnd";
            // 
            // lblCableLoss
            // 
            resources.ApplyResources(this.lblCableLoss, "lblCableLoss");
            this.tableLayoutPanel1.SetColumnSpan(this.lblCableLoss, 4);
            this.lblCableLoss.Name = "lblCableLoss";
            // 
            // pbIcon
            // 
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // lblCaptStart
            // 
            resources.ApplyResources(this.lblCaptStart, "lblCaptStart");
            this.tableLayoutPanel1.SetColumnSpan(this.lblCaptStart, 2);
            this.lblCaptStart.Name = "lblCaptStart";
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.tableLayoutPanel1.SetColumnSpan(this.lblTemperature, 2);
            this.lblTemperature.Name = "lblTemperature";
            // 
            // lblIrr
            // 
            resources.ApplyResources(this.lblIrr, "lblIrr");
            this.tableLayoutPanel1.SetColumnSpan(this.lblIrr, 2);
            this.lblIrr.Name = "lblIrr";
            // 
            // lblInclination
            // 
            resources.ApplyResources(this.lblInclination, "lblInclination");
            this.tableLayoutPanel1.SetColumnSpan(this.lblInclination, 2);
            this.lblInclination.Name = "lblInclination";
            // 
            // lblCableLossC
            // 
            resources.ApplyResources(this.lblCableLossC, "lblCableLossC");
            this.tableLayoutPanel1.SetColumnSpan(this.lblCableLossC, 2);
            this.lblCableLossC.Name = "lblCableLossC";
            // 
            // edtCaption
            // 
            resources.ApplyResources(this.edtCaption, "edtCaption");
            this.tableLayoutPanel1.SetColumnSpan(this.edtCaption, 4);
            this.edtCaption.Name = "edtCaption";
            // 
            // gbxMeasurment
            // 
            resources.ApplyResources(this.gbxMeasurment, "gbxMeasurment");
            this.gbxMeasurment.Controls.Add(this.tableLayoutPanel1);
            this.gbxMeasurment.Name = "gbxMeasurment";
            this.gbxMeasurment.TabStop = false;
            // 
            // gbxSetup
            // 
            resources.ApplyResources(this.gbxSetup, "gbxSetup");
            this.gbxSetup.Controls.Add(this.tableLayoutPanel3);
            this.gbxSetup.Name = "gbxSetup";
            this.gbxSetup.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblTRIKAC, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblTRIKA, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblTRISENC, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblTRISEN, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.edtRemark, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblRemark, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.edtTRIKAPlace, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.edtTRISENPlace, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTRIKAPlaceC, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTRISENPlaceC, 2, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblTRIKAC
            // 
            resources.ApplyResources(this.lblTRIKAC, "lblTRIKAC");
            this.lblTRIKAC.Name = "lblTRIKAC";
            // 
            // lblTRIKA
            // 
            resources.ApplyResources(this.lblTRIKA, "lblTRIKA");
            this.lblTRIKA.Name = "lblTRIKA";
            // 
            // lblTRISENC
            // 
            resources.ApplyResources(this.lblTRISENC, "lblTRISENC");
            this.lblTRISENC.Name = "lblTRISENC";
            // 
            // lblTRISEN
            // 
            resources.ApplyResources(this.lblTRISEN, "lblTRISEN");
            this.lblTRISEN.Name = "lblTRISEN";
            // 
            // edtRemark
            // 
            resources.ApplyResources(this.edtRemark, "edtRemark");
            this.tableLayoutPanel3.SetColumnSpan(this.edtRemark, 3);
            this.edtRemark.Name = "edtRemark";
            // 
            // lblRemark
            // 
            resources.ApplyResources(this.lblRemark, "lblRemark");
            this.lblRemark.Name = "lblRemark";
            // 
            // edtTRIKAPlace
            // 
            resources.ApplyResources(this.edtTRIKAPlace, "edtTRIKAPlace");
            this.edtTRIKAPlace.Name = "edtTRIKAPlace";
            // 
            // edtTRISENPlace
            // 
            resources.ApplyResources(this.edtTRISENPlace, "edtTRISENPlace");
            this.edtTRISENPlace.Name = "edtTRISENPlace";
            // 
            // lblTRIKAPlaceC
            // 
            resources.ApplyResources(this.lblTRIKAPlaceC, "lblTRIKAPlaceC");
            this.lblTRIKAPlaceC.Name = "lblTRIKAPlaceC";
            // 
            // lblTRISENPlaceC
            // 
            resources.ApplyResources(this.lblTRISENPlaceC, "lblTRISENPlaceC");
            this.lblTRISENPlaceC.Name = "lblTRISENPlaceC";
            // 
            // gbxValues
            // 
            resources.ApplyResources(this.gbxValues, "gbxValues");
            this.gbxValues.Controls.Add(this.tableLayoutPanel2);
            this.gbxValues.Name = "gbxValues";
            this.gbxValues.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblIscRawC, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIscRaw, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIscSTCC, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIscSTC, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblUocRawC, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblUocRaw, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblUocSTCC, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblUocSTC, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblUmppRawC, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblUmppRaw, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblUmppSTCC, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblUmppSTC, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblImppRawC, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblImppSTCC, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblPRawC, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblPSTCC, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblImppRaw, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblImppSTC, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblPSTC, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblPRaw, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFFRawC, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblFFRaw, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblFFSTCC, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblFFSTC, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblIscIdealC, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblISCIdeal, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblUocIdealC, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblImppIdealC, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblUmppIdealC, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblPIdealC, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFFIdealC, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblUocIdeal, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblImppIdeal, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblUmppIdeal, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblPIdeal, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFFIdeal, 5, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblIscRawC
            // 
            resources.ApplyResources(this.lblIscRawC, "lblIscRawC");
            this.lblIscRawC.Name = "lblIscRawC";
            // 
            // lblIscRaw
            // 
            resources.ApplyResources(this.lblIscRaw, "lblIscRaw");
            this.lblIscRaw.Name = "lblIscRaw";
            // 
            // lblIscSTCC
            // 
            resources.ApplyResources(this.lblIscSTCC, "lblIscSTCC");
            this.lblIscSTCC.Name = "lblIscSTCC";
            // 
            // lblIscSTC
            // 
            resources.ApplyResources(this.lblIscSTC, "lblIscSTC");
            this.lblIscSTC.Name = "lblIscSTC";
            // 
            // lblUocRawC
            // 
            resources.ApplyResources(this.lblUocRawC, "lblUocRawC");
            this.lblUocRawC.Name = "lblUocRawC";
            // 
            // lblUocRaw
            // 
            resources.ApplyResources(this.lblUocRaw, "lblUocRaw");
            this.lblUocRaw.Name = "lblUocRaw";
            // 
            // lblUocSTCC
            // 
            resources.ApplyResources(this.lblUocSTCC, "lblUocSTCC");
            this.lblUocSTCC.Name = "lblUocSTCC";
            // 
            // lblUocSTC
            // 
            resources.ApplyResources(this.lblUocSTC, "lblUocSTC");
            this.lblUocSTC.Name = "lblUocSTC";
            // 
            // lblUmppRawC
            // 
            resources.ApplyResources(this.lblUmppRawC, "lblUmppRawC");
            this.lblUmppRawC.Name = "lblUmppRawC";
            // 
            // lblUmppRaw
            // 
            resources.ApplyResources(this.lblUmppRaw, "lblUmppRaw");
            this.lblUmppRaw.Name = "lblUmppRaw";
            // 
            // lblUmppSTCC
            // 
            resources.ApplyResources(this.lblUmppSTCC, "lblUmppSTCC");
            this.lblUmppSTCC.Name = "lblUmppSTCC";
            // 
            // lblUmppSTC
            // 
            resources.ApplyResources(this.lblUmppSTC, "lblUmppSTC");
            this.lblUmppSTC.Name = "lblUmppSTC";
            // 
            // lblImppRawC
            // 
            resources.ApplyResources(this.lblImppRawC, "lblImppRawC");
            this.lblImppRawC.Name = "lblImppRawC";
            // 
            // lblImppSTCC
            // 
            resources.ApplyResources(this.lblImppSTCC, "lblImppSTCC");
            this.lblImppSTCC.Name = "lblImppSTCC";
            // 
            // lblPRawC
            // 
            resources.ApplyResources(this.lblPRawC, "lblPRawC");
            this.lblPRawC.Name = "lblPRawC";
            // 
            // lblPSTCC
            // 
            resources.ApplyResources(this.lblPSTCC, "lblPSTCC");
            this.lblPSTCC.Name = "lblPSTCC";
            // 
            // lblImppRaw
            // 
            resources.ApplyResources(this.lblImppRaw, "lblImppRaw");
            this.lblImppRaw.Name = "lblImppRaw";
            // 
            // lblImppSTC
            // 
            resources.ApplyResources(this.lblImppSTC, "lblImppSTC");
            this.lblImppSTC.Name = "lblImppSTC";
            // 
            // lblPSTC
            // 
            resources.ApplyResources(this.lblPSTC, "lblPSTC");
            this.lblPSTC.Name = "lblPSTC";
            // 
            // lblPRaw
            // 
            resources.ApplyResources(this.lblPRaw, "lblPRaw");
            this.lblPRaw.Name = "lblPRaw";
            // 
            // lblFFRawC
            // 
            resources.ApplyResources(this.lblFFRawC, "lblFFRawC");
            this.lblFFRawC.Name = "lblFFRawC";
            // 
            // lblFFRaw
            // 
            resources.ApplyResources(this.lblFFRaw, "lblFFRaw");
            this.lblFFRaw.Name = "lblFFRaw";
            // 
            // lblFFSTCC
            // 
            resources.ApplyResources(this.lblFFSTCC, "lblFFSTCC");
            this.lblFFSTCC.Name = "lblFFSTCC";
            // 
            // lblFFSTC
            // 
            resources.ApplyResources(this.lblFFSTC, "lblFFSTC");
            this.lblFFSTC.Name = "lblFFSTC";
            // 
            // lblIscIdealC
            // 
            resources.ApplyResources(this.lblIscIdealC, "lblIscIdealC");
            this.lblIscIdealC.Name = "lblIscIdealC";
            // 
            // lblISCIdeal
            // 
            resources.ApplyResources(this.lblISCIdeal, "lblISCIdeal");
            this.lblISCIdeal.Name = "lblISCIdeal";
            // 
            // lblUocIdealC
            // 
            resources.ApplyResources(this.lblUocIdealC, "lblUocIdealC");
            this.lblUocIdealC.Name = "lblUocIdealC";
            // 
            // lblImppIdealC
            // 
            resources.ApplyResources(this.lblImppIdealC, "lblImppIdealC");
            this.lblImppIdealC.Name = "lblImppIdealC";
            // 
            // lblUmppIdealC
            // 
            resources.ApplyResources(this.lblUmppIdealC, "lblUmppIdealC");
            this.lblUmppIdealC.Name = "lblUmppIdealC";
            // 
            // lblPIdealC
            // 
            resources.ApplyResources(this.lblPIdealC, "lblPIdealC");
            this.lblPIdealC.Name = "lblPIdealC";
            // 
            // lblFFIdealC
            // 
            resources.ApplyResources(this.lblFFIdealC, "lblFFIdealC");
            this.lblFFIdealC.Name = "lblFFIdealC";
            // 
            // lblUocIdeal
            // 
            resources.ApplyResources(this.lblUocIdeal, "lblUocIdeal");
            this.lblUocIdeal.Name = "lblUocIdeal";
            // 
            // lblImppIdeal
            // 
            resources.ApplyResources(this.lblImppIdeal, "lblImppIdeal");
            this.lblImppIdeal.Name = "lblImppIdeal";
            // 
            // lblUmppIdeal
            // 
            resources.ApplyResources(this.lblUmppIdeal, "lblUmppIdeal");
            this.lblUmppIdeal.Name = "lblUmppIdeal";
            // 
            // lblPIdeal
            // 
            resources.ApplyResources(this.lblPIdeal, "lblPIdeal");
            this.lblPIdeal.Name = "lblPIdeal";
            // 
            // lblFFIdeal
            // 
            resources.ApplyResources(this.lblFFIdeal, "lblFFIdeal");
            this.lblFFIdeal.Name = "lblFFIdeal";
            // 
            // ctrMeasurmentItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxMeasurment);
            this.Controls.Add(this.gbxValues);
            this.Controls.Add(this.gbxSetup);
            this.Name = "ctrMeasurmentItem";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIrradiation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInclination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.gbxMeasurment.ResumeLayout(false);
            this.gbxSetup.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbxValues.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TextBox edtCaption;
        private System.Windows.Forms.Label lblCaptStart;
        private System.Windows.Forms.Label lblCapturedStart;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.NumericUpDown edtTemperature;
        private System.Windows.Forms.Label lblTempMeas;
        private System.Windows.Forms.Label lblTemperatureDevice;
        private System.Windows.Forms.Label lblTempUnit;
        private System.Windows.Forms.GroupBox gbxSetup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblTRIKAC;
        private System.Windows.Forms.Label lblTRIKA;
        private System.Windows.Forms.Label lblTRISENC;
        private System.Windows.Forms.Label lblTRISEN;
        private System.Windows.Forms.GroupBox gbxValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblIscRawC;
        private System.Windows.Forms.Label lblIscRaw;
        private System.Windows.Forms.Label lblIscSTCC;
        private System.Windows.Forms.Label lblIscSTC;
        private System.Windows.Forms.Label lblUocRawC;
        private System.Windows.Forms.Label lblUocRaw;
        private System.Windows.Forms.Label lblUocSTCC;
        private System.Windows.Forms.Label lblUocSTC;
        private System.Windows.Forms.Label lblUmppRawC;
        private System.Windows.Forms.Label lblUmppRaw;
        private System.Windows.Forms.Label lblUmppSTCC;
        private System.Windows.Forms.Label lblUmppSTC;
        private System.Windows.Forms.Label lblImppRawC;
        private System.Windows.Forms.Label lblImppSTCC;
        private System.Windows.Forms.Label lblPRawC;
        private System.Windows.Forms.Label lblPSTCC;
        private System.Windows.Forms.Label lblImppRaw;
        private System.Windows.Forms.Label lblImppSTC;
        private System.Windows.Forms.Label lblPSTC;
        private System.Windows.Forms.Label lblPRaw;
        private System.Windows.Forms.Label lblFFRawC;
        private System.Windows.Forms.Label lblFFRaw;
        private System.Windows.Forms.Label lblFFSTCC;
        private System.Windows.Forms.Label lblFFSTC;
        private System.Windows.Forms.GroupBox gbxMeasurment;
        private System.Windows.Forms.Label lblIrr;
        private System.Windows.Forms.NumericUpDown edtIrradiation;
        private System.Windows.Forms.Label lblIrrUnit;
        private System.Windows.Forms.Label lblIrrMeas;
        private System.Windows.Forms.Label lblIrradiationDevice;
        private System.Windows.Forms.Label lblInclinationDevice;
        private System.Windows.Forms.Label lblInclMeas;
        private System.Windows.Forms.Label lblInclUnit;
        private System.Windows.Forms.NumericUpDown edtInclination;
        private System.Windows.Forms.Label lblInclination;
        private System.Windows.Forms.Label lblCaptEnd;
        private System.Windows.Forms.Label lblCapturedEnd;
        private System.Windows.Forms.TextBox edtRemark;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblCableLossC;
        private System.Windows.Forms.Label lblCableLoss;
        private System.Windows.Forms.TextBox edtTRIKAPlace;
        private System.Windows.Forms.TextBox edtTRISENPlace;
        private System.Windows.Forms.Label lblTRIKAPlaceC;
        private System.Windows.Forms.Label lblTRISENPlaceC;
        private System.Windows.Forms.Label lblIscIdealC;
        private System.Windows.Forms.Label lblISCIdeal;
        private System.Windows.Forms.Label lblUocIdealC;
        private System.Windows.Forms.Label lblImppIdealC;
        private System.Windows.Forms.Label lblUmppIdealC;
        private System.Windows.Forms.Label lblPIdealC;
        private System.Windows.Forms.Label lblFFIdealC;
        private System.Windows.Forms.Label lblUocIdeal;
        private System.Windows.Forms.Label lblImppIdeal;
        private System.Windows.Forms.Label lblUmppIdeal;
        private System.Windows.Forms.Label lblPIdeal;
        private System.Windows.Forms.Label lblFFIdeal;
    }
}
