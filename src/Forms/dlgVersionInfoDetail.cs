/*
 * Shows plain text downloaded as UTF-8 from Url in a read-only box when the dialog loads, so Url
 * must be set before the dialog is shown.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// Shows the release information (plain text) found at Url.
    /// </summary>
    partial class dlgVersionInfoDetail : Form
    {
        public string Url { get; set; }

        public dlgVersionInfoDetail()
        {
            InitializeComponent();
        }

        void dlgVersionInfoDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Only a WebException is caught; its message follows the error text in place of
                // the content.
                using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
                    txtInfo.Text = web.DownloadString(Url);
            }
            catch (WebException ex)
            {
                txtInfo.Text = Strings.MsgErrorDownload + ex.Message;
            }
        }
    }
}
