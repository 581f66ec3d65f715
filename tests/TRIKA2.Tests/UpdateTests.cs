/*
 * Tests the module database import, the firmware replacement and the update check against
 * archives, files and local servers built inside a temporary directory. Encrypted archives come
 * from Zip, and the module XML comes from DataXml. UpdateModuleDB copies the shipped database,
 * converts an archive into it and reloads it. Because the tests set the static
 * SolarModules.DBPath, the Updater singleton, Settings.Default.UpdateURL and XDG_CONFIG_HOME, they
 * run in a collection with parallel runs switched off. Each test sets the state it needs first,
 * and the tests that set XDG_CONFIG_HOME clear it again in finally.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Ionic.Zip;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Miritra.Zaltanex.TRI_KA_2.Properties;
using Xunit;

namespace TRIKA2.Tests
{
    /// <summary>
    /// Moves the user's application data (frmMain.AppDataDir) elsewhere, so nothing else may run meanwhile.
    /// </summary>
    [CollectionDefinition("AppData", DisableParallelization = true)]
    public class AppDataCollection
    {
    }

    [Collection("AppData")]
    public class UpdateTests
    {
        /// <summary>
        /// Writes an archive with one text entry, encrypted with WinZip AES-256 under the given
        /// password, so the tests can offer a correct or a wrong password.
        /// </summary>
        private static void Zip(string zipFile, string entry, string content, string password)
        {
            using (ZipFile zip = new ZipFile { Password = password, Encryption = EncryptionAlgorithm.WinZipAes256 })
            {
                zip.AddEntry(entry, content);
                zip.Save(zipFile);
            }
        }

        /// <summary>
        /// Builds a database with one manufacturer and one module. The measuringmethod element is
        /// written only when asked for, which lets the tests vary the file version and that element
        /// separately.
        /// </summary>
        private static string DataXml(int fileVersion, bool measuringMethod)
        {
            return "<SolarModules fileversion=\"" + fileVersion + "\"><version>1.1</version><manufacturer name=\"Sonnenwerk\" id=\"SW\"><module name=\"SW-250P\" id=\"SW250P\">"
                + "<Pmpp>250</Pmpp><Pmpp_PosTol>3</Pmpp_PosTol><Pmpp_NegTol>0</Pmpp_NegTol><Umpp>30.5</Umpp><Impp>8.2</Impp><Uoc>37.6</Uoc><Isc>8.8</Isc>"
                + "<TK_Uoc>-0.12</TK_Uoc><TK_Isc>0.0045</TK_Isc><length>1650</length><width>992</width>"
                + "<celltechnology>ZELLENTYP_POLYKRISTALLIEN</celltechnology><cellmaterial>ZELLENMATERIAL_SILIZIUM</cellmaterial>"
                + (measuringMethod ? "<measuringmethod>TRIKA1</measuringmethod>" : "") + "</module></manufacturer></SolarModules>";
        }

        /// <summary>
        /// Converts an archive holding data into a copy of the shipped module database and loads it
        /// again; gives the error messages shown.
        /// </summary>
        private static int UpdateModuleDB(string dir, string data)
        {
            // Points the static database path at a copy in dir so the shipped database is never
            // changed. Because DBPath is static, later tests see this path unless they set it
            // again.
            SolarModules.DBPath = Path.Combine(dir, "ModDB");
            IOHelpers.CopyDirectory(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModDB")), new DirectoryInfo(SolarModules.DBPath));
            // Loads the copy before converting so that its existing modules are in memory when the
            // archive is merged.
            SolarModules.LoadModulesFromFiles();
            string zip = Path.Combine(dir, "ModDB.ZIP");
            Zip(zip, "data.xml", data, "MODULE_DB_PASSWORD");
            // The progress callback is ignored. The result counts the dialogs that CloseDialogs
            // closed during the conversion.
            int errors = TestHelpers.CloseDialogs(() => SolarModules.ConvertModuleDB_TMD(zip, SolarModules.DBPath, (info, step, max) => { }));
            SolarModules.LoadModulesFromFiles();
            return errors;
        }

        /// <summary>
        /// Joins the top-level node texts with commas in their tree order; an empty tree gives an
        /// empty string.
        /// </summary>
        private static string Manufacturers()
        {
            return string.Join(",", SolarModules.Instance.Nodes.Select(m => m.Text));
        }

        [Fact]
        public void ModuleDatabaseUpdateAddsTheArchivesModulesAndItsVersion()
        {
            using (TempDir dir = new TempDir())
            {
                // Read before the update so the test can check afterwards that the update left the
                // custom module file unchanged.
                string custom = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModDB", "MM000001.TSM"));

                Assert.Equal(0, UpdateModuleDB(dir.Path, DataXml(2, true)));

                Assert.Equal("[Standard],[Custom],Sonnenwerk", Manufacturers());
                SolarModule mod = SolarModules.GetModuleFromText("Sonnenwerk", "SW-250P");
                // Temperature coefficients are scaled by 1000 on import: -0.12 becomes -120 and
                // 0.0045 becomes 4.5.
                Assert.Equal((250, 8.2, -120, 4.5, 1650), (mod.Pmpp, mod.Impp, mod.TK_Uoc, mod.TK_Isc, mod.ModuleLength));
                Assert.Equal((Celltech.ZELLENTYP_POLYKRISTALLIEN, MeasMethod.TRIKA1), (mod.Celltech.Tech, mod.MeasureMethod.Met));
                // The version element of the imported file becomes the database version.
                Assert.Equal("1.1", SolarModules.DBVersion);
                Assert.Equal(custom, File.ReadAllText(Path.Combine(SolarModules.DBPath, "MM000001.TSM")));
            }
        }

        [Theory]
        [InlineData(2, false)]
        [InlineData(3, true)]
        public void ModuleDatabaseFileMustMatchTheSchemaOfItsVersion(int fileVersion, bool measuringMethod)
        {
            using (TempDir dir = new TempDir())
            {
                // File version 2 without measuringmethod, or version 3 with it, is rejected with
                // one dialog. After the reload no manufacturers are left at all, not even the two
                // standard nodes.
                Assert.Equal(1, UpdateModuleDB(dir.Path, DataXml(fileVersion, measuringMethod)));
                Assert.Equal("", Manufacturers());
            }
        }

        [Theory]
        [InlineData(" DBVersion=\"2.3\"", "2.3")]
        [InlineData("", "k.A.")]
        public void DBVersionIsTheAttributeOfTheModuleIndex(string attribute, string version)
        {
            using (TempDir dir = new TempDir())
            {
                // An index with no items, so the only thing under test is how the DBVersion
                // attribute is read; when the attribute is missing the version is "k.A.".
                File.WriteAllText(Path.Combine(dir.Path, "FOLDER.IND"), "<MIRELIXIndexFile FileVersion=\"1\"" + attribute + "><nextID>0</nextID><items /></MIRELIXIndexFile>");
                SolarModules.DBPath = dir.Path;
                SolarModules.LoadModulesFromFiles();

                Assert.Equal(version, SolarModules.DBVersion);
            }
        }

        [Fact]
        public void FirmwareUpdateReplacesTheSfwFilesAndTheNextStartReadsTheNewVersion()
        {
            using (TempDir dir = new TempDir())
            {
                // frmMain.AppDataDir is taken to follow XDG_CONFIG_HOME, so the firmware folder
                // ends up inside the temporary directory.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir.Path);
                try
                {
                    string fwDir = Path.Combine(frmMain.AppDataDir, "Firmware");
                    Directory.CreateDirectory(fwDir);
                    File.WriteAllText(Path.Combine(fwDir, "1.0.SFW"), "alt");
                    File.WriteAllText(Path.Combine(dir.Path, "update.xml"), "<updates><update type=\"TRIKA2FW\" version=\"1.1\" url=\"TRIKAFW.zip\" infourl=\"fw.txt\" /></updates>");
                    // A file URI lets the Updater read the offer without a server. The relative
                    // url "TRIKAFW.zip" is resolved against the folder of update.xml, as the next
                    // assertion shows.
                    Settings.Default.UpdateURL = new Uri(Path.Combine(dir.Path, "update.xml")).AbsoluteUri;
                    // a new start: the instance other tests made is dropped
                    typeof(Updater).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    UpdateItem fw = Updater.Instance.Items[(int)SWType.TRIKA2FW];
                    string zip = Path.Combine(dir.Path, "TRIKAFW.zip");
                    // OldVersion comes from the name of the .SFW file that is present, and 1.1 is
                    // newer than 1.0, so New is true.
                    Assert.Equal(("1.0", true, new Uri(zip).AbsoluteUri), (fw.OldVersion, fw.New, fw.URL));

                    using (dlgVersionInfo dlg = new dlgVersionInfo())
                    {
                        // as when the download of fw.URL to tempFN has completed
                        typeof(dlgVersionInfo).GetField("pd", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, new ProgressDialog(dlg.Handle));
                        // The handler reads the archive from tempFN and reports through pd, so
                        // both must be set before it is invoked.
                        typeof(dlgVersionInfo).GetField("tempFN", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, zip);
                        MethodInfo completed = typeof(dlgVersionInfo).GetMethod("web_DownloadFWFileCompleted", BindingFlags.NonPublic | BindingFlags.Instance);

                        // an archive that does not open with the password: an error, and the old firmware stays
                        Zip(zip, "1.1.SFW", "neu", "other");
                        // Null sender, no error and not cancelled, as for a successful download.
                        // The wrong password produces exactly one dialog and leaves the folder
                        // untouched.
                        Assert.Equal(1, TestHelpers.CloseDialogs(() => completed.Invoke(dlg, new object[] { null, new AsyncCompletedEventArgs(null, false, null) })));
                        Assert.Equal(new[] { "1.0.SFW" }, Directory.GetFiles(fwDir).Select(Path.GetFileName));
                        // Even on failure the handler must switch the wait cursor off again.
                        Assert.False(dlg.UseWaitCursor);

                        Zip(zip, "1.1.SFW", "neu", "ZIP_PASSWORD_PLACEHOLDER");
                        // With the right password the handler still shows one dialog, the one
                        // reporting the finished update.
                        Assert.Equal(1, TestHelpers.CloseDialogs(() => completed.Invoke(dlg, new object[] { null, new AsyncCompletedEventArgs(null, false, null) })));
                    }

                    // The old firmware file is removed rather than kept next to the new one.
                    Assert.Equal(new[] { "1.1.SFW" }, Directory.GetFiles(fwDir).Select(Path.GetFileName));
                    Assert.Equal("neu", File.ReadAllText(Path.Combine(fwDir, "1.1.SFW")));
                    // The downloaded archive is deleted after extraction.
                    Assert.False(File.Exists(zip));
                    Assert.Equal(("1.1", false), (fw.OldVersion, fw.New));
                    // A fresh Updater scans the folder again and finds the version from the new
                    // file name.
                    Assert.Equal("1.1", new Updater().Items[(int)SWType.TRIKA2FW].OldVersion);
                }
                finally
                {
                    // Cleared in finally so that a failed assertion does not leave later tests
                    // pointing at a deleted directory.
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                }
            }
        }

        [Fact]
        public void StoppedUpdateServerOffersNothing()
        {
            // Binding to port 0 gives a free port, and stopping the listener right away leaves
            // nothing listening there, so the connection is refused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Settings.Default.UpdateURL = "http://127.0.0.1:" + port + "/update.xml";

            // A failed check must leave every item without an offer and must not throw.
            Assert.All(new Updater().Items, item => Assert.False(item.New));
        }

        [Fact]
        public void YesToTheProgramUpdateDownloadsTheOfferedFileIntoTheDownloadFolder()
        {
            using (TempDir dir = new TempDir())
            using (HttpListener server = new HttpListener())
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir.Path);
                try
                {
                    // Finds a free port for the HttpListener in the same way.
                    TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                    server.Start();
                    // Answers only the first request, with the five ASCII bytes of "setup", and
                    // then closes the response.
                    server.BeginGetContext(r => { using (HttpListenerResponse response = server.EndGetContext(r).Response) response.OutputStream.Write(Encoding.ASCII.GetBytes("setup"), 0, 5); }, null);
                    UpdateItem sw = Updater.Instance.Items[(int)SWType.TRIKA2SW];
                    sw.URL = "http://127.0.0.1:" + port + "/TRIKA2Setup.exe";
                    sw.Destination = Path.Combine(dir.Path, "Downloads");

                    using (frmMain form = new frmMain(Path.Combine(dir.Path, "Data")))
                    {
                        // as Aktualisieren leaves it; the end of the download switches it off
                        Application.UseWaitCursor = true;
                        // Every dialog is answered with Yes. The posted click runs until the wait
                        // cursor is off, which marks the end of the download.
                        TestHelpers.CloseDialogs(() => TestHelpers.RunPosted(() => form.mnuVersionInfo_Click(null, null), () => !Application.UseWaitCursor, 10), DialogResult.Yes);
                    }

                    // The file name comes from the last segment of the offered URL.
                    Assert.Equal("setup", File.ReadAllText(Path.Combine(sw.Destination, "TRIKA2Setup.exe")));
                }
                finally
                {
                    // Reset in finally so that a failure does not leave the wait cursor on for
                    // other tests.
                    Application.UseWaitCursor = false;
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                }
            }
        }

        [Fact]
        public void OfferIsNewWhenTheInstalledVersionIsUnknown()
        {
            // An installed version of "k.A." counts as unknown, so any offered version is treated
            // as new.
            Assert.True(new UpdateItem { OldVersion = "k.A.", NewVersion = "1.1" }.New);
        }
    }
}
