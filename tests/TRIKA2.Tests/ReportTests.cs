/*
 * Builds a small saved measurement tree and feeds it to the report data classes, the chart control
 * and the print path. The tests check the data sources each report gets, titles and localisation,
 * how flagged points are treated in the curve tables, current interpolation, and menu syncing of a
 * chart series. Module and Measurement are internal helpers that build one consistent string of
 * ten modules. Each test instance owns its own TempDir and removes it in Dispose.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Microsoft.Reporting.WinForms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Reports;
using Xunit;

namespace TRIKA2.Tests
{
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so every test gets a fresh folder that
        /// Dispose deletes afterwards.
        /// </summary>
        private readonly TempDir dir = new TempDir();

        /// <summary>
        /// Runs once, before the first test of the class. The handler is therefore in place
        /// whichever test loads a report first. For any other resource name it returns null and
        /// leaves resolution as it was.
        /// </summary>
        static ReportTests()
        {
            // RDLCLocalizer reads the reports from the assembly at Application.ExecutablePath,
            // which under the test runner is the runner: its missing resources come from TRIKA2.
            AppDomain.CurrentDomain.ResourceResolve += (s, e) => e.Name.StartsWith("Miritra.Zaltanex.TRI_KA_2.Reports.") ? typeof(ctrChart).Assembly : null;
        }

        public void Dispose()
        {
            dir.Dispose();
        }

        /// <summary>
        /// A valid 250 W module of its own catalogue.
        /// </summary>
        internal static SolarModule Module()
        {
            // The manufacturer hangs under a fresh model's root, not under the shared module
            // catalogue.
            SolarModule module = new SolarModule("TW 250", false, new Manufacturer("Testwerk", false, new TRIKAFileModel().Root))
            {
                // With 250 W per module, ten modules give 2500 W nominal and eight give 2000 W.
                // The installation report expects exactly these values.
                Manufacturer = "Testwerk", Pmpp = 250, ModuleLength = 1650, ModuleWidth = 990
            };
            module.Celltech.Tech = Celltech.ZELLENTYP_MONOKRISTALLIEN;
            module.Umpp = 30.5;
            module.Impp = 8.2;
            module.Uoc = 37.6;
            module.Isc = 8.8;
            return module;
        }

        /// <summary>
        /// Customer / object / installation / string of ten modules / measurement of 41 points
        /// at 800 W/m² and 40 °C, saved to dir.
        /// </summary>
        internal static MeasurementItem Measurement(string dir, SolarModule module)
        {
            TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir, Drive = "HD" };
            TRIKAFileModel.SetupEmptyModel(model);
            CustomerItem customer = new CustomerItem("Stadtwerke Nord", true, model.Root.Nodes[0]) { Contact = "Hafenstr. 5" };
            InstallationItem installation = new InstallationItem("WR 1", true, new ObjectItem("Dach Süd", true, customer));
            StringItem str = new StringItem("String 1", true, installation) { Module = module, ModuleCount = 10 };
            MeasurementItem measurement = new MeasurementItem("Messung 1", true, str)
            {
                Isc = 7, Uoc = 350, CapturedStart = new DateTime(2024, 6, 3, 11, 0, 0), CapturedEnd = new DateTime(2024, 6, 3, 11, 0, 2),
                TRIKASN = "1001", TRISENSN = "2001"
            };
            measurement.IrradiationM = 800;
            measurement.Temperature = 40;
            // Makes 41 points, i = 0 to 40, with the voltage rising in 8.75 V steps from 0 to 350.
            // The current 7·(1−e^((u−350)/25)) is about 7 at 0 V and exactly 0 at 350 V. For
            // example, i = 20 gives u = 175 and a current of about 6.994.
            for (int i = 0; i <= 40; i++)
            {
                double u = 350.0 * i / 40;
                measurement.RawData.Add(new RawData { Voltage = u, Current = 7 * (1 - Math.Exp((u - 350) / 25)) });
            }
            model.SaveAll();
            return measurement;
        }

        private static DataTable Table(LocalReport report, string name)
        {
            // Single throws if no data source, or more than one, has that name.
            return (DataTable)report.DataSources.Single(s => s.Name == name).Value;
        }

        private static void AssertLocalised(LocalReport report, string title, params string[] sources)
        {
            // The data source names must match in exact order. Any "::" left in the definition
            // fails the check.
            Assert.Equal(sources, report.DataSources.Select(s => s.Name));
            Assert.Equal(title, report.Title);
            Assert.DoesNotContain("::", report.Definition);
        }

        [Fact]
        public void CustomerReportListsTheCheckedObjectsWithTheirStcPower()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            CustomerItem customer = (CustomerItem)m.Parent.Parent.Parent.Parent;
            // An object not ticked for printing is left out, which the Single below relies on.
            new ObjectItem("Dach Nord", true, customer) { PrintCheckState = CheckState.Unchecked };
            LocalReport report = new LocalReport();

            new dataCustomerReport(report) { Item = customer };

            AssertLocalised(report, "Kundenbericht", "dsFields", "dsObjects");
            Assert.Equal("Kundendaten: Stadtwerke Nord (Hafenstr. 5)", Table(report, "dsFields").Rows[0]["CustomerData"]);
            DataRow row = Table(report, "dsObjects").Rows.Cast<DataRow>().Single();
            Assert.Equal("Dach Süd", row["Name"]);
            // The only measurement supplies the object's STC power, compared to six decimal
            // places.
            Assert.Equal(m.Power_STC, (double)row["PowerSTC"], 6);
        }

        [Fact]
        public void ObjectReportListsTheCheckedInstallationsWithTheirStcPower()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            ObjectItem obj = (ObjectItem)m.Parent.Parent.Parent;
            new InstallationItem("WR 2", true, obj) { PrintCheckState = CheckState.Unchecked };
            LocalReport report = new LocalReport();

            new dataObjectReport(report) { Item = obj };

            AssertLocalised(report, "Messpunktbericht", "dsFields", "dsCustomers");
            DataRow row = Table(report, "dsCustomers").Rows.Cast<DataRow>().Single();
            Assert.Equal("WR 1", row["Name"]);
            Assert.Equal(m.Power_STC, (double)row["PowerSTC"], 6);
        }

        [Fact]
        public void InstallationReportListsTheCheckedStringsAndTheirTotal()
        {
            SolarModule module = Module();
            MeasurementItem m = Measurement(dir.Path, module);
            InstallationItem installation = (InstallationItem)m.Parent.Parent;
            // String 2 has modules but no measurement, so its STC power is 0.0. String 3 is
            // unticked for printing and gets no row.
            new StringItem("String 2", true, installation) { Module = module, ModuleCount = 8 };
            new StringItem("String 3", true, installation) { Module = module, PrintCheckState = CheckState.Unchecked };
            LocalReport report = new LocalReport();

            new dataInstallationReport(report) { Item = installation };

            AssertLocalised(report, "Messortbericht", "dsFields", "dsTblStrings", "dsInstallationItem", "dsCustomer");
            // The rows are the ticked strings followed by Total. Nominal power is 2500 + 2000 =
            // 4500, and the total STC power comes from String 1 alone.
            Assert.Equal(new object[] { "String 1", 2500.0, m.Power_STC, "String 2", 2000.0, 0.0, "Total", 4500.0, m.Power_STC },
                Table(report, "dsTblStrings").Rows.Cast<DataRow>().SelectMany(r => new[] { r["Name"], r["PowerNom"], r["PowerSTC"] }));
            // The deviation is formatted with the current culture on both sides, so it compares
            // the same way anywhere. For example, an STC power of 4050 gives "-10.0 %" with a dot
            // separator.
            Assert.Equal(string.Format("{0:F1} %", (m.Power_STC - 4500) / 4500 * 100), Table(report, "dsTblStrings").Rows[2]["PowerDev"]);
            // Data source 3 is dsCustomer, and its binding's current item is the installation's
            // grandparent.
            Assert.Same(installation.Parent.Parent, ((BindingSource)report.DataSources[3].Value).Current);
        }

        [Fact]
        public void StringReportHandsTheCurvesOfTheCheckedMeasurementLeavingFlaggedPointsOut()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            // Point 20 is flagged so the test can check how that row is treated.
            m.RawData[20].Flag = 1;
            ctrChart chart = new ctrChart();
            LocalReport report = new LocalReport();

            new dataStringReport(report)
            {
                RawSerie = chart.RawSerie, PUISerie = chart.PUISerie, STCSerie = chart.STCSerie, PUISTCSerie = chart.PUISTCSerie,
                IdealSTCSerie = chart.IdealSTCSerie, IdealPUISTCSerie = chart.IdealPUISTCSerie, Item = (StringItem)m.Parent
            };

            AssertLocalised(report, "Stringbericht", "dsFields", "dsCurves", "dsSeriesParams", "dsChartParams", "dsStringItem", "dsMeasurement", "dsCustomer");
            DataTable curves = Table(report, "dsCurves");
            // The curve table always has 100 rows, while the raw data has only 41 points. Rows
            // past the data hold DBNull.
            Assert.Equal(100, curves.Rows.Count);
            Assert.Equal(m.VoltageSTC(19), curves.Rows[19]["VoltageSTC"]);
            // The string report leaves the flagged point out of the table, giving DBNull at row
            // 20.
            Assert.Equal(DBNull.Value, curves.Rows[20]["VoltageSTC"]);
            Assert.Equal(DBNull.Value, curves.Rows[41]["CurrentSTC"]);
            // The ideal curve comes from the string and fills all 100 rows.
            Assert.Equal(((StringItem)m.Parent).VoltageSTCIdeal(99), curves.Rows[99]["VoltageIdeal"]);
            Assert.Equal(new object[] { 50.0, 400.0, 10.0 }, Table(report, "dsChartParams").Rows[0].ItemArray.Take(3));
            // Data source 5 is dsMeasurement, and its current item is the one ticked measurement.
            Assert.Same(m, ((BindingSource)report.DataSources[5].Value).Current);
        }

        [Fact]
        public void MeasurementReportHandsItsCurvesHoldingTheValueOverFlaggedPoints()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            m.RawData[20].Flag = 1;
            ctrChart chart = new ctrChart();
            LocalReport report = new LocalReport();

            new dataMeasurementReport(report)
            {
                RawSerie = chart.RawSerie, PUISerie = chart.PUISerie, STCSerie = chart.STCSerie, PUISTCSerie = chart.PUISTCSerie,
                IdealSTCSerie = chart.IdealSTCSerie, IdealPUISTCSerie = chart.IdealPUISTCSerie, Item = m
            };

            // The measurement report takes its title from the measurement's name.
            AssertLocalised(report, "Messung 1", "dsRepMeasurment", "dsCurves", "dsSeriesParams", "dsChartParams", "dsMeasurementItem", "dsStringItem");
            Assert.Contains("Strom I in A", report.Definition);
            Assert.Equal("Kunde: Stadtwerke Nord / Messpunkt: Dach Süd / Messort: WR 1 / String: String 1", Table(report, "dsRepMeasurment").Rows[0]["Info"]);
            DataTable curves = Table(report, "dsCurves");
            Assert.Equal(100, curves.Rows.Count);
            Assert.Equal(m.VoltageRaw(19), curves.Rows[19]["VoltageRaw"]);
            // Unlike the string report, the measurement report repeats row 19's value at the
            // flagged row 20. From row 21 on it uses the real values again.
            Assert.Equal(m.VoltageRaw(19), curves.Rows[20]["VoltageRaw"]);
            Assert.Equal(m.CurrentSTC(21), curves.Rows[21]["CurrentSTC"]);
            Assert.Equal(DBNull.Value, curves.Rows[41]["VoltageRaw"]);
        }

        [Fact]
        public void ChartShowsTheMeasurementsCurvesWithoutDarkPointsOnRoundedAxes()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            // A point flagged as dark data must not be drawn.
            m.RawData[20].Flag = (int)Device.RecordInformationFlag.DarkData;

            ctrChart chart = new ctrChart { Item = m };

            Chart main = (Chart)chart.Controls.Find("chartMain", true).Single();
            Assert.True(main.Visible);
            // The chart draws the 41 points minus the dark one, so 40 each.
            Assert.Equal(40, main.Series["serRaw"].Points.Count);
            Assert.Equal(40, main.Series["serSTC"].Points.Count);
            // The ideal STC curve reaches 10 modules × 37.6 V = 376 V. The X axis therefore ends
            // at the next round mark, 400, with a step of 50.
            Assert.Contains(main.Series["serIdealSTC"].Points, p => p.XValue == 376);
            Assert.Equal(new[] { 50.0, 400, 2, 10 }, new[] { main.ChartAreas["All"].AxisX.Interval, main.ChartAreas["All"].AxisX.Maximum,
                main.ChartAreas["All"].AxisY.Interval, main.ChartAreas["All"].AxisY.Maximum });
        }

        [Fact]
        public void CurrentAtAVoltageIsInterpolatedBetweenThePointsAroundIt()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            SolarModule module = ((StringItem)m.Parent).Module;

            // The current at the voltage midway between raw points 11 and 12 must equal the mean
            // of their currents, which shows it is interpolated linearly.
            Assert.Equal((m.RawData[11].Current + m.RawData[12].Current) / 2, m.Get_I_at((m.VoltageRaw(11) + m.VoltageRaw(12)) / 2), 6);
            Assert.Equal((m.CurrentSTC(11) + m.CurrentSTC(12)) / 2, m.Get_I_STC_at((m.VoltageSTC(11) + m.VoltageSTC(12)) / 2), 6);
            // The string's ideal STC current is taken from the module's ideal arrays, here between
            // indices 50 and 51.
            Assert.Equal((module.CurrentSTCIdeal[50] + module.CurrentSTCIdeal[51]) / 2,
                ((StringItem)m.Parent).Get_I_STC_at((module.VoltageSTCIdeal[50] + module.VoltageSTCIdeal[51]) / 2), 6);
        }

        [Fact]
        public void StringWithCableLossAndNoTickedMeasurementHasNoCableVoltageDrop()
        {
            MeasurementItem m = Measurement(dir.Path, Module());
            StringItem str = (StringItem)m.Parent;
            // Cable loss is on, but with the only measurement unticked there is no voltage drop to
            // show, only the NA text.
            str.CableLossOn = true;
            m.IsChecked = false;

            Assert.Equal(Miritra.Zaltanex.TRI_KA_2.Resources.Strings.NA, str.CL_ULCable_str);
        }

        /// <summary>
        /// A menu taken off a series no longer follows the changes made in another of its menus.
        /// </summary>
        [Fact]
        public void UnregisteredSeriesMenuIsLeftAsItIs()
        {
            // The test works on the raw series of a fresh chart, which starts from its current
            // LineWidth.
            SerieAppearance serie = new ctrChart().RawSerie;
            ToolStripDropDownButton gone = new ToolStripDropDownButton(), kept = new ToolStripDropDownButton();
            new ToolStrip().Items.AddRange(new ToolStripItem[] { gone, kept });
            serie.RegisterMenu(gone);
            serie.RegisterMenu(kept);
            int width = serie.LineWidth;

            serie.UnRegisterMenu(gone);
            // The second combo box holds index width − 1 for the current width. Setting width % 12
            // is always a different index. For example, width 3 sits at index 2, and choosing
            // index 3 changes the width through the kept menu.
            kept.DropDownItems.OfType<ToolStripComboBox>().ElementAt(1).SelectedIndex = width % 12;

            Assert.Equal(width - 1, gone.DropDownItems.OfType<ToolStripComboBox>().ElementAt(1).SelectedIndex);
            // Puts the line width back after the change made through the kept menu.
            serie.LineWidth = width;
        }

        [Theory]
        [InlineData(4, "rpCustomer", null)]
        [InlineData(4, "rpString", "Select Measurment or String Item for Report")]
        [InlineData(0, "rpMeasurement", null)]
        [InlineData(1, "rpMeasurement", "Select Measurment Item for Report")]
        public void PrintOpensThePreviewOfALevelThatIsThereAndNamesAMissingOne(int up, string type, string message)
        {
            BaseItem item = Measurement(dir.Path, Module());
            // Climbs up from the measurement: 0 steps stays on it, 1 reaches the string and 4
            // reaches the customer.
            for (int i = 0; i < up; i++)
            {
                item = item.Parent;
            }
            ctrChart chart = new ctrChart { Item = item };

            Exception error = null;
            // Print either opens a preview dialog, which CloseDialogs closes and counts, or
            // throws. Record.Exception captures the throw so both cases can be checked.
            int dialogs = TestHelpers.CloseDialogs(() => error = Record.Exception(() => chart.Print((ctrChart.ReportType)Enum.Parse(typeof(ctrChart.ReportType), type))));

            Assert.Equal(message, error?.Message);
            // A level that exists opens exactly one preview. A missing level, such as rpString
            // from a customer, throws with the message given and opens no dialog.
            Assert.Equal(message == null ? 1 : 0, dialogs);
        }
    }
}
