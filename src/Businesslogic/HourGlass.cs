using System;
using System.Windows.Forms;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Shows the wait cursor while in use: using (new HourGlass()) { ... }
    /// </summary>
    internal class HourGlass : IDisposable
    {
        public HourGlass()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
