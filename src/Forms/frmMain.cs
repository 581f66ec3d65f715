using System;
using System.IO;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Properties;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// Main window: the data tree of the data folder.
    /// </summary>
    partial class frmMain : Form
    {
        private readonly TRIKAFileModel model = new TRIKAFileModel();

        /// <summary>
        /// Folder of the program's own files in the user's application data
        /// </summary>
        public static string AppDataDir => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TRI-KA 2");

        public frmMain(string dataDir)
        {
            InitializeComponent();

            // The module database is copied from the program folder on the first start, so
            // custom modules and updates have a writable place.
            SolarModules.DBPath = Path.Combine(AppDataDir, "ModDB");
            if (!Directory.Exists(SolarModules.DBPath))
            {
                IOHelpers.CopyDirectory(new DirectoryInfo(Path.Combine(Application.StartupPath, "ModDB")), new DirectoryInfo(SolarModules.DBPath));
            }
            UpdateSolarModulesInMem();

            model.BaseDir = dataDir ?? Path.Combine(AppDataDir, "Data");
            model.Drive = Settings.Default.DataLocationMode == DataLocationMode.HD ? Strings.HDMode : Path.GetPathRoot(Path.GetFullPath(model.BaseDir));
            model.Info = model.BaseDir;
            model.LoadAll();
            tvData.Model = model;
            tvData.Root.Children[0].Expand();
            tvData.SelectedNode = tvData.Root.Children[0];
        }

        /// <summary>
        /// Reads the module database again, e.g. after an update
        /// </summary>
        public void UpdateSolarModulesInMem()
        {
            SolarModules.LoadModulesFromFiles();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuVersionInfo_Click(object sender, EventArgs e)
        {
            new dlgVersionInfo().ShowDialog();
        }

        private void tvData_SelectionChanged(object sender, EventArgs e)
        {
            ctrChart1.Item = tvData.SelectedNode?.Tag as BaseItem;
        }

        /// <summary>
        /// Shows the report of the given level of the selected item; a level that isn't there
        /// gives the chart's message.
        /// </summary>
        private void PrintReport(ctrChart.ReportType rt)
        {
            try
            {
                ctrChart1.Print(rt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Strings.MsgWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mnuPrintCustomer_Click(object sender, EventArgs e)
        {
            PrintReport(ctrChart.ReportType.rpCustomer);
        }

        private void mnuPrintObject_Click(object sender, EventArgs e)
        {
            PrintReport(ctrChart.ReportType.rpObject);
        }

        private void mnuPrintInstallation_Click(object sender, EventArgs e)
        {
            PrintReport(ctrChart.ReportType.rpInstallation);
        }

        private void mnuPrintString_Click(object sender, EventArgs e)
        {
            PrintReport(ctrChart.ReportType.rpString);
        }

        private void mnuPrintMeasurement_Click(object sender, EventArgs e)
        {
            PrintReport(ctrChart.ReportType.rpMeasurement);
        }

        /// <summary>
        /// Reads measurements from the TRI-KA or a file; the wizard applies them to the model,
        /// whose events update the tree.
        /// </summary>
        private void mnuTRIKA_Click(object sender, EventArgs e)
        {
            using (wzdTRIKA wzd = new wzdTRIKA { FileModel = model })
            {
                wzd.ShowDialog(this);
            }
        }
    }
}
