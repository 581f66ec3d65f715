/*
 * Runs a seven-page import wizard that brings measurements from a connected device or from one XML
 * or CSV file into a copy of the file model, then writes the accepted changes back to FileModel.
 * Page 0 picks the source. The device path reads headers and then the chosen measurements on
 * background workers; the file path parses the picked file. Either way the results fill
 * TRIKAModel, shown in tvTRIKA, and the user moves items from there into tvFile, which shows
 * WizardModel, and renames or deletes there, each item carrying an EditState of Added, Changed or
 * Removed. The summary page counts those states on a clone, and the last page walks WizardModel on
 * a worker, applying each state to the FileModel original reached through ClonedFrom. The one
 * field bckgWorker is reused by every worker phase, so page changes and Cancel reach whichever
 * worker is current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// Wizard zum Import einer Messung aus der TRI-KA
    /// </summary>
    internal partial class wzdTRIKA : Form
    {
        /// <summary>
        /// Source behind dgrHeaders. The constructor binds it while headers is still null,
        /// GetHeadersCompleted points it at the filled list, and page 1 clears it on every visit
        /// before the next read.
        /// </summary>
        private BindingSource tRIKAHeadersBindingSource = new BindingSource();
        /// <summary>
        /// Headers read from the device on page 1. Each GetHeaders call replaces it with a new list
        /// that the worker fills, so rows from an earlier visit never mix in.
        /// </summary>
        private List<TRIKAHeader> headers;
        /// <summary>
        /// Headers whose Selected flag was set when page 2 opened, in grid order. The download
        /// worker and its progress handler both index into it by position, so it must stay
        /// unchanged while that worker runs.
        /// </summary>
        private List<TRIKAHeader> headersSelected = new List<TRIKAHeader>();
        /// <summary>
        /// Measurements from the device download or from ReadFiles; either path creates a new list
        /// and then builds TRIKAModel from it.
        /// </summary>
        private List<MeasurementItem> measurments;
        /// <summary>
        /// Working copy shown in tvFile. Every edit in the wizard lands here and reaches FileModel
        /// only through the apply page.
        /// </summary>
        private TRIKAFileModel WizardModel;
        /// <summary>
        /// Model the wizard imports into, set by the caller before Load; null makes the wizard
        /// start from an empty model. The apply step also looks up parents in it by index path.
        /// </summary>
        internal TRIKAFileModel FileModel { get; set; }        
        /// <summary>
        /// Imported items shown in tvTRIKA, rebuilt by GetMeasCompleted or ReadFiles. Items leave
        /// it by drag or btnMoveLeft and can come back through btnMoveRight.
        /// </summary>
        private TRIKAFileModel TRIKAModel;
        /// <summary>
        /// Source behind dgrSDFiles, bound to xmlHeaders once a file has been picked.
        /// </summary>
        private BindingSource FilelistBindingSource = new BindingSource();
        /// <summary>
        /// Rows of the file page. btnOpenFile_Click clears it before adding, so it holds at most
        /// one entry; ReadFiles parses each entry whose Selected is set.
        /// </summary>
        private List<xmlTRIKAHeader> xmlHeaders = new List<xmlTRIKAHeader>();
        /// <summary>
        /// WizardModel items marked Removed, each recorded once. Its count feeds the delete
        /// confirmation when leaving the summary page, and DoApply empties it after a walk that
        /// ends without an exception.
        /// </summary>
        private List<BaseItem> deletedItems = new List<BaseItem>();

        /// <summary>
        /// Start of the apply run, used to extrapolate the remaining time.
        /// </summary>
        private DateTime applyStart;
        /// <summary>
        /// Sum of Added, Changed and Removed nodes from the last UpdateSummary; it becomes the
        /// apply progress bar's maximum.
        /// </summary>
        private int applyToChange;
        /// <summary>
        /// Nodes handled so far by ApplyChanges. It is reported as the progress value, so it runs
        /// on the same scale as applyToChange.
        /// </summary>
        private int applyChanged;
        
        /// <summary>
        /// Colours of the two separator lines pnlButtons_Paint draws along the top of the button
        /// panel.
        /// </summary>
        private Color _darkColor = SystemColors.ControlDark;
        private Color _lightColor = SystemColors.ControlLightLight;

        #region TRIKA1 Checkbox Headers
        /// <summary>
        /// Row count of dgrHeaders, set when the header read completes; together with the checked
        /// count it decides the header box state and whether Next is enabled.
        /// </summary>
        private int TotalCheckBoxes;
        /// <summary>
        /// Number of ticked rows, kept between 0 and TotalCheckBoxes by RowCheckBoxClick and reset
        /// to all or none by HeaderCheckBoxClick.
        /// </summary>
        private int TotalCheckedCheckBoxes;
        /// <summary>
        /// Check box laid over the header cell of column 0 to tick or clear every row at once.
        /// </summary>
        private CheckBox HeaderCheckBox;
        /// <summary>
        /// While true, row cell edits leave the counters alone; HeaderCheckBoxClick raises it while
        /// writing every row and lowers it when done, so its own writes are not counted again.
        /// </summary>
        private Boolean IsHeaderCheckBoxClicked = true;
        #endregion

        #region SDFiles Checkbox Headers
        /// <summary>
        /// Same counters as above for dgrSDFiles, which holds at most one row, so both stay at 0 or
        /// 1.
        /// </summary>
        private int TotalCheckBoxes2;
        private int TotalCheckedCheckBoxes2;
        /// <summary>
        /// Header check box of the file grid, placed and moved the same way as HeaderCheckBox.
        /// </summary>
        private CheckBox HeaderCheckBox2;
        /// <summary>
        /// Guard of the file grid, used like IsHeaderCheckBoxClicked.
        /// </summary>
        private Boolean IsHeaderCheckBoxClicked2 = true;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialisiert eine neue Instanz
        /// </summary>
        public wzdTRIKA()
        {
            InitializeComponent();
            // Starting images; wizardPages1_Selected swaps the side picture as the pages change.
            this.pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import_1;
            this.rbTRIKA1.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.TRIKA11;
            this.rbTRIKA2.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Move;

            // With this off, only the designer columns appear, each matched to a property by its
            // DataPropertyName, instead of one column per public property of the bound items.
            this.dgrHeaders.AutoGenerateColumns = false;
            this.tRIKAHeadersBindingSource.AllowNew = false;
            // headers is still null here, so the grid stays empty until GetHeadersCompleted
            // assigns the read list.
            this.tRIKAHeadersBindingSource.DataSource = this.headers;
            this.dgrHeaders.DataSource = this.tRIKAHeadersBindingSource;

            this.dgrHeadersStatus.AutoGenerateColumns = false;

            // The import model starts empty and is filled after a download or a file read.
            this.TRIKAModel = new TRIKAFileModel();
            TRIKAModel.BaseDir = null;
            this.tvTRIKA.Model = TRIKAModel;
            
            // Renaming in tvFile is limited by NodeTextIsEditEnabled and recorded as a Changed
            // state by nodeTextBox1_LabelChanged.
            this.nodeTextBox1.IsEditEnabledValueNeeded += new EventHandler<Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs>(NodeTextIsEditEnabled);
            this.nodeTextBox1.LabelChanged += new EventHandler<Aga.Controls.Tree.NodeControls.LabelEventArgs>(nodeTextBox1_LabelChanged);

            // Both header check boxes are created once here and stay inside their grids for the
            // life of the form.
            AddHeaderCheckBox();
            AddSDFileCheckBox();
        }
        #endregion

        /// <summary>
        /// Startet die Ausführung.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente</param>
        private void wzdTRIKA_Load(object sender, EventArgs e)
        {
            // Without a FileModel the wizard works on a fresh model prepared by SetupEmptyModel.
            if (FileModel == null)
            {
                this.WizardModel = new TRIKAFileModel();
                TRIKAFileModel.SetupEmptyModel(this.WizardModel);
            }
            else
            {
                // A clone leaves FileModel untouched while the user edits; ApplyChanges later
                // reaches the originals through each node's ClonedFrom.
                this.WizardModel = this.FileModel.Clone() as TRIKAFileModel;
            }
            this.tvFile.Model = this.WizardModel;
            WizardModel.BaseDir = null;
            // The first node's text becomes the title above tvFile, so the model needs at least
            // one node here.
            this.lblDataTitle.Text = this.WizardModel.Nodes[0].Text;

            // The wizard starts on the source page; Next goes on to the device or the file page.
            this.wizardPages1.SelectedTab = this.tabPage0;
        }

        /// <summary>
        /// Closing hands the folder cleanup to a separate worker, so the form does not wait for the
        /// deletes.
        /// </summary>
        private void wzdTRIKA_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A worker of its own: Mono closes the form before btnCancel_Click runs, which must
            // still find the running worker (or none) in bckgWorker.
            BackgroundWorker cleaner = new BackgroundWorker();
            cleaner.DoWork += new DoWorkEventHandler(CleanTemp);
            cleaner.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the cleanup worker and removes both models' BaseDir folders with their contents.
        /// Both deletes share one try, so an exception on the first, such as the
        /// ArgumentNullException for a null BaseDir, skips the second; every exception is
        /// swallowed.
        /// </summary>
        private void CleanTemp(object sender, DoWorkEventArgs e)
        {
            try
            {
                Directory.Delete(this.WizardModel.BaseDir, true);
                Directory.Delete(this.TRIKAModel.BaseDir, true);
            }
            catch (Exception)
            { }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only asks a running worker to stop; its DoWork loop sees the request at its next
            // CancellationPending check, and the completion handler then runs on the form's
            // thread.
            if (this.bckgWorker != null && this.bckgWorker.IsBusy)
            {
                bckgWorker.CancelAsync();
            }
        }

        #region Wizard
        /// <summary>
        /// Back-Taste gedrückt.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Page indices follow the order in which tabPage0 to tabPage6 were added to
            // wizardPages1. Back is disabled on pages 1 and 6 by wizardPages1_Selected, so those
            // have no case here.
            switch (wizardPages1.SelectedIndex)
            {
                // Back from the download page returns to the header list, which reads the headers
                // again.
                case 2:
                    this.wizardPages1.SelectedTab = this.tabPage1;
                    break;
                case 3:
                    {
                        // Back from the file page returns to the source choice.
                        if (rbTRIKA2.Checked)
                        {
                            this.wizardPages1.SelectedTab = this.tabPage0;
                        }
                        else
                        {
                            this.wizardPages1.SelectedTab = this.tabPage2;
                        }
                        break;
                    }
                // From the assignment page, the file source returns to the file page, while the
                // device source skips the download page and goes back to the header list.
                case 4:
                    {
                        if (rbTRIKA2.Checked)
                        {
                            this.wizardPages1.SelectedTab = this.tabPage3;
                        }
                        else
                        {
                            this.wizardPages1.SelectedTab = this.tabPage1;
                        }
                        break;
                    }
                case 5:
                    {
                        this.wizardPages1.SelectedTab = this.tabPage4;
                        break;
                    }
            }
        }
        /// <summary>
        /// Next-Taste gedrückt.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next only selects a page; the work of that page starts in wizardPages1_Selected,
            // which runs on the change.
            switch (wizardPages1.SelectedIndex)
            {
                // The radio buttons choose the path: rbTRIKA2 goes to the file page, rbTRIKA1,
                // ticked by default, to the device header list.
                case 0:
                    {
                        if (this.rbTRIKA2.Checked)
                        {
                            this.wizardPages1.SelectedTab = this.tabPage3;
                        }
                        else
                        {
                            this.wizardPages1.SelectedTab = this.tabPage1;
                        }
                        break;
                    }
                case 1:
                    {
                        this.wizardPages1.SelectedTab = this.tabPage2;
                        break;
                    }
                // Both the finished download page and the file page lead to the assignment page.
                case 2:
                case 3:
                    {
                        this.wizardPages1.SelectedTab = this.tabPage4;
                        break;
                    }
                case 4:
                    {
                        this.wizardPages1.SelectedTab = this.tabPage5;
                        break;
                    }
                case 5:
                    // With pending deletions the user must confirm; answering No keeps the summary
                    // page. Example: two items marked Removed put 2 into the message text.
                    if (this.deletedItems.Count > 0 && MessageBox.Show(String.Format(Strings.MsgConfDeleteItem, this.deletedItems.Count), Strings.MsgConfDeleteItemCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        this.wizardPages1.SelectedTab = this.tabPage5;
                    }
                    else
                    {
                        this.wizardPages1.SelectedTab = this.tabPage6;
                    }
                    break;                
                case 6:
                {
                    Close();
                    break;
                }
            }
        }
        /// <summary>
        /// Tab gewechselt.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente</param>
        private void wizardPages1_Selected(object sender, TabControlEventArgs e)
        {
            // e.TabPageIndex is the page just shown; each case sets the buttons and side image for
            // that page and starts its work.
            switch (e.TabPageIndex)
            {
                case 0: //Quellenwahl
                    {
                        // Returning to the source page stops a header or download worker that is
                        // still running.
                        if (this.bckgWorker != null && this.bckgWorker.IsBusy)
                        {
                            this.bckgWorker.CancelAsync();
                        }
                        this.btnBack.Enabled = true;
                        this.btnNext.Enabled = true;
                        this.pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import_1;
                        break;
                    }
                case 1: //Kodenauswahl TRI-KA 1
                    {
                        if (this.bckgWorker != null && this.bckgWorker.IsBusy)
                        {
                            this.bckgWorker.CancelAsync();
                        }
                        // Both buttons stay disabled until GetHeadersCompleted enables Next, which
                        // a failed or cancelled read never does.
                        this.btnBack.Enabled = false;
                        this.btnNext.Enabled = false;
                        this.pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import2;
                        this.progressBarHeader.Visible = true;
                        this.dgrHeaders.Visible = false;
                        this.lblHeaderStatus.Text = "";
                        // Old rows go before a fresh read; the grid is bound again because
                        // GetHeadersCompleted swaps the source's data.
                        this.tRIKAHeadersBindingSource.Clear();
                        this.dgrHeaders.DataSource = tRIKAHeadersBindingSource;
                        GetHeaders();
                        break;
                    }
                case 2:
                    {
                        this.btnBack.Enabled = true;
                        this.btnNext.Enabled = false;
                        this.btnNext.Text = Strings.WzrdBtnNext;
                        pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import2;
                        this.progressBarStatus.Value = 0;
                        this.progressBarStatus.Visible = true;
                        this.lblStatus2.Visible = true;
                        this.lblStatusC2.Text = Strings.TimeEstimatedCaption;
                        // headersSelected is rebuilt on each visit, so going back and changing the
                        // ticks changes what gets downloaded.
                        this.headersSelected.Clear();
                        foreach (TRIKAHeader header in this.headers)
                        {
                            if (header.Selected)
                            {
                                header.Status = TRIKASeriesStatus.Queued;
                                header.Icon = Images.DownQueued;
                                this.headersSelected.Add(header);
                            }
                        }
                        BindingSource bsSelected = new BindingSource();
                        bsSelected.AllowNew = false;
                        bsSelected.DataSource = this.headersSelected;
                        this.dgrHeadersStatus.DataSource = bsSelected;
                        // GetMeasurementsAsync reports whole percentages, hence the fixed maximum
                        // of 100.
                        this.progressBarStatus.Maximum = 100;
                        
                        // Daten übertragen....
                        if (this.headersSelected.Count > 0)
                        {
                            // With nothing ticked no worker starts, and Next stays disabled from
                            // the step above.
                            GetMeasurements();
                        }
                        break;
                    }
                case 3:
                    {
                        btnBack.Enabled = true;
                        btnNext.Enabled = false;
                        pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import2;
                        // The file page always starts at the user's documents folder;
                        // btnOpenFile_Click uses this text as the dialog's starting file name.
                        edtLocation.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        break;
                    }
                case 4:
                    {
                        btnBack.Enabled = true;
                        btnNext.Enabled = true;
                        btnNext.Text = Strings.WzrdBtnNext;
                        pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import2;
                        if (this.rbTRIKA2.Checked)
                        {
                            // Only the file source is parsed here; for the device source
                            // GetMeasCompleted has already built TRIKAModel.
                            ReadFiles();
                        }
                        // Daten aufbereiten
                        this.tvFile.Root.Children[0].Expand();
                        // tvFile opens only its first node, tvTRIKA opens fully, so every imported
                        // item is visible for moving.
                        this.tvTRIKA.ExpandAll();
                        break;
                    }
                case 5:
                    {
                        btnBack.Enabled = true;
                        btnNext.Enabled = true;                        
                        btnNext.Text = Strings.WzrdBtnFinish;
                        pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import4;
                        // The summary also sets applyToChange, which page 6 needs, so page 6 is
                        // only reached through this page.
                        UpdateSummary();
                        break;
                    }
                case 6:
                    {
                        btnBack.Enabled = false;
                        btnNext.Enabled = false;
                        pibWizardSide.Image = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Import4;
                        this.lblApplyItem.Text = "";
                        applyStart = DateTime.Now;
                        applyChanged = 0;
                        // applyToChange comes from the last UpdateSummary; progress values here
                        // are node counts, not percentages.
                        this.progressBarApply.Maximum = this.applyToChange;
                        this.UseWaitCursor = true;
                        // Hintergrund-Updater starten...
                        bckgWorker = new BackgroundWorker();
                        bckgWorker.WorkerReportsProgress = true;
                        bckgWorker.WorkerSupportsCancellation = true;
                        bckgWorker.DoWork += new DoWorkEventHandler(DoApply);
                        bckgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ApplyCompleted);
                        bckgWorker.ProgressChanged += new ProgressChangedEventHandler(ApplyProgressChanged);
                        // The worker walks WizardModel from its first top node, and ApplyCompleted
                        // closes the wizard when it ends without an error.
                        bckgWorker.RunWorkerAsync();
                        break;
                    }
            }
        }

        /// <summary>
        /// Grid-View zur Auswahl der Messungen, welche importiert werden sollen.
        /// </summary>
        private void GetHeaders()
        {
            // Codes aus TRI-KA lesen...            
            this.headers = new List<TRIKAHeader>();
            // A new worker replaces whatever bckgWorker held, so Cancel and page changes reach
            // only this one.
            this.bckgWorker = new BackgroundWorker();
            this.bckgWorker.WorkerReportsProgress = true;
            this.bckgWorker.WorkerSupportsCancellation = true;
            this.bckgWorker.DoWork += new DoWorkEventHandler(GetHeadersAsync);
            this.bckgWorker.ProgressChanged += new ProgressChangedEventHandler(GetHeadersProgressChanged);
            this.bckgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetHeadersCompleted);
            // The same list object is both this.headers and the worker's argument, so the
            // completion handler can bind this.headers directly.
            this.bckgWorker.RunWorkerAsync(this.headers);
        }

        private void GetHeadersAsync(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It asks the device for its status, then for each series
            // header by index from 0.
            BackgroundWorker worker = sender as BackgroundWorker;
            List<TRIKAHeader> list = e.Argument as List<TRIKAHeader>;
            // The driver is disposed when this method leaves, whether it succeeds, is cancelled or
            // fails.
            using (FDT2XXTRIKA driver = new FDT2XXTRIKA())
            {
                try
                {
                    TRIKAStatus status = driver.GetStatus();
                    if (status != null)
                    {
                        for (int i = 0; i < status.SeriesCount; i++)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            TRIKAHeader header = driver.GetHeader(i);
                            if (header != null)
                            {
                                header.Icon = Images.DownQueued;
                                list.Add(header);
                                // Whole-number percent of headers read. Example: with 7 series, i
                                // = 2 gives 300 / 7 = 42.
                                int perc = ((i + 1) * 100) / status.SeriesCount;
                                worker.ReportProgress(perc, i);
                            }
                            else
                            {
                                // A missing answer ends the loop through the catch below, like any
                                // other exception from the driver.
                                throw new Exception("No response to header request");
                            }
                        }
                        e.Result = list;
                    }
                    else
                    {
                        throw new Exception("No response to status request");
                    }
                }                
                catch (Exception)
                {
                    // The worker ends as cancelled by itself; its completion closes the wizard on
                    // the form's thread and builds nothing from the partial list.
                    MessageBox.Show(Strings.MsgErrorTRIKA1NoConnection);
                    e.Cancel = true;
                }
            }
        }

        private void GetHeadersProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the form's thread. UserState carries the zero-based index, shown as a
            // one-based count.
            progressBarHeader.Value = e.ProgressPercentage;
            int i = (int)e.UserState;
            this.lblHeaderStatus.Text = String.Format(Strings.MeasurementsAvailable, i + 1);            
            this.dgrHeaders.Refresh();
        }

        private void GetHeadersCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(Strings.MsgErrorImport + e.Error.Message);
            }
            else if (e.Cancelled)
            {
                // Back or Abbrechen asked for the cancel; a failed read cancelled by itself.
                if (!(sender as BackgroundWorker).CancellationPending)
                {
                    this.Close();
                }
            }
            else
            {
                // init header list;
                this.tRIKAHeadersBindingSource.DataSource = this.headers;
                this.dgrHeaders.Visible = true;
                this.progressBarHeader.Visible = false;
                this.lblHeaderStatus.Text = Strings.WzrdSelectMeasToImport;
                this.btnNext.Enabled = true;

                // The counters record every row as ticked and the header box is ticked to match.
                // Setting Checked raises no MouseClick, so no row values are written here.
                this.TotalCheckedCheckBoxes = this.TotalCheckBoxes = this.headers.Count;
                this.IsHeaderCheckBoxClicked = true;
                HeaderCheckBox.Checked = true;
            }
        }
        /// <summary>
        /// Auslesen der Messungen.
        /// </summary>
        private void GetMeasurements()
        {
            if (headersSelected.Count > 0)
            {
                // The first row shows as downloading before the worker starts; later rows are
                // advanced by GetMeasProgressChanged.
                this.headersSelected[0].Status = TRIKASeriesStatus.Downloading;
                this.measurments = new List<MeasurementItem>();
                this.bckgWorker = new BackgroundWorker();
                this.bckgWorker.WorkerReportsProgress = true;
                this.bckgWorker.WorkerSupportsCancellation = true;
                this.bckgWorker.DoWork += new DoWorkEventHandler(GetMeasurementsAsync);
                this.bckgWorker.ProgressChanged += new ProgressChangedEventHandler(GetMeasProgressChanged);
                this.bckgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetMeasCompleted);
                this.bckgWorker.RunWorkerAsync(this.measurments);
            }
        }

        /// <summary>
        /// Runs on the worker thread, with one request per selected header in list order.
        /// </summary>
        private void GetMeasurementsAsync(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            List<MeasurementItem> list = e.Argument as List<MeasurementItem>;
            using (FDT2XXTRIKA driver = new FDT2XXTRIKA())
            {
                try
                {
                    for (int i = 0; i < headersSelected.Count; i++)
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Asks for one less than the header's Nbr. Example: Nbr 5 asks for index
                        // 4.
                        MeasurementItem item = driver.GetMeasurment(this.headersSelected[i].Nbr - 1);
                        if (item != null)
                        {
                            list.Add(item);
                            // Percent of selected headers done. Example: 3 of 8 gives 300 / 8 =
                            // 37.
                            int perc = ((i + 1) * 100) / this.headersSelected.Count;
                            worker.ReportProgress(perc, i);
                        }
                        else
                        {
                            throw new Exception("No response to MeasurementItem request");
                        }
                    }
                    e.Result = list;
                }                
                catch (Exception)
                {
                    // The worker ends as cancelled by itself; its completion closes the wizard on
                    // the form's thread and builds nothing from the partial list.
                    MessageBox.Show(Strings.MsgErrorTRIKA1NoConnection);
                    e.Cancel = true;
                }
            }
        }

        private void GetMeasProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Marks row i downloaded and the next row downloading, and moves the grid's current
            // cell to that row so it stays in view.
            progressBarStatus.Value = e.ProgressPercentage;
            int i = (int)e.UserState;
            // Rough remaining time at 0.62 s per header not yet done, counting row i. Example: 10
            // selected, i = 3 gives 0.62 × 7 = 4.34, rounded to 4.
            int sec = Convert.ToInt32(0.62 * (this.headersSelected.Count - i));
            this.lblStatus2.Text = String.Format(Strings.TimeEstimated, sec, i + 1, this.headersSelected.Count);
            this.headersSelected[i].Icon = Images.DownDone;
            this.headersSelected[i].Status = TRIKASeriesStatus.Downloaded;
            // The last row has no successor to mark.
            if (i < this.headersSelected.Count - 1)
            {
                this.headersSelected[i + 1].Icon = Images.DownWorking;
                this.headersSelected[i + 1].Status = TRIKASeriesStatus.Downloading;
                this.dgrHeadersStatus.CurrentCell = this.dgrHeadersStatus[0, i + 1];
            }
            this.dgrHeadersStatus.Refresh();
        }

        private void GetMeasCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(Strings.MsgErrorImport + e.Error.Message);
            }
            else if (e.Cancelled)
            {
                // Back or Abbrechen asked for the cancel; a failed read cancelled by itself.
                if (!(sender as BackgroundWorker).CancellationPending)
                {
                    this.Close();
                }
            }
            else
            {
                // Model aufbauen
                this.TRIKAModel.Nodes.Clear();
                // Builds a fresh import tree: one root, one customer named 1, and under it the
                // object, installation and string of each measurement.
                RootItem trika = new RootItem("TRI-KA1", TRIKAModel);
                trika.RootImage = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.TriKa1;
                TRIKAModel.Root.Nodes.Add(trika);
                CustomerItem customer = new CustomerItem("1", true, trika);
                trika.Nodes.Add(customer);
                // notSet marks items that are not yet part of the wizard model; moving them into
                // tvFile turns them Added.
                customer.EditState = BaseItem.ItemEditState.notSet;
                foreach (MeasurementItem item in measurments)
                {
                    // Each level continues from the item GetOrAddChildItem returns rather than the
                    // one just created. The object, installation and string texts must parse as
                    // integers for Nbr.
                    ObjectItem o = new ObjectItem();
                    o.Text = item.ObjectText;
                    o.Nbr = int.Parse(item.ObjectText);
                    ObjectItem obj = customer.GetOrAddChildItem(o) as ObjectItem;
                    obj.EditState = BaseItem.ItemEditState.notSet;
                    InstallationItem ins = new InstallationItem();
                    ins.Text = item.InstallationText;
                    ins.Nbr = int.Parse(item.InstallationText);
                    InstallationItem inst = obj.GetOrAddChildItem(ins) as InstallationItem;
                    inst.EditState = BaseItem.ItemEditState.notSet;
                    StringItem s = new StringItem();
                    s.Text = item.StringText;
                    s.Nbr = int.Parse(item.StringText);
                    StringItem str = inst.GetOrAddChildItem(s) as StringItem;
                    str.EditState = BaseItem.ItemEditState.notSet;
                    str.GetOrAddChildItem(item);
                    item.EditState = BaseItem.ItemEditState.notSet;
                }
                this.progressBarStatus.Visible = false;
                this.lblStatus2.Visible = false;
                this.lblStatusC2.Text = Strings.WzrdAssignMeas;
                // Next opens only after a complete download.
                this.btnNext.Enabled = true;
            }
        }
        #endregion
        #region Read Files

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // One file at a time: the list is cleared before each accepted pick.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Strings.FilterCSVXML;
            dlg.FileName = this.edtLocation.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Daten aufbereiten
                this.xmlHeaders.Clear();
                this.edtLocation.Text = dlg.FileName;
                // The extension, compared without regard to case, picks the reader; any other
                // extension leaves the list empty and Next as it was.
                if (Path.GetExtension(dlg.FileName).Equals(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    //XML-Datei lesen
                    MeasurementItem item = TRIKAXMLReader.GetXMLMeasurement(dlg.FileName);
                    if (item != null)
                    {
                        xmlTRIKAHeader header = new xmlTRIKAHeader();
                        header.Filename = dlg.FileName;
                        header.Selected = true;
                        header.Text = item.Text;
                        header.Icon = Images.Messung_16x16;
                        header.CustomerText = item.CustomerText;
                        header.ObjectText = item.ObjectText;
                        header.InstallationText = item.InstallationText;
                        header.StringText = item.StringText;
                        this.xmlHeaders.Add(header);
                        this.FilelistBindingSource.AllowNew = false;
                        this.dgrSDFiles.AutoGenerateColumns = false;
                        this.xmlHeaders.Sort();
                        this.FilelistBindingSource.DataSource = this.xmlHeaders;
                        this.dgrSDFiles.DataSource = this.FilelistBindingSource;
                        // ResetBindings(true) makes the grid read the list again, since a List<T>
                        // raises no change events of its own.
                        FilelistBindingSource.ResetBindings(true);                        
                        this.btnNext.Enabled = true;

                        // One row, ticked: both counters are set to 1 and the header box is
                        // checked to match.
                        this.TotalCheckedCheckBoxes2 = this.TotalCheckBoxes2 = 1;
                        this.IsHeaderCheckBoxClicked2 = true;
                        HeaderCheckBox2.Checked = true;
                    }
                    else
                    {
                        // The reader has shown why the file is not compatible; with no file in
                        // the list there is nothing to go on with.
                        this.btnNext.Enabled = false;
                    }
                }
                else if (Path.GetExtension(dlg.FileName).Equals(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    //CSV-Datei lesen
                    using (StreamReader reader = new StreamReader(dlg.FileName))
                    {
                        // Only the first five lines are read here, for the grid; ReadFiles parses
                        // the whole file later.
                        xmlTRIKAHeader header = new xmlTRIKAHeader();
                        header.Filename = dlg.FileName;
                        header.Selected = true;
                        header.Icon = Images.Messung_16x16;
                        // Each of these lines gives its second comma field with quotes trimmed.
                        // Example: "Name","Test" yields Test.
                        header.Text = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                        header.CustomerText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                        header.ObjectText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                        header.InstallationText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                        header.StringText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                        this.xmlHeaders.Add(header);
                        this.FilelistBindingSource.AllowNew = false;
                        this.dgrSDFiles.AutoGenerateColumns = false;
                        this.xmlHeaders.Sort();
                        this.FilelistBindingSource.DataSource = this.xmlHeaders;
                        this.dgrSDFiles.DataSource = this.FilelistBindingSource;
                        FilelistBindingSource.ResetBindings(true);
                        this.btnNext.Enabled = true;

                        this.TotalCheckedCheckBoxes2 = this.TotalCheckBoxes2 = 1;
                        this.IsHeaderCheckBoxClicked2 = true;
                        HeaderCheckBox2.Checked = true;
                    }
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Parses each selected file into a MeasurementItem, then builds TRIKAModel with a root
        /// named ANALYZER and customer, object, installation and string levels taken from each
        /// item's texts.
        /// </summary>
        private void ReadFiles()
        {
            //Dateien lesen
            this.measurments = new List<MeasurementItem>();
            foreach (xmlTRIKAHeader header in this.xmlHeaders)
            {
                if (header.Selected)
                {
                    if (Path.GetExtension(header.Filename).Equals(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        //XML-Datei lesen
                        MeasurementItem item = TRIKAXMLReader.GetXMLMeasurement(header.Filename);
                        // An XML file the reader cannot use yields null and is left out.
                        if (item != null)
                        {
                            this.measurments.Add(item);
                        }
                    }
                    else if (Path.GetExtension(header.Filename).Equals(".csv", StringComparison.OrdinalIgnoreCase))
                    {
                        //CSV-Datei lesen
                        using (StreamReader reader = new StreamReader(header.Filename))
                        {
                            // Value lines are split on quote-comma-quote, so a comma inside a
                            // value does not split it. Example: "Isc","8.12" splits into "Isc and
                            // 8.12", which trims to 8.12.
                            string[] sep = new string[] { "\",\"" };
                            MeasurementItem item = new MeasurementItem();
                            // A CSV measurement takes its conditions from the device values read
                            // below.
                            item.TemperatureFlag = MeasurementConditionFlag.Device;
                            item.IrradiationPFlag = MeasurementConditionFlag.Device;
                            item.IrradiationMFlag = MeasurementConditionFlag.Device;
                            item.InclinationFlag = MeasurementConditionFlag.Device;
                            item.Text = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                            item.CustomerText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                            item.ObjectText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                            item.InstallationText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                            item.StringText = reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' });
                            // Line six is skipped; line seven holds the capture time, used for
                            // both start and end.
                            reader.ReadLine();
                            try
                            {
                                item.CapturedStart = item.CapturedEnd = DateTime.Parse(reader.ReadLine().Split(new char[] { ',' })[1].Trim(new char[] { '"' }));
                            }
                            catch (Exception)
                            {
                                // An unreadable time gives DateTime.MinValue instead of ending the
                                // import.
                                item.CapturedStart = item.CapturedEnd = DateTime.MinValue;
                            }
                            // Lines eight to eleven hold temperature, the two irradiation values
                            // and inclination; double.Parse reads them with the current culture's
                            // number format.
                            item.TemperatureDevice = double.Parse(reader.ReadLine().Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                            item.IrradiationPDevice = double.Parse(reader.ReadLine().Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                            item.IrradiationMDevice = double.Parse(reader.ReadLine().Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                            item.InclinationDevice = double.Parse(reader.ReadLine().Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                            // One line is skipped, then Isc and Uoc follow, then two more skipped
                            // lines precede the data.
                            reader.ReadLine();
                            item.Isc = double.Parse(reader.ReadLine().Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                            item.Uoc = double.Parse(reader.ReadLine().Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                            reader.ReadLine();
                            reader.ReadLine();
                            string line;
                            // Each remaining line is one point, voltage in the first field and
                            // current in the second, until the end of the file.
                            while ((line = reader.ReadLine()) != null)
                            {
                                RawData newRaw = new RawData();
                                newRaw.Voltage = double.Parse(line.Split(sep, StringSplitOptions.None)[0].Trim(new char[] { '"' }));
                                newRaw.Current = double.Parse(line.Split(sep, StringSplitOptions.None)[1].Trim(new char[] { '"' }));
                                item.RawData.Add(newRaw);
                            }
                            measurments.Add(item);
                        }
                    }
                }
            }
            // Model aufbauen
            this.TRIKAModel.Nodes.Clear();
            RootItem trika = new RootItem();
            trika.Text = "ANALYZER";
            trika.Parent = this.TRIKAModel.Root;
            trika.RootImage = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.TriKa1;
            TRIKAModel.Root.Nodes.Add(trika);
            // i numbers the measurements across all files in read order, from 0.
            int i = 0;
            foreach (MeasurementItem item in measurments)
            {
                CustomerItem c = new CustomerItem(item.CustomerText, true, trika);
                // Unlike the device path, the customer level comes from each file's own text, so
                // several customers can appear.
                CustomerItem customer = trika.GetOrAddChildItem(c) as CustomerItem;
                customer.EditState = BaseItem.ItemEditState.notSet;
                ObjectItem o = new ObjectItem(item.ObjectText, true, customer);
                ObjectItem obj = customer.GetOrAddChildItem(o) as ObjectItem;
                obj.EditState = BaseItem.ItemEditState.notSet;
                InstallationItem ins = new InstallationItem(item.InstallationText, true, obj);
                InstallationItem inst = obj.GetOrAddChildItem(ins) as InstallationItem;
                inst.EditState = BaseItem.ItemEditState.notSet;
                StringItem s = new StringItem(item.StringText, true, inst);
                StringItem str = inst.GetOrAddChildItem(s) as StringItem;
                str.EditState = BaseItem.ItemEditState.notSet;
                // _id comes from the string's NextID counter, which then moves on, so ids differ
                // among that string's children.
                item._id = str.NextID++;
                item.Nbr = i++;
                str.GetOrAddChildItem(item);
                item.EditState = BaseItem.ItemEditState.notSet;
            }


        }
        #endregion
        #region FileImport
        private void FileNodeAdd_Click(object sender, EventArgs e)
        {
            // Add is enabled only with a selected node above the string level, so SelectedNode is
            // set when the button or menu item can be clicked.
            BaseItem location = this.tvFile.SelectedNode.Tag as BaseItem;
            BaseItem item = TRIKAFileModel.AddNewChildItem(location);
            // The new item is looked up in the tree by its path; if FindNode returns null nothing
            // more happens.
            TreePath path = this.WizardModel.GetPath(item);
            TreeNodeAdv newNode = this.tvFile.FindNode(path);
            if (newNode != null)
            {
                newNode.IsExpanded = true;
                this.tvFile.ScrollTo(newNode);
                this.tvFile.ClearSelection();
                newNode.IsSelected = true;
                // Editing starts on the new node so the user can name it right away.
                nodeTextBox1.BeginEdit();
            }
        }

        private void FileNodeDelete_Click(object sender, EventArgs e)
        {
            if (this.tvFile.SelectedNode != null)
            {
                BaseItem item = this.tvFile.SelectedNode.Tag as BaseItem;
                // The parent's path is taken first; the selection moves to that parent once the
                // item is handled.
                TreePath path = this.WizardModel.GetPath(item.Parent);
                // An Added item exists only in the wizard, so it is removed outright and leaves
                // nothing to apply.
                if (item.EditState == BaseItem.ItemEditState.Added)
                {
                    TRIKAFileModel.RemoveItem(item);
                }
                else if (!this.deletedItems.Contains(item))
                {
                    // An item from the data folder stays in the tree, marked Removed, so that the
                    // apply step removes it from FileModel; notSet first, as a renamed item is
                    // Changed.
                    item.EditState = BaseItem.ItemEditState.notSet;
                    item.EditState = BaseItem.ItemEditState.Removed;
                    this.deletedItems.Add(item);
                }
                TreeNodeAdv newNode = this.tvFile.FindNode(path);
                if (newNode != null)
                {
                    this.tvFile.ScrollTo(newNode);
                    this.tvFile.ClearSelection();
                    newNode.IsSelected = true;
                }
            }
        }

        private void FileNodeRename_Click(object sender, EventArgs e)
        {
            nodeTextBox1.BeginEdit();
        }
        private void NodeTextIsEditEnabled(object sender, Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs e)
        {
            // Nodes at level 0 or 1 keep their text; deeper nodes follow the EditEnabled setting.
            if (e.Node.Level <= 1)
            {
                e.Value = false;
            }
        }

        /// <summary>
        /// A rename marks the selected item Changed, which ApplyChanges later copies to its
        /// original.
        /// </summary>
        private void nodeTextBox1_LabelChanged(object sender, Aga.Controls.Tree.NodeControls.LabelEventArgs e)
        {
            if (this.tvFile.SelectedNode != null && this.tvFile.SelectedNode.Tag is BaseItem)
            {
                (this.tvFile.SelectedNode.Tag as BaseItem).EditState = BaseItem.ItemEditState.Changed;
            }
        }

        private void tvFile_SelectionChanged(object sender, EventArgs e)
        {
            // Each toolbar button and its menu item share one state. Add is barred on strings and
            // measurements, delete and rename on the root, and preview needs a measurement.
            tbAddFileNode.Enabled = mnuAddFileNode.Enabled = this.tvFile.SelectedNode != null && !(this.tvFile.SelectedNode.Tag is StringItem) && !(this.tvFile.SelectedNode.Tag is MeasurementItem);
            tbDeleteFileNode.Enabled = mnuDeleteFileNode.Enabled = this.tvFile.SelectedNode != null && !(this.tvFile.SelectedNode.Tag is RootItem);
            tbRenameFileNode.Enabled = mnuRenameFileNode.Enabled = this.tvFile.SelectedNode != null && !(this.tvFile.SelectedNode.Tag is RootItem);
            tbPreviewFileNode.Enabled = mnuPreviewFileNode.Enabled = this.tvFile.SelectedNode != null && this.tvFile.SelectedNode.Tag is MeasurementItem;
            // Moving left needs exactly one node in each tree and a tvTRIKA node that may sit
            // directly below the tvFile node.
            this.btnMoveLeft.Enabled = this.tvFile.SelectedNodes.Count == 1 && this.tvTRIKA.SelectedNodes.Count == 1 && CheckNodeAllowed(this.tvFile.SelectedNode, this.tvTRIKA.SelectedNode);
            // Only a measurement added in this wizard can be sent back to tvTRIKA.
            this.btnMoveRight.Enabled = this.tvFile.SelectedNode != null && this.tvFile.SelectedNode.Tag is MeasurementItem && ((this.tvFile.SelectedNode.Tag as MeasurementItem).EditState == BaseItem.ItemEditState.Added);
        }

        private void tvFile_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a move of every selected node; tvFile_DragOver decides where a drop is
            // allowed.
            this.tvFile.DoDragDropSelectedNodes(DragDropEffects.Move);
        }

        /// <summary>
        /// Returns false when node is parent or one of its ancestors, so a node is never dropped
        /// into itself or its own subtree. Example: dragging a customer over one of its objects
        /// walks object, then customer, and meets the node.
        /// </summary>
        private Boolean CheckNodeParent(TreeNodeAdv parent, TreeNodeAdv node)
        {
            while (parent != null)
            {
                if (node == parent)
                {
                    return false;
                }
                parent = parent.Parent;
            }
            return true;
        }

        /// <summary>
        /// Allows a node only directly below its own level: root, customer, object, installation,
        /// string, measurement. Example: an InstallationItem under an ObjectItem passes; under a
        /// CustomerItem it fails.
        /// </summary>
        private Boolean CheckNodeAllowed(TreeNodeAdv parent, TreeNodeAdv node)
        {
            if (parent == null || parent.Tag == null || node == null || node.Tag == null)
            {
                return false;
            }
            BaseItem nodeItem = node.Tag as BaseItem;
            BaseItem parentItem = parent.Tag as BaseItem;
            if ((nodeItem is CustomerItem && parentItem is RootItem) ||
                (nodeItem is ObjectItem && parentItem is CustomerItem) ||
                (nodeItem is InstallationItem && parentItem is ObjectItem) ||
                (nodeItem is StringItem && parentItem is InstallationItem) ||
                (nodeItem is MeasurementItem && parentItem is StringItem))
            {
                return true;
            }
            return false;
        }

        private void tvFile_DragOver(object sender, DragEventArgs e)
        {
            // Only node arrays from a tree drag count; other data leaves the effect as it was.
            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                if (this.tvFile.DropPosition.Node != null)
                {
                    TreeNodeAdv[] nodes = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
                    TreeNodeAdv parentNode = this.tvFile.DropPosition.Node;
                    // Before or After makes the nodes siblings of the node under the mouse, so its
                    // parent is the target to check.
                    if (this.tvFile.DropPosition.Position != NodePosition.Inside)
                        parentNode = parentNode.Parent;
                    foreach (TreeNodeAdv node in nodes)
                    {
                        // One node failing either check blocks the whole drop.
                        if (!CheckNodeParent(parentNode, node) || !CheckNodeAllowed(parentNode, node))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                    e.Effect = e.AllowedEffect;
                }
            }
        }

        private void tvFile_DragDrop(object sender, DragEventArgs e)
        {
            this.tvFile.BeginUpdate();
            TreeNodeAdv[] nodes =
               e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
            // The node under the mouse is the new parent for Inside and the reference sibling
            // otherwise.
            BaseItem destItem = this.tvFile.DropPosition.Node.Tag as BaseItem;
            // If dropping into a node, then simply parent the nodes.
            if (this.tvFile.DropPosition.Position == NodePosition.Inside)
            {
                foreach (TreeNodeAdv node in nodes)
                {
                    BaseItem nodeItem = node.Tag as BaseItem;
                    // Items from tvTRIKA take the target as parent, get a fresh id from it and are
                    // marked Added along with their children; other items are marked Changed.
                    if (nodeItem.Model == TRIKAModel)
                    {
                        nodeItem.Parent = destItem;
                        nodeItem._id = destItem.NextID++;
                        nodeItem.EditState = BaseItem.ItemEditState.Added;
                        nodeItem.SetNodesEditState(BaseItem.ItemEditState.Added);
                    }
                    else
                    {
                        nodeItem.EditState = BaseItem.ItemEditState.Changed;
                    }
                }
                // The target opens so the dropped nodes are visible.
                this.tvFile.DropPosition.Node.IsExpanded = true;
            }
            else // Insert the nodes at a particular position.
            {
                BaseItem destNode = destItem.Parent;
                BaseItem BeforeItem = destItem;
                // The nodes go in front of BeforeItem, which is the target for Before and its
                // NextNode for After. IndexOf gives -1 when there is no such sibling, and the
                // nodes are then appended. Example: siblings A, B, C with X and Y dropped after B
                // give index 2, so X goes to 2 and Y to 3, yielding A, B, X, Y, C.
                if (this.tvFile.DropPosition.Position == NodePosition.After)
                {
                    BeforeItem = destItem.NextNode;
                }
                int index = -1;
                index = destNode.Nodes.IndexOf(BeforeItem);
                foreach (TreeNodeAdv node in nodes)
                {
                    BaseItem nodeItem = node.Tag as BaseItem;
                    if (nodeItem.Model == TRIKAModel)
                    {
                        nodeItem.EditState = BaseItem.ItemEditState.Added;
                        nodeItem.SetNodesEditState(BaseItem.ItemEditState.Added);
                    }
                    else
                    {
                        nodeItem.EditState = BaseItem.ItemEditState.Changed;
                    }
                    if (index == -1)
                    {
                        destNode.Nodes.Add(nodeItem);
                    }
                    else
                    {
                        destNode.Nodes.Insert(index, nodeItem);
                        index++;
                    }
                    // Each item takes a fresh id from its new parent once it is placed.
                    nodeItem.Parent = destNode;
                    nodeItem._id = destNode.NextID++;
                }
            }
            // The first level of tvFile is opened again after the move.
            this.tvFile.Root.Children[0].Expand();
            this.tvFile.EndUpdate();
        }


        

        #endregion

        #region TRIKAData

        private void tvTRIKA_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Dragging starts only when the focused node holds a BaseItem; the drop is handled by
            // tvFile_DragOver and tvFile_DragDrop.
            BaseItem item = tvTRIKA.SelectedNode.Tag as BaseItem;
            if (item != null)
            {
                tvTRIKA.DoDragDropSelectedNodes(DragDropEffects.Move);
            }
        }

        private void tvTRIKA_SelectionChanged(object sender, EventArgs e)
        {
            // Delete is barred on the root and preview needs a measurement; the move-left rule
            // matches tvFile_SelectionChanged, since a selection change in either tree can alter
            // it.
            tbDeleteTRIKANode.Enabled = mnuDeleteTRIKANode.Enabled = this.tvTRIKA.SelectedNode != null && !(this.tvTRIKA.SelectedNode.Tag is RootItem);
            tbPreviewTRIKANode.Enabled = mnuPreviewTRIKANode.Enabled = this.tvTRIKA.SelectedNode != null && this.tvTRIKA.SelectedNode.Tag is MeasurementItem;
            this.btnMoveLeft.Enabled = this.tvFile.SelectedNodes.Count == 1 && this.tvTRIKA.SelectedNodes.Count == 1 && CheckNodeAllowed(this.tvFile.SelectedNode, this.tvTRIKA.SelectedNode);
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            if (this.tvFile.SelectedNodes.Count == 1 && this.tvTRIKA.SelectedNodes.Count == 1 && CheckNodeAllowed(this.tvFile.SelectedNode, this.tvTRIKA.SelectedNode))
            {
                BaseItem trikaItem = this.tvTRIKA.SelectedNode.Tag as BaseItem;
                BaseItem fileItem = this.tvFile.SelectedNode.Tag as BaseItem;
                // The item takes the tvFile node as parent, a fresh id from it, and Added for
                // itself and its subtree, as in a drop inside a node.
                trikaItem.Parent = fileItem;
                trikaItem._id = fileItem.NextID++;
                trikaItem.EditState = BaseItem.ItemEditState.Added;
                trikaItem.SetNodesEditState(BaseItem.ItemEditState.Added);
                this.tvFile.Root.Children[0].Expand();
            }
        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            if (this.tvFile.SelectedNode != null && this.tvFile.SelectedNode.Tag is MeasurementItem)
            {
                MeasurementItem measurement = this.tvFile.SelectedNode.Tag as MeasurementItem;
                // The measurement goes back under matching texts in the import tree;
                // GetorAddNodeByText creates any missing customer, object, installation or string
                // level. The import tree must already hold its root node.
                RootItem root = TRIKAModel.Root.Nodes[0] as RootItem;
                CustomerItem customer = (CustomerItem)root.GetorAddNodeByText(measurement.CustomerText);
                ObjectItem obj = (ObjectItem)customer.GetorAddNodeByText(measurement.ObjectText);
                InstallationItem inst = (InstallationItem)obj.GetorAddNodeByText(measurement.InstallationText);
                StringItem str = (StringItem)inst.GetorAddNodeByText(measurement.StringText);
                str.Nodes.Add(measurement);
                measurement.Parent = str;
                this.tvFile.Root.Children[0].Expand();
            }            
        }

        private void tbDeleteTRIKANode_Click(object sender, EventArgs e)
        {
            if (this.tvTRIKA.SelectedNode != null)
            {
                BaseItem item = this.tvTRIKA.SelectedNode.Tag as BaseItem;
                // Items of the import tree are removed outright; they were never in FileModel, so
                // nothing is recorded for the apply step.
                TRIKAFileModel.RemoveItem(item);
            }
        }

        private void tbPreviewTRIKANode_Click(object sender, EventArgs e)
        {
            if (this.tvTRIKA.SelectedNode != null && this.tvTRIKA.SelectedNode.Tag is MeasurementItem)
            {
                // Shows the measurement modally and disposes the dialog after it closes.
                dlgMeasurementItem dlg = new dlgMeasurementItem();
                dlg.Item = this.tvTRIKA.SelectedNode.Tag as MeasurementItem;
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        private void tvTRIKA_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // Double-click goes through the preview button, whose handler checks the selection
            // itself.
            this.tbPreviewTRIKANode.PerformClick();
        }

        private void tbPreviewFileNode_Click(object sender, EventArgs e)
        {
            if (this.tvFile.SelectedNode != null && this.tvFile.SelectedNode.Tag is MeasurementItem)
            {
                dlgMeasurementItem dlg = new dlgMeasurementItem();
                dlg.Item = this.tvFile.SelectedNode.Tag as MeasurementItem;
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        private void tvFile_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            this.tbPreviewFileNode.PerformClick();
        }
        #endregion

        #region Summary
        private void UpdateSummary()
        {
            // Works on a clone so the markers added to the texts never reach WizardModel.
            TRIKAFileModel Summary = (TRIKAFileModel)this.WizardModel.Clone();
            int changed = 0;
            int added = 0;
            int removed = 0;
            BaseItem node = Summary.Root.Nodes[0];
            // Walks the tree in order: the first child when there is one, otherwise NextNode,
            // until that is null. Each marked node gets a suffix and adds one to its count.
            while (node != null)
            {
                switch (node.EditState)
                {
                    case BaseItem.ItemEditState.Changed:
                        node.Text = node.Text + Strings.ToBeChanged;
                        changed++;
                        break;
                    case BaseItem.ItemEditState.Added:
                        node.Text = node.Text + Strings.ToBeAdded;
                        added++;
                        break;
                    case BaseItem.ItemEditState.Removed:
                        node.Text = node.Text + Strings.ToBeRemoved;
                        removed++;
                        break;
                }
                if (node.Nodes.Count > 0)
                {
                    node = node.Nodes[0];
                }
                else
                {
                    node = node.NextNode;
                }
            }
            this.tvSummary.Model = Summary;
            this.tvSummary.ExpandAll();
            // Removing before adding keeps a single DrawText subscription however often this page
            // is shown.
            this.nodeTextSummary.DrawText -= new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(nodeTextSummary_DrawText);
            this.nodeTextSummary.DrawText += new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(nodeTextSummary_DrawText);
            this.lblSumInfo.Text = String.Format(Strings.WzrdSummaryInfo, added, changed, removed);
            // Example: 3 added, 1 renamed and 2 removed give 6, the apply bar's maximum.
            applyToChange = added + changed + removed;
        }

        private void nodeTextSummary_DrawText(object sender, Aga.Controls.Tree.NodeControls.DrawEventArgs e)
        {
            // Any EditState other than notSet is drawn bold.
            if ((e.Node.Tag as BaseItem).EditState != BaseItem.ItemEditState.notSet)
            {
                // The bold font is a new copy built from the current one for this node only.
                e.Font = new Font(e.Font, FontStyle.Bold);
            }
        }
        #endregion

        #region Apply
        /// <summary>
        /// Runs on the apply worker. An exception ends the walk where it happened and shows its
        /// message; changes applied before it stay saved, and deletedItems is cleared only when the
        /// walk finishes without one.
        /// </summary>
        private void DoApply(object sender, DoWorkEventArgs e)
        {
            try
            {
                ApplyChanges(this.WizardModel.Root.Nodes[0], this.bckgWorker, e);
                this.deletedItems.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Walks Root's children depth first. Changed copies the node onto its original and moves
        /// that original when its index path differs; Added creates a child under the parent's
        /// original, or else under the FileModel node at the parent's index path; Removed deletes
        /// the original and saves its parent.
        /// </summary>
        private void ApplyChanges(BaseItem Root, BackgroundWorker worker, DoWorkEventArgs e)
        {
            List<int> newPath;
            foreach (BaseItem node in Root.Nodes)
            {
                // The parent's index path is taken from the wizard model before any change is
                // applied. It is only used when the parent has no ClonedFrom.
                newPath = node.Parent.IndexPath();
                switch (node.EditState)
                {
                    case BaseItem.ItemEditState.Changed:
                        this.applyChanged++;
                        // ClonedFrom links a wizard node to its FileModel original; a Changed node
                        // without one cannot be applied and throws.
                        BaseItem oldItem = node.ClonedFrom;
                        if (oldItem != null)
                        {
                            oldItem.Assign(node);
                            oldItem.SaveToFile();
                            // A node moved elsewhere in tvFile has a new index path; its original
                            // then moves under the original of the new parent.
                            if (!oldItem.SameIndexPath(node))
                            {
                                BaseItem newParent = node.Parent.ClonedFrom;
                                if (newParent != null)
                                {
                                    TRIKAFileModel.MoveItem(oldItem, newParent);
                                }
                                else
                                {
                                    throw new Exception("Parent not found");
                                }
                            }
                        }
                        else
                        {
                            throw new Exception("Item not found");
                        }
                        break;
                    case BaseItem.ItemEditState.Added:
                        this.applyChanged++;
                        // The parent's ClonedFrom exists for nodes cloned from FileModel and for
                        // nodes added earlier in this walk; otherwise the index path taken above
                        // is tried.
                        BaseItem parent = node.Parent.ClonedFrom;
                        if (parent == null)
                        {
                            //Versuche Parent über Pfad anhand des aktuellen Models zu finden...
                            parent = this.FileModel.GetNodeByIndex(newPath);
                        }
                        if (parent != null)
                        {
                            // The new item gets the node's values, its parent, a fresh id from
                            // that parent, and is then saved.
                            BaseItem newItem = parent.CreateChild();
                            newItem.Assign(node);
                            newItem.Parent = parent;
                            newItem._id = parent.NextID++;
                            newItem.SaveToFile();
                            // The node's children find the new item through ClonedFrom; index paths
                            // no longer match once a sibling marked Removed has left FileModel.
                            node.ClonedFrom = newItem;
                        }
                        else
                        {
                            throw new Exception("Parent not found");
                        }
                        break;
                    case BaseItem.ItemEditState.Removed:
                        this.applyChanged++;
                        oldItem = node.ClonedFrom;
                        if (oldItem != null)
                        {
                            // The parent's index is written again without the item, as the main
                            // window does after a delete.
                            BaseItem oldParent = oldItem.Parent;
                            // The parent is kept before the removal so it can still be saved
                            // afterwards.
                            TRIKAFileModel.RemoveItem(oldItem);
                            oldParent.SaveToFile();
                        }
                        else
                        {
                            throw new Exception("Item not found");
                        }
                        break;
                    case BaseItem.ItemEditState.notSet:
                        break;
                }
                // Once cancellation is pending, the loop still applies the remaining nodes at this
                // level but reports nothing and goes no deeper.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The progress value is the running count, matching the bar's maximum
                    // applyToChange.
                    worker.ReportProgress(this.applyChanged, node.Text);
                    // The recursion runs after the node's own change. Parents are therefore
                    // handled before their children, so a child of a freshly added parent can find
                    // that parent through its ClonedFrom.
                    this.ApplyChanges(node, worker, e);
                }
            }
        }

        // apply completed
        private void ApplyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error leaves the wizard open; a cancel or a normal end closes it.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.lblApplyItem.Text = Strings.MsgCancel;
                this.UseWaitCursor = false;
                this.Close();
            }
            else
            {
                this.UseWaitCursor = false;
                this.Close();
            }
        }

        private void ApplyProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the form's thread; UserState is the text of the node just handled.
            this.lblApplyItem.Text = String.Format("{0}:\n{1}", Strings.ActionProcessingData, e.UserState.ToString());
            this.progressBarApply.Value = e.ProgressPercentage;
            // With no finished node there is no rate to extrapolate from.
            if (this.progressBarApply.Value <= 0)
            {
                return;
            }
            TimeSpan ts = DateTime.Now - applyStart;
            // Remaining time is seconds per node so far times nodes left. Example: 20 s for 5 of
            // 25 nodes gives 4 × 20 = 80 s, shown as 1 min because TimeSpan.Minutes drops the
            // leftover 20 seconds.
            int sec = (int)((ts.TotalSeconds / this.progressBarApply.Value) * (this.progressBarApply.Maximum - this.progressBarApply.Value));
            if (sec >= 60)
            {
                this.lblTime.Text = String.Format("{0} min", TimeSpan.FromSeconds(sec).Minutes);
            }
            else
            {
                this.lblTime.Text = String.Format("{0} s", sec);
            }
        }
        #endregion

        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a dark line at y 0 and a light one at y 1 across the top of the panel, as long
            // as the form is wide; pens and brushes are disposed after drawing.
            Brush _lightBrush = new SolidBrush(_lightColor);
            Brush _darkBrush = new SolidBrush(_darkColor);
            Pen _lightPen = new Pen(_lightBrush, 1);
            Pen _darkPen = new Pen(_darkBrush, 1);

            e.Graphics.DrawLine(_darkPen, 0, 0, this.Width, 0);
            e.Graphics.DrawLine(_lightPen, 0, 1, this.Width, 1);
            _lightPen.Dispose();
            _darkPen.Dispose();
            _lightBrush.Dispose();
            _darkBrush.Dispose();
        }

        #region ShowHeaderCheckBox
        private void dgrHeaders_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The other columns of dgrHeaders are read-only, so user edits reach only colCheckbox
            // and the cast holds.
            if (!IsHeaderCheckBoxClicked)
                RowCheckBoxClick((DataGridViewCheckBoxCell)dgrHeaders[e.ColumnIndex, e.RowIndex]);
        }

        private void dgrHeaders_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell otherwise commits only when the cell is left; committing on the
            // dirty state makes CellValueChanged fire on each click.
            if (dgrHeaders.CurrentCell is DataGridViewCheckBoxCell)
                dgrHeaders.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Mouse clicks and the Space key both go to HeaderCheckBoxClick, which copies the
            // box's Checked to every row.
            HeaderCheckBoxClick((CheckBox)sender);
        }

        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }

        private void dgrHeaders_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The header cell of column 0 is row -1; each repaint moves the box back over it, so
            // it follows scrolling and column resizing.
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
        }

        private void AddHeaderCheckBox()
        {
            HeaderCheckBox = new CheckBox();
            HeaderCheckBox.Size = new Size(15, 15);

            
            //Add the CheckBox into the DataGridView
            this.dgrHeaders.Controls.Add(HeaderCheckBox);
            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);

            // The grid events are wired in code; together they keep the counters and the header
            // box in step with the rows.
            dgrHeaders.CellValueChanged += new DataGridViewCellEventHandler(dgrHeaders_CellValueChanged);
            dgrHeaders.CurrentCellDirtyStateChanged += new EventHandler(dgrHeaders_CurrentCellDirtyStateChanged);
            dgrHeaders.CellPainting += new DataGridViewCellPaintingEventHandler(dgrHeaders_CellPainting);
        }
        private void ResetHeaderCheckBoxLocation(Int32 ColumnIndex, Int32 RowIndex)
        {
            //Get the column header cell bounds
            Rectangle oRectangle = dgrHeaders.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);

            Point oPoint = new Point();
            // Centres the box in the cell, shifted one pixel right and down. Example: a 30 × 22
            // cell at (0, 0) with the 15-pixel box gives (0 + 15 / 2 + 1, 0 + 7 / 2 + 1) = (8, 4).
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox.Height) / 2 + 1;

            //Change the location of the CheckBox to make it stay on the header
            HeaderCheckBox.Location = oPoint;            
        }
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            IsHeaderCheckBoxClicked = true;

            // Writes the box state into each row's cell by column name; the raised guard keeps
            // CellValueChanged from counting these writes.
            foreach (DataGridViewRow Row in dgrHeaders.Rows)
                ((DataGridViewCheckBoxCell)Row.Cells["colCheckbox"]).Value = HCheckBox.Checked;

            dgrHeaders.RefreshEdit();
            // After a header click the count is either every row or none.
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;

            IsHeaderCheckBoxClicked = false;
            btnNext.Enabled = TotalCheckedCheckBoxes > 0;
        }
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            // A ticked cell raises the count while it is below the total; otherwise a positive
            // count drops by one. The header box is ticked only when the count reaches the total,
            // and Next needs at least one tick.
            if (RCheckBox != null)
            {
                //Modify Counter;            
                if ((Boolean)RCheckBox.Value && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;

                //Change state of the header CheckBox.
                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                    HeaderCheckBox.Checked = false;
                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                    HeaderCheckBox.Checked = true;

                btnNext.Enabled = TotalCheckedCheckBoxes > 0;
            }
        }
        #endregion
        #region SDFilesheader
        private void dgrSDFiles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mirrors dgrHeaders_CellValueChanged for the file grid, whose only editable column is
            // colChecked.
            if (!IsHeaderCheckBoxClicked2)
                SDFilesRowCheckBoxClick((DataGridViewCheckBoxCell)dgrSDFiles[e.ColumnIndex, e.RowIndex]);
        }

        private void dgrSDFiles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgrSDFiles.CurrentCell is DataGridViewCheckBoxCell)
                dgrSDFiles.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgrSDFilesHeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            SDFilesHeaderCheckBoxClick((CheckBox)sender);
        }

        private void SDFilesHeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                SDFilesHeaderCheckBoxClick((CheckBox)sender);
        }

        private void SDFilesHeaders_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
                ResetSDFilesHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
        }

        private void AddSDFileCheckBox()
        {
            // Same construction as AddHeaderCheckBox, for dgrSDFiles with its own counters and
            // guard.
            HeaderCheckBox2 = new CheckBox();
            HeaderCheckBox2.Size = new Size(15, 15);


            //Add the CheckBox into the DataGridView
            this.dgrSDFiles.Controls.Add(HeaderCheckBox2);
            HeaderCheckBox2.KeyUp += new KeyEventHandler(SDFilesHeaderCheckBox_KeyUp);
            HeaderCheckBox2.MouseClick += new MouseEventHandler(dgrSDFilesHeaderCheckBox_MouseClick);

            dgrSDFiles.CellValueChanged += new DataGridViewCellEventHandler(dgrSDFiles_CellValueChanged);
            dgrSDFiles.CurrentCellDirtyStateChanged += new EventHandler(dgrSDFiles_CurrentCellDirtyStateChanged);
            dgrSDFiles.CellPainting += new DataGridViewCellPaintingEventHandler(SDFilesHeaders_CellPainting);
        }
        private void ResetSDFilesHeaderCheckBoxLocation(Int32 ColumnIndex, Int32 RowIndex)
        {
            //Get the column header cell bounds
            Rectangle oRectangle = dgrSDFiles.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);

            Point oPoint = new Point();
            // Same centring as for the header grid's box.
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox2.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox2.Height) / 2 + 1;

            //Change the location of the CheckBox to make it stay on the header
            HeaderCheckBox2.Location = oPoint;
        }
        private void SDFilesHeaderCheckBoxClick(CheckBox HCheckBox)
        {
            IsHeaderCheckBoxClicked2 = true;

            // Writes the box state into colChecked of every row; Next then follows whether any row
            // stays ticked.
            foreach (DataGridViewRow Row in dgrSDFiles.Rows)
                ((DataGridViewCheckBoxCell)Row.Cells["colChecked"]).Value = HCheckBox.Checked;

            dgrSDFiles.RefreshEdit();
            TotalCheckedCheckBoxes2 = HCheckBox.Checked ? TotalCheckBoxes2 : 0;

            IsHeaderCheckBoxClicked2 = false;
            btnNext.Enabled = TotalCheckedCheckBoxes2 > 0;
        }
        private void SDFilesRowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                //Modify Counter;            
                if ((Boolean)RCheckBox.Value && TotalCheckedCheckBoxes2 < TotalCheckBoxes2)
                    TotalCheckedCheckBoxes2++;
                else if (TotalCheckedCheckBoxes2 > 0)
                    TotalCheckedCheckBoxes2--;

                //Change state of the header CheckBox.
                if (TotalCheckedCheckBoxes2 < TotalCheckBoxes2)
                    HeaderCheckBox2.Checked = false;
                else if (TotalCheckedCheckBoxes2 == TotalCheckBoxes2)
                    HeaderCheckBox2.Checked = true;

                btnNext.Enabled = TotalCheckedCheckBoxes2 > 0;
            }
        }
        #endregion
    }
}
