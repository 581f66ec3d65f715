/*
 * Defines event data that carries PageSettings together with an accept flag, and a serializable
 * holder for margins, paper size, paper source and orientation.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace RdlcHelper
{
    /// <summary>Event args class for the PageSettings events</summary>
    public class PageSettingsEventArgs : System.EventArgs
    {
        public PageSettings Settings;
        /// <summary>
        /// Starts true; being a public field, any receiver of the event can set it false.
        /// </summary>
        public bool SettingsOK;

        public PageSettingsEventArgs( PageSettings settings )
        {
            Settings = settings;
            SettingsOK = true;
        }
    }

    [Serializable()]
    public class XMLPageSettings
    {
        public Margins Margins { get; set; }
        public PaperSize PaperSize { get; set; }
        public PaperSource PaperSource { get; set; }
        public bool Landscape { get; set; }
    }
}
