using System;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;
using RdlcHelper;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// Preview of a report. It keeps the page settings the caller stores per report type; it
    /// offers no page setup (Mono's needs a printer), so OnPageSettingsChanged is not raised.
    /// </summary>
    partial class dlgReportPreview : Form
    {
        public event EventHandler<PageSettingsEventArgs> OnPageSettingsChanged;

        public dlgReportPreview()
        {
            InitializeComponent();
        }

        public ReportViewer RepViewer
        {
            get { return repViewer; }
        }

        public XMLPageSettings PageSettings { get; set; }
    }
}
