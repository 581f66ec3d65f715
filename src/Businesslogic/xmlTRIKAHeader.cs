/*
 * Holds display and location texts for one XML file entry, and orders entries by filename.
 */
using System;
using System.Drawing;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class xmlTRIKAHeader : IComparable
    {
        public string Text { get; set; }
        public string Filename { get; set; }
        public bool Selected { get; set; }
        public Image Icon { get; set; }
        public string CustomerText { get; set; }
        public string ObjectText { get; set; }
        public string InstallationText { get; set; }
        public string StringText { get; set; }

        /// <summary>
        /// Uses string.CompareTo, which is culture-sensitive. A null Filename throws
        /// NullReferenceException, and a null or non-header argument throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is xmlTRIKAHeader)
            {
                return Filename.CompareTo(((xmlTRIKAHeader)obj).Filename);
            }
            throw new ArgumentException("obj must be a xmlTRIKAHeader object");
        }
    }
}
