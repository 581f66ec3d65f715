/*
 * Tests that read measurements through the FDT2XXTRIKA driver, from a device image named by the
 * TRIKA_DEVICE_IMAGE environment variable, and from TRI-KA XML and log CSV files. They also drive
 * the wzdTRIKA wizard in file mode to assign measurements to strings and to delete them. The
 * environment variable belongs to the whole process and message boxes are closed automatically, so
 * this collection never runs in parallel. Wizard results are checked on the live model and on one
 * reloaded from disk.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Xunit;

namespace TRIKA2.Tests
{
    /// <summary>
    /// The device tests set TRIKA_DEVICE_IMAGE for the process and close message boxes; they run
    /// alone.
    /// </summary>
    [CollectionDefinition("Device", DisableParallelization = true)]
    public class DeviceCollection
    {
    }

    /// <summary>
    /// Reading measurements from the TRI-KA (FDT2XXTRIKA against the FTD2XX_NET stand-in with its
    /// example device image, copied to Data/device-image.xml) and from TRI-KA XML and log CSV files.
    /// </summary>
    [Collection("Device")]
    public class DeviceTests
    {
        /// <summary>
        /// These are resolved next to the test assembly, where the test data files are found at run
        /// time.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        private static readonly string Image = Path.Combine(Data, "device-image.xml");

        /// <summary>
        /// Uses the runtime type of o, so it works on any form.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs action with the device of the given image attached (none for null).
        /// </summary>
        private static void WithDevice(string image, Action action)
        {
            // The old value is restored in finally, so a failing test does not leave a device
            // attached for the next one. Setting the variable to null removes it, which is how
            // WithDevice(null) means no device.
            string previous = Environment.GetEnvironmentVariable("TRIKA_DEVICE_IMAGE");
            Environment.SetEnvironmentVariable("TRIKA_DEVICE_IMAGE", image);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TRIKA_DEVICE_IMAGE", previous);
            }
        }

        /// <summary>
        /// Covers the status, the header of series 1, and measurement 0 from the same image. The
        /// driver is disposed at the end of the using block.
        /// </summary>
        [Fact]
        public void DeviceGivesStatusHeadersAndMeasurementsOfItsSeries()
        {
            WithDevice(Image, () =>
            {
                using (FDT2XXTRIKA driver = new FDT2XXTRIKA())
                {
                    TRIKAStatus status = driver.GetStatus();
                    Assert.Equal("2.2.0", status.SWVersion);
                    Assert.Equal("1", status.SWVorVersion);
                    Assert.Equal(3, status.SeriesCount);
                    Assert.Equal(new DateTime(2024, 6, 14, 9, 30, 0), status.DeviceDT);
                    Assert.Equal("5-1234", status.DeviceID);

                    TRIKAHeader header = driver.GetHeader(1);
                    Assert.Equal(new[] { 2, 7, 1, 3 }, new[] { header.Nbr, header.ObjectNbr, header.InstallationNbr, header.StringNbr });

                    MeasurementItem m = driver.GetMeasurment(0);
                    Assert.Equal(new[] { "1", "1", "7", "1", "2" }, new[] { m.Text, m.CustomerText, m.ObjectText, m.InstallationText, m.StringText });
                    Assert.Equal(new DateTime(2024, 6, 12, 10, 15, 32), m.CapturedStart);
                    // The third argument is the number of decimal places compared, so small
                    // parsing errors in the doubles don't fail the test.
                    Assert.Equal(8.742, m.Isc, 6);
                    Assert.Equal(684.3, m.Uoc, 6);
                    Assert.Equal(41, m.TemperatureDevice);
                    Assert.Equal(870, m.IrradiationMDevice);
                    Assert.Equal("0005-1234", m.TRIKASN);
                    Assert.Equal("0008-0042", m.TRISENSN);
                    // The device's last point comes first: the image's readings in file order.
                    Assert.Equal(32, m.RawData.Count);
                    // The values are rounded to six places before the arrays are compared. Voltage
                    // rises from 0 at the first point to Uoc (684.3) at the last, and current
                    // falls from Isc (8.742) to 0.
                    Assert.Equal(new[] { 0, 34.7, 684.3 }, new[] { m.RawData[0], m.RawData[1], m.RawData[31] }.Select(r => Math.Round(r.Voltage, 6)));
                    Assert.Equal(new[] { 8.742, 8.733, 0 }, new[] { m.RawData[0], m.RawData[1], m.RawData[31] }.Select(r => Math.Round(r.Current, 6)));
                }
            });
        }

        /// <summary>
        /// Series 1 has a user-entered temperature and a device irradiation. Series 2 is the other
        /// way round. Both irradiation flags, M and P, must carry the same source.
        /// </summary>
        [Theory]
        [InlineData(1, true, 38, false, 855)]
        [InlineData(2, false, 47, true, 910)]
        public void ConditionFlagsTellWhichValuesTheUserEntered(int series, bool userTemperature, double temperature, bool userIrradiation, double irradiation)
        {
            // The expected flags are computed outside the lambda from the bool arguments.
            MeasurementConditionFlag temperatureFlag = userTemperature ? MeasurementConditionFlag.User : MeasurementConditionFlag.Device;
            MeasurementConditionFlag irradiationFlag = userIrradiation ? MeasurementConditionFlag.User : MeasurementConditionFlag.Device;
            WithDevice(Image, () =>
            {
                using (FDT2XXTRIKA driver = new FDT2XXTRIKA())
                {
                    MeasurementItem m = driver.GetMeasurment(series);
                    Assert.Equal(temperatureFlag, m.TemperatureFlag);
                    Assert.Equal(temperature, m.Temperature);
                    Assert.Equal(irradiationFlag, m.IrradiationMFlag);
                    Assert.Equal(irradiationFlag, m.IrradiationPFlag);
                    Assert.Equal(irradiation, m.IrradiationM);
                }
            });
        }

        /// <summary>
        /// With the variable removed there is no device. The driver then returns null for the
        /// status and for a measurement instead of throwing.
        /// </summary>
        [Fact]
        public void WithoutDeviceThereIsNoStatusAndNoMeasurement()
        {
            WithDevice(null, () =>
            {
                using (FDT2XXTRIKA driver = new FDT2XXTRIKA())
                {
                    Assert.Null(driver.GetStatus());
                    Assert.Null(driver.GetMeasurment(0));
                }
            });
        }

        /// <summary>
        /// The valid row is the baseline. Each error row differs from it by one changed or missing
        /// byte and expects its own exception message.
        /// </summary>
        [Theory]
        [InlineData("FF FF 20 00 E0 FF FE", null)]
        [InlineData("FF FF 20 00 E1 FF FE", "Checksum invalid")]
        [InlineData("FF FF 20 00 E0 FF FF", "Header/Footer invalid")]
        [InlineData("FF FF 20 E0 FF FE", "Packed invalid")]
        public void FramesAreCheckedForStartEndAndChecksum(string frame, string error)
        {
            // Turns the space-separated hex text into bytes.
            byte[] raw = frame.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
            // DecodePacked is private, so it is called by reflection.
            MethodInfo decode = typeof(FDT2XXTRIKA).GetMethod("DecodePacked", BindingFlags.NonPublic | BindingFlags.Instance);
            using (FDT2XXTRIKA driver = new FDT2XXTRIKA())
            {
                if (error == null)
                {
                    Assert.Equal(new byte[] { 0x20, 0x00, 0xE0 }, ((TRIKAPacket)decode.Invoke(driver, new object[] { raw })).Data);
                }
                else
                {
                    // Invoke wraps whatever DecodePacked throws in a TargetInvocationException, so
                    // the message is read from InnerException.
                    Assert.Equal(error, Assert.Throws<TargetInvocationException>(() => decode.Invoke(driver, new object[] { raw })).InnerException.Message);
                }
            }
        }

        /// <summary>
        /// The doubles are compared exactly, so the file's values must parse without rounding. The
        /// temperature is marked as user-entered and the irradiation as coming from the device.
        /// </summary>
        [Fact]
        public void XmlFileGivesItsMeasurement()
        {
            MeasurementItem m = TRIKAXMLReader.GetXMLMeasurement(Path.Combine(Data, "measurement.xml"));

            Assert.Equal(new[] { "M1", "Customer", "7", "1", "2" }, new[] { m.Text, m.CustomerText, m.ObjectText, m.InstallationText, m.StringText });
            Assert.Equal(new DateTime(2024, 3, 15, 10, 5, 0), m.CapturedStart);
            Assert.Equal(new[] { 8.9, 37.5 }, new[] { m.Isc, m.Uoc });
            Assert.Equal("0005-1234", m.TRIKASN);
            Assert.Equal(MeasurementConditionFlag.User, m.TemperatureFlag);
            Assert.Equal(25, m.Temperature);
            Assert.Equal(MeasurementConditionFlag.Device, m.IrradiationMFlag);
            Assert.Equal(850, m.IrradiationM);
            Assert.Equal(new[] { 0, 15, 28, 34, 37.5 }, m.RawData.Select(r => r.Voltage));
        }

        /// <summary>
        /// The copy differs from measurement.xml only in its version text. The reader shows one
        /// message and returns null.
        /// </summary>
        [Fact]
        public void XmlFileOfAnotherVersionIsRefused()
        {
            using (TempDir dir = new TempDir())
            {
                string file = Path.Combine(dir.Path, "m.xml");
                File.WriteAllText(file, File.ReadAllText(Path.Combine(Data, "measurement.xml")).Replace("V0.0.0", "V0.0.1"));
                MeasurementItem m = null;

                Assert.Equal(1, TestHelpers.CloseDialogs(() => m = TRIKAXMLReader.GetXMLMeasurement(file)));
                Assert.Null(m);
            }
        }

        /// <summary>
        /// Shows the wizard in file mode and goes to its tree page with the given files listed
        /// on the file page, as after the user opened them.
        /// </summary>
        private static void ShowTreePage(wzdTRIKA wzd, params string[] files)
        {
            // The radio button chooses file mode before Next is clicked.
            wzd.Show();
            Field<RadioButton>(wzd, "rbTRIKA2").Checked = true;
            Field<Button>(wzd, "btnNext").PerformClick();
            foreach (string file in files)
            {
                // The files are added straight to the wizard's list, and the list is filled before
                // the tree page is selected.
                Field<List<xmlTRIKAHeader>>(wzd, "xmlHeaders").Add(new xmlTRIKAHeader { Filename = file, Selected = true });
            }
            // Setting SelectedTab jumps to the tree page without clicking through the pages in
            // between.
            Field<TabControl>(wzd, "wizardPages1").SelectedTab = Field<TabPage>(wzd, "tabPage4");
        }

        /// <summary>
        /// Clicks Next on the summary page and runs the apply until the wizard closes (at most
        /// 10 s).
        /// </summary>
        private static void Finish(wzdTRIKA wzd)
        {
            // The wizard disposes itself when the apply ends, so IsDisposed is the end condition.
            TestHelpers.RunPosted(() => Field<Button>(wzd, "btnNext").PerformClick(), () => wzd.IsDisposed, 10);
        }

        /// <summary>
        /// File mode of the wizard with a log CSV file: read, assigned to a string, applied; the
        /// measurement is in the data tree and in its .TRM file.
        /// </summary>
        [Fact]
        public void CsvFileMeasurementIsAppliedToAString()
        {
            // The culture is made invariant so that reading and writing numbers doesn't depend on
            // the machine's settings. The old culture is restored in finally, even if the test
            // fails.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (TempDir dir = new TempDir())
                {
                    TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir.Path, Drive = "HD" };
                    TRIKAFileModel.SetupEmptyModel(model);
                    new StringItem("S1", true, new InstallationItem("WR 1", true, new ObjectItem("Dach", true, new CustomerItem("Kunde", true, model.Root.Nodes[0]))));
                    model.SaveAll();
                    // The wizard works on a model loaded from disk, as it does in the program.
                    model = TestHelpers.LoadModel(dir.Path);

                    using (wzdTRIKA wzd = new wzdTRIKA { FileModel = model })
                    {
                        // No message box may appear at all during the whole run.
                        Assert.Equal(0, TestHelpers.CloseDialogs(() =>
                        {
                            ShowTreePage(wzd, Path.Combine(Data, "log.csv"));
                            TreeViewAdv tvFile = Field<TreeViewAdv>(wzd, "tvFile");
                            TreeViewAdv tvTRIKA = Field<TreeViewAdv>(wzd, "tvTRIKA");
                            // tvFile shows the data tree and tvTRIKA shows the measurements read
                            // from the CSV file.
                            TRIKAFileModel files = (TRIKAFileModel)tvFile.Model;
                            TRIKAFileModel read = (TRIKAFileModel)tvTRIKA.Model;
                            // S1 is chosen as the target and M2 as the measurement. btnMoveLeft
                            // puts M2 below S1, then Next goes to the summary.
                            tvFile.SelectedNode = tvFile.FindNode(files.GetPath(files.FindNode("S1", typeof(StringItem))));
                            tvTRIKA.SelectedNode = tvTRIKA.FindNode(read.GetPath(read.FindNode("M2", typeof(MeasurementItem))));
                            Field<Button>(wzd, "btnMoveLeft").PerformClick();
                            Field<Button>(wzd, "btnNext").PerformClick();
                            Finish(wzd);
                        }));
                        Assert.True(wzd.IsDisposed);
                    }

                    // Checking the live model and a reloaded one shows that M2 is in memory, in
                    // the index and in its .TRM file.
                    foreach (TRIKAFileModel m in new[] { model, TestHelpers.LoadModel(dir.Path) })
                    {
                        MeasurementItem item = (MeasurementItem)m.FindNode("S1", typeof(StringItem)).Nodes.Single();
                        // The measurement keeps the customer, object, installation and string
                        // texts from the CSV file, not the names of the tree it was put into.
                        Assert.Equal(new[] { "M2", "Stadtwerke Nord", "7", "1", "3" }, new[] { item.Text, item.CustomerText, item.ObjectText, item.InstallationText, item.StringText });
                        Assert.Equal(new DateTime(2024, 3, 16, 11, 20, 0), item.CapturedStart);
                        Assert.Equal(new[] { 8.7, 36.9, 41.5, 870, 865 }, new[] { item.Isc, item.Uoc, item.TemperatureDevice, item.IrradiationPDevice, item.IrradiationMDevice });
                        Assert.Equal(new[] { 0, 14, 27, 33, 36.9 }, item.RawData.Select(r => r.Voltage));
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A data folder with Kunde / Dach / WR 1 / S1 holding the measurement M1 of
        /// measurement.xml; gives the path of M1's file.
        /// </summary>
        private static string SaveMeasurement(string dir)
        {
            TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir, Drive = "HD" };
            TRIKAFileModel.SetupEmptyModel(model);
            StringItem s1 = new StringItem("S1", true, new InstallationItem("WR 1", true, new ObjectItem("Dach", true, new CustomerItem("Kunde", true, model.Root.Nodes[0]))));
            // GetOrAddChildItem returns the measurement item placed below S1. Its Path is taken
            // before SaveAll writes the file there.
            string file = s1.GetOrAddChildItem(TRIKAXMLReader.GetXMLMeasurement(Path.Combine(Data, "measurement.xml"))).Path;
            model.SaveAll();
            return file;
        }

        /// <summary>
        /// On the wizard's tree page: M1 selected in the data tree, Löschen, Next to the summary
        /// page.
        /// </summary>
        private static void DeleteM1(wzdTRIKA wzd)
        {
            // No files are listed, because only the data tree is needed.
            ShowTreePage(wzd);
            TreeViewAdv tvFile = Field<TreeViewAdv>(wzd, "tvFile");
            TRIKAFileModel files = (TRIKAFileModel)tvFile.Model;
            tvFile.SelectedNode = tvFile.FindNode(files.GetPath(files.FindNode("M1", typeof(MeasurementItem))));
            // Deleting in the wizard only marks M1. The removal happens on Finish, as the next two
            // tests show.
            Field<ToolStripButton>(wzd, "tbDeleteFileNode").PerformClick();
            Field<Button>(wzd, "btnNext").PerformClick();
        }

        /// <summary>
        /// Finish asks exactly one question. Answering Yes removes M1 from memory and from the
        /// reloaded index, and deletes its file.
        /// </summary>
        [Fact]
        public void MeasurementDeletedInTheWizardIsRemovedOnFinishAfterJa()
        {
            using (TempDir dir = new TempDir())
            {
                string file = SaveMeasurement(dir.Path);
                TRIKAFileModel model = TestHelpers.LoadModel(dir.Path);

                using (wzdTRIKA wzd = new wzdTRIKA { FileModel = model })
                {
                    Assert.Equal(1, TestHelpers.CloseDialogs(() =>
                    {
                        DeleteM1(wzd);
                        Finish(wzd);
                    }, DialogResult.Yes));
                    Assert.True(wzd.IsDisposed);
                }

                Assert.Empty(model.FindNode("S1", typeof(StringItem)).Nodes);
                Assert.Empty(TestHelpers.LoadModel(dir.Path).FindNode("S1", typeof(StringItem)).Nodes);
                Assert.False(File.Exists(file));
            }
        }

        /// <summary>
        /// Nein to the confirmation stays on the summary page; the wizard then cancelled leaves
        /// the measurement as it was.
        /// </summary>
        [Fact]
        public void NeinToTheDeleteStaysOnTheSummaryAndKeepsTheMeasurement()
        {
            using (TempDir dir = new TempDir())
            {
                string file = SaveMeasurement(dir.Path);
                TRIKAFileModel model = TestHelpers.LoadModel(dir.Path);

                using (wzdTRIKA wzd = new wzdTRIKA { FileModel = model })
                {
                    Assert.Equal(1, TestHelpers.CloseDialogs(() =>
                    {
                        DeleteM1(wzd);
                        Field<Button>(wzd, "btnNext").PerformClick();
                    }, DialogResult.No));
                    Assert.Same(Field<TabPage>(wzd, "tabPage5"), Field<TabControl>(wzd, "wizardPages1").SelectedTab);
                    Field<Button>(wzd, "btnCancel").PerformClick();
                }

                Assert.Single(model.FindNode("S1", typeof(StringItem)).Nodes);
                Assert.Single(TestHelpers.LoadModel(dir.Path).FindNode("S1", typeof(StringItem)).Nodes);
                Assert.True(File.Exists(file));
            }
        }
    }
}
