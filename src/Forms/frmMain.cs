using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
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
        internal readonly TRIKAFileModel model = new TRIKAFileModel();

        /// <summary>
        /// Folder of the program's own files in the user's application data
        /// </summary>
        public static string AppDataDir => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TRI-KA 2");

        public frmMain(string dataDir)
        {
            InitializeComponent();
            GUIHelpers.DetachRemovedBindings(this);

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

        private void mnuExport_Click(object sender, EventArgs e)
        {
            using (wzdExport wzd = new wzdExport { FileModel = model })
            {
                wzd.ShowDialog(this);
            }
        }

        /// <summary>
        /// The import applies its items to the model; the tree follows the model's events.
        /// </summary>
        private void mnuImport_Click(object sender, EventArgs e)
        {
            using (wzdImport wzd = new wzdImport { FileModel = model })
            {
                wzd.ShowDialog(this);
            }
        }

        /// <summary>
        /// Yes from the version info is its program update: downloaded into the download folder,
        /// started, and the program closes.
        /// </summary>
        internal void mnuVersionInfo_Click(object sender, EventArgs e)
        {
            if (new dlgVersionInfo().ShowDialog() != DialogResult.Yes)
                return;
            if (MessageBox.Show(Strings.MsgConfInstallSW, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Mono keeps the wait cursor of the open windows after Application.UseWaitCursor = false
                Application.UseWaitCursor = false;
                Cursor = Cursors.Default;
                return;
            }
            UpdateItem sw = Updater.Instance.Items[(int)SWType.TRIKA2SW];
            string fileName = Path.Combine(sw.Destination, Path.GetFileName(new Uri(sw.URL).LocalPath));
            ProgressDialog pd = new ProgressDialog(this.Handle);
            pd.Title = Strings.dlgProgressTitle;
            pd.CancelMessage = Strings.MsgCancel;
            pd.Maximum = 100;
            pd.Value = 0;
            pd.Line1 = Strings.MsgInfoUpdateCaption;
            pd.ShowDialog(ProgressDialog.PROGDLG.Modal, ProgressDialog.PROGDLG.AutoTime, ProgressDialog.PROGDLG.NoMinimize);

            WebClient web = new WebClient();
            web.Credentials = new NetworkCredential("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
            web.DownloadProgressChanged += (s, ev) =>
            {
                if (pd.HasUserCancelled)
                    web.CancelAsync();
                else
                    pd.Value = (uint)ev.ProgressPercentage;
            };
            web.DownloadFileCompleted += (s, ev) =>
            {
                pd.CloseDialog();
                Application.UseWaitCursor = false;
                Cursor = Cursors.Default;
                if (ev.Cancelled)
                    return;
                if (ev.Error != null)
                {
                    MessageBox.Show(Strings.MsgErrorDownload + ev.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    Process.Start(fileName);
                }
                catch (Exception)
                {
                    MessageBox.Show(Strings.MsgErrorInstaller, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Close();
            };
            Directory.CreateDirectory(sw.Destination);
            web.DownloadFileAsync(new Uri(sw.URL), fileName);
        }

        private BaseItem SelectedItem => tvData.SelectedNode?.Tag as BaseItem;

        /// <summary>
        /// Item whose panel is shown; its edits are saved when another item is selected or the
        /// window closes.
        /// </summary>
        private BaseItem shownItem;

        /// <summary>
        /// Selecting the shown item again asks nothing; when its changes are not saved or
        /// discarded, the selection goes back to it.
        /// </summary>
        private void tvData_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectedItem == shownItem)
                return;
            if (!SaveShownItem())
            {
                SelectItem(shownItem);
                return;
            }
            shownItem = SelectedItem;
            ctrChart1.Item = shownItem;
            ctrRootItem1.Visible = shownItem is RootItem;
            ctrInstallationItem1.Visible = shownItem is InstallationItem;
            ctrStringItem1.Visible = shownItem is StringItem;
            ctrMeasurmentItem1.Visible = shownItem is MeasurementItem;
            if (shownItem is RootItem)
                ctrRootItem1.Item = (RootItem)shownItem;
            if (shownItem is InstallationItem)
                ctrInstallationItem1.Item = (InstallationItem)shownItem;
            if (shownItem is StringItem)
                ctrStringItem1.Item = (StringItem)shownItem;
            if (shownItem is MeasurementItem)
                ctrMeasurmentItem1.Item = (MeasurementItem)shownItem;
        }

        /// <summary>
        /// False when the user cancels the question about a module's changes or they fail
        /// validation; the item is then left as it is.
        /// </summary>
        internal bool SaveShownItem()
        {
            if (shownItem is StringItem && !ctrStringItem1.AskSaveChanges())
                return false;
            if (shownItem != null && shownItem.Parent != null && shownItem.EditState != BaseItem.ItemEditState.notSet)
                shownItem.SaveToFile();
            return true;
        }

        /// <summary>
        /// Mono validates every control when the window closes, those of hidden panels too (the
        /// module name of a string panel not in edit mode fails then); the panels' edits are
        /// written to their items as they are typed, so there is nothing to validate.
        /// </summary>
        public override bool ValidateChildren()
        {
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!SaveShownItem())
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        internal void SelectItem(BaseItem item)
        {
            tvData.SelectedNode = tvData.FindNode(model.GetPath(item));
        }

        /// <summary>
        /// A new child of the selected item, saved at once and selected for renaming
        /// </summary>
        internal void mnuNew_Click(object sender, EventArgs e)
        {
            BaseItem item = SelectedItem == null ? null : TRIKAFileModel.AddNewChildItem(SelectedItem);
            if (item != null)
            {
                item.SaveToFile();
                SelectItem(item);
                nodeText.BeginEdit();
            }
        }

        private void mnuRename_Click(object sender, EventArgs e)
        {
            nodeText.BeginEdit();
        }

        /// <summary>
        /// The root (level 1) keeps the name of the data location.
        /// </summary>
        private void nodeText_IsEditEnabledValueNeeded(object sender, NodeControlValueEventArgs e)
        {
            if (e.Node.Level <= 1)
                e.Value = false;
        }

        private void nodeText_LabelChanged(object sender, LabelEventArgs e)
        {
            SelectedItem?.SaveToFile();
        }

        internal void mnuDelete_Click(object sender, EventArgs e)
        {
            BaseItem item = SelectedItem;
            if (item == null || item is RootItem || MessageBox.Show(string.Format(Strings.MsgConfDeleteItem, 1), Strings.MsgConfDeleteItemCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            BaseItem parent = item.Parent;
            shownItem = null;
            TRIKAFileModel.RemoveItem(item);
            parent.SaveToFile();
            SelectItem(parent);
        }

        private void tvData_ItemDrag(object sender, ItemDragEventArgs e)
        {
            tvData.DoDragDropSelectedNodes(DragDropEffects.Move);
        }

        /// <summary>
        /// The item dragged onto a node that takes it as a child, or null
        /// </summary>
        private BaseItem DropTarget(DragEventArgs e, out BaseItem item)
        {
            TreeNodeAdv[] nodes = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
            item = nodes != null && nodes.Length == 1 ? nodes[0].Tag as BaseItem : null;
            BaseItem target = tvData.DropPosition.Node?.Tag as BaseItem;
            if (item == null || target == null || tvData.DropPosition.Position != NodePosition.Inside || target == item.Parent)
                return null;
            return target.CreateChild()?.GetType() == item.GetType() ? target : null;
        }

        private void tvData_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DropTarget(e, out BaseItem item) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void tvData_DragDrop(object sender, DragEventArgs e)
        {
            BaseItem target = DropTarget(e, out BaseItem item);
            if (target != null && SaveShownItem())
            {
                shownItem = null;
                TRIKAFileModel.MoveItem(item, target);
                SelectItem(item);
            }
        }

        private void tvData_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (e.Node.Tag is MeasurementItem)
                new dlgMeasurementItem { Item = (MeasurementItem)e.Node.Tag }.ShowDialog();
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
        /// The configurator adds below the selected item (a string or measurement: below its
        /// installation) and saves what it adds; the tree follows the model's events.
        /// </summary>
        private void mnuObjectConfigurator_Click(object sender, EventArgs e)
        {
            BaseItem item = SelectedItem ?? model.Root.Nodes[0];
            while (item is StringItem || item is MeasurementItem)
            {
                item = item.Parent;
            }
            using (wzdObjectConfigurator wzd = new wzdObjectConfigurator { Item = item, FileModel = model })
            {
                wzd.ShowDialog(this);
            }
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
