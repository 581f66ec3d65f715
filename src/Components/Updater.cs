using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Linq;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Miritra.Zaltanex.TRI_KA_2.Properties;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    /// <summary>
    /// Installed and offered version of one kind of software (see SWType).
    /// </summary>
    class UpdateItem
    {
        public string OldVersion { get; set; }
        public string NewVersion { get; set; }
        public string URL { get; set; }
        public string InfoURL { get; set; }
        public string Destination { get; set; }

        /// <summary>
        /// True when NewVersion is a version number above OldVersion; an installed version that
        /// is no version number (k.A.) counts as older, a missing offer is never new.
        /// </summary>
        public bool New
        {
            get
            {
                Version oldVersion, newVersion;
                return Version.TryParse(NewVersion, out newVersion) && (!Version.TryParse(OldVersion, out oldVersion) || newVersion > oldVersion);
            }
        }
    }

    /// <summary>
    /// Versions of the software, the firmware and the module database, installed here and offered
    /// by the update-information file at Settings.UpdateURL; an unreachable server offers nothing.
    /// </summary>
    class Updater
    {
        private static Updater instance;

        /// <summary>
        /// Indexed by SWType.
        /// </summary>
        public UpdateItem[] Items { get; } = new UpdateItem[3];

        public static Updater Instance
        {
            get
            {
                if (instance == null)
                    instance = new Updater();
                return instance;
            }
        }

        public Updater()
        {
            // The firmware folder holds the *.SFW files; the name of the first one is the version.
            string fwDir = Path.Combine(frmMain.AppDataDir, "Firmware");
            Directory.CreateDirectory(fwDir);
            string[] firmware = Directory.GetFiles(fwDir, "*.SFW");
            Items[(int)SWType.TRIKA2SW] = new UpdateItem { OldVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(), Destination = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads") };
            Items[(int)SWType.TRIKA2FW] = new UpdateItem { OldVersion = firmware.Length > 0 ? Path.GetFileNameWithoutExtension(firmware[0]) : Strings.NA, Destination = fwDir };
            Items[(int)SWType.MODDB] = new UpdateItem { OldVersion = SolarModules.DBVersion, Destination = SolarModules.DBPath };
            try
            {
                // <updates><update type="MODDB" version="1.1" url="ModDB.zip" infourl="moddb.txt" /></updates>,
                // the addresses relative to the file's own
                WebRequest request = WebRequest.Create(Settings.Default.UpdateURL);
                request.Timeout = 5000;
                using (WebResponse response = request.GetResponse())
                {
                    foreach (XElement update in XDocument.Load(response.GetResponseStream()).Root.Elements("update"))
                    {
                        UpdateItem item = Items[(int)Enum.Parse(typeof(SWType), (string)update.Attribute("type"))];
                        item.NewVersion = (string)update.Attribute("version");
                        item.URL = new Uri(request.RequestUri, (string)update.Attribute("url")).AbsoluteUri;
                        item.InfoURL = new Uri(request.RequestUri, (string)update.Attribute("infourl")).AbsoluteUri;
                    }
                }
            }
            catch (Exception)
            {
                // Server not reachable or file not readable: no update is offered.
            }
        }
    }
}
