using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Reading typed attributes from the data files. A missing or unreadable attribute gives the
    /// default value.
    /// </summary>
    internal static class XMLHelpers
    {
        public static int GetAttributeAsInt(XmlReader r, string name, int defaultValue)
        {
            return int.TryParse(r.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public static double GetAttributeAsDouble(XmlReader r, string name, double defaultValue)
        {
            // Written with XmlConvert, so read with it (invariant format, INF and NaN included).
            try
            {
                string value = r.GetAttribute(name);
                return value == null ? defaultValue : XmlConvert.ToDouble(value);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        public static bool GetAttributeAsBool(XmlReader r, string name, bool defaultValue)
        {
            try
            {
                string value = r.GetAttribute(name);
                return value == null ? defaultValue : XmlConvert.ToBoolean(value);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Check states are stored as their integer value.
        /// </summary>
        public static CheckState GetAttributeAsCheckState(XmlReader r, string name, CheckState defaultValue)
        {
            return (CheckState)GetAttributeAsInt(r, name, (int)defaultValue);
        }

        /// <summary>
        /// Times are stored in UTC and given back as local time.
        /// </summary>
        public static DateTime GetAttributeAsDateTime(XmlReader r, string name, DateTime defaultValue)
        {
            try
            {
                string value = r.GetAttribute(name);
                return value == null ? defaultValue : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// MD5 of the UTF-8 text as lower-case hex digits.
        /// </summary>
        public static string CreateMD5Code(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// The bytes of the logo file named in the settings, or the empty image as BMP when there
        /// is no such file.
        /// </summary>
        public static byte[] LoadImageBufFromSettings(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                return File.ReadAllBytes(fileName);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                Images.Empty.Save(ms, ImageFormat.Bmp);
                return ms.ToArray();
            }
        }
    }
}
