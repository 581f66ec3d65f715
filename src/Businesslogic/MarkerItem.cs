/*
 * Pairs a chart MarkerStyle with a display text in a plain settable holder.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic {
    using System.Windows.Forms.DataVisualization.Charting;

    public class MarkerItem {
        public MarkerItem () {
        }
        public MarkerStyle Marker { get; set; }
        public string Text { get; set; }
    }
}
