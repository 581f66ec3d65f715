/*
 * Holds the appearance of one chart series (visibility, line colour and width, marker style,
 * colour and size) in a form XmlSerializer can write. The Color fields are ignored and
 * round-tripped through ARGB integer properties.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic {
    using System;
    using System.Xml.Serialization;
    using System.Drawing;
    using System.Windows.Forms.DataVisualization.Charting;

    [Serializable()]
    public class SerieAppearanceSettings {
        [XmlIgnore]
        public Color LineColor;
        /// <summary>
        /// XmlSerializer writes this ARGB int instead of the Color, so opaque red gives -65536;
        /// reading it back builds an unnamed Color with the same ARGB.
        /// </summary>
        public int lineColor { // property provided for serialising
            set { LineColor = Color.FromArgb (value); }
            get { return LineColor.ToArgb (); }
        }

        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public int LineWidth { get; set; }
        public MarkerStyle Marker { get; set; }
        [XmlIgnore]
        public Color MarkerColor;
        public int markerColor {
            set { MarkerColor = Color.FromArgb (value); }
            get { return MarkerColor.ToArgb (); }
        }
        public int MarkerSize { get; set; }


        public SerieAppearanceSettings () {
        }
        public SerieAppearanceSettings (bool vis, Color lincol, int linewidth, MarkerStyle marker, Color markercol, int markersize) :
            this () {
            // Only this constructor sets Enabled; the parameterless one XmlSerializer needs leaves
            // every member at its default.
            Enabled = true;
            Visible = vis;
            LineColor = lincol;
            LineWidth = linewidth;
            Marker = marker;
            MarkerColor = markercol;
            MarkerSize = markersize;
        }
    }
}
