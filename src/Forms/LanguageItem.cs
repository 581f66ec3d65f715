/*
 * Holds a name and code pair whose text form is the name.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Forms {
    internal class LanguageItem {
        public string Name;
        public string Code;
        /// <summary>
        /// Returns null while Name is unset.
        /// </summary>
        public override string ToString() {
            return Name;
        }
    }
}
