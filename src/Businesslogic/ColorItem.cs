/*
 * Pairs a Color with a display text in a plain settable holder.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic {
    using System.Drawing;

    public class ColorItem {
        public ColorItem () {
        }
        public Color Color { get; set; }
        public string Text { get; set; }
    }
}
