/*
 * Outside design mode, answers one window message with result 1 instead of passing it on; every
 * other message goes to TabControl.
 */
using System;
using System.Windows.Forms;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    public class WizardPages : TabControl
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x1328 && !DesignMode) 
            {
                m.Result = new System.IntPtr(1);
            }
            else
                base.WndProc(ref m);
        }
    }
}
