using System;
using System.Drawing;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    /// <summary>
    /// Small progress window (two lines, progress bar, cancel button) shown modeless over its
    /// owner while the caller goes on working.
    /// </summary>
    class ProgressDialog
    {
        public enum PROGDLG { Modal, AutoTime, NoMinimize }

        private readonly IntPtr owner;
        private readonly Form form = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, Padding = new Padding(8) };
        private readonly Label lblLine1 = new Label { Dock = DockStyle.Top };
        private readonly Label lblLine2 = new Label { Dock = DockStyle.Top };
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top };
        private readonly Button btnCancel = new Button { Text = Strings.MsgCancel, Dock = DockStyle.Bottom };
        private string cancelMessage;

        public ProgressDialog(IntPtr owner)
        {
            this.owner = owner;
            // The last one added docks first, so Line1 is at the top.
            form.Controls.AddRange(new Control[] { btnCancel, bar, lblLine2, lblLine1 });
            btnCancel.Click += (s, e) => { HasUserCancelled = true; lblLine2.Text = cancelMessage; };
        }

        public string Title { set { form.Text = value; } }
        public string CancelMessage { set { cancelMessage = value; } }
        public uint Maximum { set { bar.Maximum = (int)value; } }
        public uint Value { set { bar.Value = (int)value; } }
        public string Line1 { set { lblLine1.Text = value; } }
        public string Line2 { set { lblLine2.Text = value; } }
        public bool HasUserCancelled { get; private set; }

        /// <summary>
        /// Always modeless; the flags of the Windows shell dialog are taken and left aside.
        /// </summary>
        public void ShowDialog(params PROGDLG[] flags)
        {
            // set here, after Title, which gives the window its caption
            form.ClientSize = new Size(400, 110);
            form.Show(Control.FromHandle(owner));
        }

        public void CloseDialog()
        {
            form.Close();
        }
    }
}
