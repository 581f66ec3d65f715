using System;
using System.IO;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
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

        /// <summary>
        /// The configurator adds below the selected item (a string or measurement: below its
        /// installation) and saves what it adds; the tree follows the model's events.
        /// </summary>
        private void mnuObjectConfigurator_Click(object sender, EventArgs e)
        {
            BaseItem item = tvData.SelectedNode?.Tag as BaseItem ?? model.Root.Nodes[0];
            while (item is StringItem || item is MeasurementItem)
            {
                item = item.Parent;
            }
            using (wzdObjectConfigurator wzd = new wzdObjectConfigurator { Item = item, FileModel = model })
            {
                wzd.ShowDialog(this);
            }
        }
    }
}
