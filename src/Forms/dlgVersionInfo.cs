/*
 * Shows the installed and offered versions of three entries held by the Updater singleton
 * (software, firmware and module database) and starts their updates. The software update only
 * closes the dialog with DialogResult.Yes and leaves the rest to the caller. The firmware and
 * database updates download a ZIP asynchronously with WebClient into a temp file and install it in
 * the DownloadFileCompleted handler. The fields pd, web and tempFN carry one download from its
 * click handler to its progress and completion callbacks, so each click replaces them. The
 * progress dialog is opened before the download starts so the callbacks always find it.
 */
using System;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Resources;

using Ionic.Zip;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class dlgVersionInfo : Form
    {
        /// <summary>
        /// Each update click creates a new pd, web and tempFN, and the callbacks of that download
        /// read them back.
        /// </summary>
        private ProgressDialog pd;
        private WebClient web;
        private string tempFN;

        public dlgVersionInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the three rows the same way. The item's New flag shows or hides the new-version
        /// labels, the info link and the update button together. The info URL is stored in the
        /// link's Tag for the shared link handler.
        /// </summary>
        void dlgVersionInfo_Load(object sender, EventArgs e)
        {
            lblOldVersionSW.Text = Components.Updater.Instance.Items[(int)SWType.TRIKA2SW].OldVersion;
            lblNewVersionSW.Text = Components.Updater.Instance.Items[(int)SWType.TRIKA2SW].NewVersion;
            lblInfoSW.Tag = Components.Updater.Instance.Items[(int)SWType.TRIKA2SW].InfoURL;
            lblNewVersionSW.Visible = lblNewVersionSWC.Visible = lblInfoSW.Visible = btnUpdateSW.Visible = Components.Updater.Instance.Items[(int)SWType.TRIKA2SW].New;

            lblOldVersionFW.Text = Components.Updater.Instance.Items[(int)SWType.TRIKA2FW].OldVersion;
            lblNewVersionFW.Text = Components.Updater.Instance.Items[(int)SWType.TRIKA2FW].NewVersion;
            lblInfoFW.Tag = Components.Updater.Instance.Items[(int)SWType.TRIKA2FW].InfoURL;
            lblNewVersionFW.Visible = lblNewVersionFWC.Visible = lblInfoFW.Visible = btnUpdateFW.Visible = Components.Updater.Instance.Items[(int)SWType.TRIKA2FW].New;

            lblOldVersionDB.Text = Components.Updater.Instance.Items[(int)SWType.MODDB].OldVersion;
            lblNewVersionDB.Text = Components.Updater.Instance.Items[(int)SWType.MODDB].NewVersion;
            lblInfoDB.Tag = Components.Updater.Instance.Items[(int)SWType.MODDB].InfoURL;
            lblNewVersionDB.Visible = lblNewVersionDBC.Visible = lblInfoDB.Visible = btnUpdateDB.Visible = Components.Updater.Instance.Items[(int)SWType.MODDB].New;
        }

        /// <summary>
        /// Wired to all three info links. The URL comes from the Tag of whichever LinkLabel raised
        /// the event, as set in Load.
        /// </summary>
        void lblInfoSW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dlgVersionInfoDetail dlg = new dlgVersionInfoDetail();
            dlg.Url = (string)(sender as LinkLabel).Tag;
            dlg.ShowDialog();
        }

        /// <summary>
        /// The wait cursor is set for the whole application and left on. The Yes result tells the
        /// code that opened this dialog to carry out the update.
        /// </summary>
        void btnUpdateSW_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        void btnUpdateFW_Click(object sender, EventArgs e)
        {
            pd = new ProgressDialog(this.Handle);
            pd.Title = Strings.dlgProgressTitle;
            pd.CancelMessage = Strings.MsgCancel;
            pd.Maximum = 100;
            pd.Value = 0;
            pd.Line1 = Strings.UpdateFWText;
            pd.ShowDialog(ProgressDialog.PROGDLG.Modal, ProgressDialog.PROGDLG.AutoTime, ProgressDialog.PROGDLG.NoMinimize);

            this.UseWaitCursor = true;
            web = new WebClient();
            web.Credentials = new System.Net.NetworkCredential("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
            web.DownloadProgressChanged += web_DownloadFWProgressChanged;
            web.DownloadFileCompleted += web_DownloadFWFileCompleted;
            try
            {
                Uri uri = new Uri(Updater.Instance.Items[(int)SWType.TRIKA2FW].URL);
                // A fixed name in the temp folder, so each firmware download overwrites the
                // previous file.
                tempFN = Path.Combine(Path.GetTempPath(), "TRIKAFW.ZIP");
                // Returns at once. Success, failure and cancellation all arrive later in
                // web_DownloadFWFileCompleted.
                web.DownloadFileAsync(uri, tempFN);
            }
            catch (WebException ex)
            {
                MessageBox.Show(Strings.MsgErrorDownload + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        void web_DownloadFWProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // CancelAsync ends the download, and the completed handler then sees Cancelled set and
            // closes the dialog.
            if (pd.HasUserCancelled)
            {
                web.CancelAsync();
                return;
            }
            // One is subtracted so the download alone never reaches 100, which is set only after
            // extraction; for example 100 shows as 99, 37 as 36, and 0 stays 0. Bytes are divided
            // by 1000, so 2,500,000 received shows as 2500.
            pd.Value = e.ProgressPercentage > 0 ? (uint)e.ProgressPercentage - 1 : 0;
            pd.Line2 = String.Format(Strings.UpdateFWStatus1, e.BytesReceived / 1000, e.TotalBytesToReceive / 1000);
        }

        void web_DownloadFWFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                pd.CloseDialog();
                this.UseWaitCursor = false;
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                pd.CloseDialog();
                this.UseWaitCursor = false;
                return;
            }
            string zipPassword = "ZIP_PASSWORD_PLACEHOLDER";
            try
            {
                // löschen der alten SFW-Datein, erst wenn sich das Archiv mit dem Passwort lesen lässt
                pd.Value = 99;
                pd.Line2 = String.Format(Strings.UpdateFWStatus2, Updater.Instance.Items[(int)SWType.TRIKA2FW].NewVersion);
                // The password is checked before the old *.SFW files are deleted, so an unreadable
                // archive leaves the installed firmware in place. The exception thrown here is
                // shown by the catch below.
                if (!ZipFile.CheckZipPassword(tempFN, zipPassword))
                    throw new BadPasswordException(Strings.MsgErrorFileRead);
                foreach (String file in Directory.GetFiles(Updater.Instance.Items[(int)SWType.TRIKA2FW].Destination, "*.SFW"))
                    File.Delete(file);
                // entpacken der neuen SFW-Dateien
                using (ZipFile zip = ZipFile.Read(tempFN))
                {
                    zip.Password = zipPassword;
                    zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                    string destination = Updater.Instance.Items[(int)SWType.TRIKA2FW].Destination;
                    foreach (ZipEntry entry in zip)
                    {
                        // Entries whose path would resolve outside the destination folder are
                        // skipped rather than extracted.
                        if (!IsInsideFolder(destination, entry.FileName))
                            continue;
                        entry.ExtractWithPassword(destination, ExtractExistingFileAction.OverwriteSilently, zipPassword);
                    }
                }
                // löschen der temp-Datei
                File.Delete(tempFN);
                // Version hochsetzen
                pd.Value = 100;
                // The chained assignment copies NewVersion into both OldVersion and the label. New
                // is then read again, so the row's update controls follow whatever it reports
                // after the change.
                lblOldVersionFW.Text = Updater.Instance.Items[(int)SWType.TRIKA2FW].OldVersion = Updater.Instance.Items[(int)SWType.TRIKA2FW].NewVersion;
                lblNewVersionFW.Visible = lblNewVersionFWC.Visible = lblInfoFW.Visible = btnUpdateFW.Visible = Updater.Instance.Items[(int)SWType.TRIKA2FW].New;
                MessageBox.Show(Strings.MsgInfoInstallFW, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A damaged archive or a failed extraction is shown; the wait cursor goes off below.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the progress dialog on both success and error, before the wait cursor is
                // cleared.
                pd.CloseDialog();
            }
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Resolves both paths with GetFullPath so ".." segments are applied before comparing. The
        /// trailing separator stops a sibling such as "fw2" from matching the folder "fw". For
        /// example, with folder "C:\fw" the entry "../x.SFW" resolves to "C:\x.SFW", which does not
        /// start with "C:\fw\", so it returns false. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string entryName)
        {
            string baseDir = Path.GetFullPath(folder);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(baseDir, entryName));
            return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        void btnUpdateDB_Click(object sender, EventArgs e)
        {
            pd = new ProgressDialog(this.Handle);
            pd.Title = Strings.dlgProgressTitle;
            pd.CancelMessage = Strings.MsgCancel;
            pd.Maximum = 100;
            pd.Value = 0;
            pd.Line1 = Strings.UpdateDBText;
            pd.ShowDialog(ProgressDialog.PROGDLG.Modal, ProgressDialog.PROGDLG.AutoTime, ProgressDialog.PROGDLG.NoMinimize);

            this.UseWaitCursor = true;
            web = new WebClient();
            web.Credentials = new System.Net.NetworkCredential("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
            web.DownloadProgressChanged += web_DownloadDBProgressChanged;
            web.DownloadFileCompleted += web_DownloadDBFileCompleted;
            try
            {
                Uri uri = new Uri(Updater.Instance.Items[(int)SWType.MODDB].URL);
                tempFN = Path.Combine(Path.GetTempPath(), "ModDB.ZIP");
                web.DownloadFileAsync(uri, tempFN);
            }
            catch (WebException ex)
            {
                MessageBox.Show(Strings.MsgErrorDownload + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        void web_DownloadDBProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (pd.HasUserCancelled)
            {
                web.CancelAsync();
                return;
            }
            // Unlike firmware, the download may show 100 here, because conversion restarts the bar
            // at 0.
            pd.Value = (uint)e.ProgressPercentage;
            pd.Line2 = String.Format(Strings.UpdateDBStatus1, e.BytesReceived / 1000, e.TotalBytesToReceive / 1000);
        }

        /// <summary>
        /// Passed to ConvertModuleDB_TMD as its progress callback. A cancel sets
        /// SolarModules.AbortConversion instead of stopping a download. DoEvents keeps the dialog
        /// repainting and able to register a cancel while the conversion runs on this thread.
        /// maxsteps must be positive, since zero makes the integer division throw.
        /// </summary>
        void ConvertDBProgressChanged(string progressInfo, int currentstep, int maxsteps)
        {
            if (pd.HasUserCancelled)
            {
                SolarModules.AbortConversion = true;
                return;
            }
            // Multiplies before dividing so integer arithmetic keeps the fraction; step 3 of 12
            // gives 300 / 12 = 25.
            pd.Value = (uint)(100 * currentstep / maxsteps);
            pd.Line2 = progressInfo;
            Application.DoEvents();
        }

        void web_DownloadDBFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                pd.CloseDialog();
                this.UseWaitCursor = false;
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                pd.CloseDialog();
                this.UseWaitCursor = false;
                return;
            }
            // There is no catch here. An exception from conversion or loading still closes pd in
            // finally, then leaves the handler without clearing the wait cursor.
            try
            {
                pd.Value = 0;
                // Runs synchronously and drives the bar from 0 to 100 through
                // ConvertDBProgressChanged. The temp file is deleted only after conversion
                // returns.
                SolarModules.ConvertModuleDB_TMD(tempFN, Updater.Instance.Items[(int)SWType.MODDB].Destination, new UpdateProgress(ConvertDBProgressChanged));
                File.Delete(tempFN);
                // Resets the bar to 50 for the loading phase. The reloaded modules are then pushed
                // to the main window, taken as the first open form.
                pd.Value = 50;
                pd.Line2 = Strings.ActionLoadingData;
                SolarModules.LoadModulesFromFiles();
                (Application.OpenForms[0] as Forms.frmMain).UpdateSolarModulesInMem();
                pd.Value = 100;
                // As with firmware, OldVersion and the label take NewVersion, and the row's
                // controls follow the re-read New flag.
                lblOldVersionDB.Text = Updater.Instance.Items[(int)SWType.MODDB].OldVersion = Updater.Instance.Items[(int)SWType.MODDB].NewVersion;
                lblNewVersionDB.Visible = lblNewVersionDBC.Visible = lblInfoDB.Visible = btnUpdateDB.Visible = Updater.Instance.Items[(int)SWType.MODDB].New;
            }
            finally
            {
                pd.CloseDialog();
            }
            this.UseWaitCursor = false;
        }
    }
}
