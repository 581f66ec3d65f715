/*
 * Tests of editing in the main window: item panels, new, delete and move in the data tree, custom
 * modules, edit states and the measurement panel. Each test gets a fresh instance from xUnit, so
 * the constructor builds a new data folder holding one measurement and a new frmMain for every
 * test. Item walks the live model by child indexes and Reloaded walks a model freshly read from
 * disk, so each test can check that an edit reached the files.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Microsoft.Reporting.WinForms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Miritra.Zaltanex.TRI_KA_2.Reports;
using Xunit;

namespace TRIKA2.Tests
{
    /// <summary>
    /// Editing in the main window: panels and tree operations, with the files they write.
    /// </summary>
    [Collection("AppData")]
    public class EditTests : IDisposable
    {
        /// <summary>
        /// Disposed in Dispose, which removes the folder and everything the test wrote.
        /// </summary>
        private readonly TempDir dir = new TempDir();
        private readonly frmMain form;

        public EditTests()
        {
            // Set before frmMain is built and cleared in Dispose, so it points into this test's
            // temporary folder only.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir.Path);
            // The data is created under "Data" before the window opens on that folder. Item(0, 0,
            // 0, 0, 0) is then the measurement "Messung 1", three levels below the object "Dach
            // Süd".
            ReportTests.Measurement(Path.Combine(dir.Path, "Data"), ReportTests.Module());
            form = new frmMain(Path.Combine(dir.Path, "Data"));
        }

        /// <summary>
        /// A module still in edit mode asks about its changes while the panel is disposed.
        /// </summary>
        public void Dispose()
        {
            // CloseDialogs answers the questions that disposing the form may raise, such as a
            // module still in edit mode.
            TestHelpers.CloseDialogs(form.Dispose);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            dir.Dispose();
        }

        /// <summary>
        /// Aggregate starts at the root item and follows one child index per argument. Item() is
        /// the root, and Item(0, 0) is the first object of the first customer.
        /// </summary>
        private BaseItem Item(params int[] path)
        {
            return path.Aggregate(form.model.Root.Nodes[0], (item, i) => item.Nodes[i]);
        }

        private BaseItem Reloaded(params int[] path)
        {
            return path.Aggregate(TestHelpers.LoadModel(form.model.BaseDir).Root.Nodes[0], (item, i) => item.Nodes[i]);
        }

        [Fact]
        public void NewItemIsSavedAtOnceAndAPanelEditIsSavedWhenAnotherItemIsSelected()
        {
            // With the customer selected, New adds a second object, "neuer Messpunkt 2", and the
            // reload shows it is written at once.
            form.SelectItem(Item(0));
            form.mnuNew_Click(null, null);
            BaseItem added = Item(0, 1);
            Assert.Equal("neuer Messpunkt 2", Reloaded(0, 1).Text);

            // These changes are made in memory only. Selecting the string and then the customer is
            // what has to save both of them.
            added.Text = "Scheune";
            ((StringItem)Item(0, 0, 0, 0)).ModuleCount = 12;
            form.SelectItem(Item(0, 0, 0, 0));
            form.SelectItem(Item(0));

            Assert.Equal("Scheune", Reloaded(0, 1).Text);
            Assert.Equal(12, ((StringItem)Reloaded(0, 0, 0, 0)).ModuleCount);
        }

        /// <summary>
        /// One question is asked either way. Yes removes the object and its folder, leaving 0
        /// objects. No keeps 1 object and its folder.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Yes, 0)]
        [InlineData(DialogResult.No, 1)]
        public void DeleteAsksAndRemovesTheItemWithItsFolder(DialogResult answer, int left)
        {
            string objectDir = Item(0, 0).Dir;
            form.SelectItem(Item(0, 0));

            Assert.Equal(1, TestHelpers.CloseDialogs(() => form.mnuDelete_Click(null, null), answer));

            Assert.Equal(left, Reloaded(0).Nodes.Count);
            Assert.Equal(left == 1, Directory.Exists(objectDir));
        }

        [Fact]
        public void MovedMeasurementIsFileAndIndexEntryOfItsNewString()
        {
            BaseItem installation = Item(0, 0, 0);
            // The new string is saved first, so it exists on disk before the measurement moves
            // into it.
            StringItem second = (StringItem)TRIKAFileModel.AddNewChildItem(installation);
            second.SaveToFile();
            MeasurementItem measurement = (MeasurementItem)Item(0, 0, 0, 0, 0);
            string oldPath = measurement.Path;

            // After the move, the old file is gone, the old string is empty on reload, and the
            // measurement loads as the first child of the second string with its text, 41 points
            // and Uoc 350 intact.
            TRIKAFileModel.MoveItem(measurement, second);

            Assert.False(File.Exists(oldPath));
            Assert.Empty(Reloaded(0, 0, 0, 0).Nodes);
            MeasurementItem moved = (MeasurementItem)Reloaded(0, 0, 0, 1, 0);
            Assert.Equal(("Messung 1", 41, 350.0), (moved.Text, moved.RawData.Count, moved.Uoc));
        }

        [Fact]
        public void MovedInstallationTakesItsFolderAlong()
        {
            BaseItem installation = Item(0, 0, 0);
            string oldDir = installation.Dir;
            // The new object is saved so it exists on disk. It is the customer's second child,
            // index 1.
            BaseItem obj = TRIKAFileModel.AddNewChildItem(Item(0));
            obj.SaveToFile();

            // The measurement now loads from (0, 1, 0, 0, 0), and the old installation folder must
            // be gone.
            TRIKAFileModel.MoveItem(installation, obj);

            Assert.False(Directory.Exists(oldDir));
            Assert.Empty(Reloaded(0, 0).Nodes);
            Assert.Equal("Messung 1", Reloaded(0, 1, 0, 0, 0).Text);
        }

        /// <summary>
        /// The shown string's panel with a new custom module added (edit mode); gives its tool
        /// strip's items.
        /// </summary>
        private ToolStripItemCollection AddCustomModule(out Control panel)
        {
            // The module database is copied into SolarModules.DBPath and reloaded into memory
            // before the form is shown, so the manufacturer list is filled.
            IOHelpers.CopyDirectory(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModDB")), new DirectoryInfo(SolarModules.DBPath));
            form.UpdateSolarModulesInMem();
            form.Show();
            form.SelectItem(Item(0, 0, 0, 0));
            panel = form.Controls.Find("ctrStringItem1", true)[0];
            ((ComboBox)panel.Controls.Find("cbxManufacturer", true)[0]).SelectedIndex = 1;
            ToolStripItemCollection tools = ((ToolStrip)panel.Controls.Find("toolStripModule", true)[0]).Items;
            // tbAdd puts the panel into edit mode with a new module. The tool strip is returned so
            // callers can save, abort or delete it.
            tools["tbAdd"].PerformClick();
            return tools;
        }

        [Fact]
        public void DeletingTheCustomModuleOfTheShownStringLeavesItTheStandardModule()
        {
            ToolStripItemCollection tools = AddCustomModule(out _);
            // Abort leaves edit mode first. Then Delete asks one question, answered Yes, and
            // selecting the customer saves the string, which falls back to "[Standard]".
            tools["tbAbort"].PerformClick();

            Assert.Equal(1, TestHelpers.CloseDialogs(() =>
            {
                tools["tbDelete"].PerformClick();
                form.SelectItem(Item(0));
            }, DialogResult.Yes));

            Assert.Equal("[Standard]", ((StringItem)Reloaded(0, 0, 0, 0)).Module.Text);
        }

        [Fact]
        public void CancelToTheUnsavedModuleQuestionKeepsTheStringShownInEditModeAndTheWindowOpen()
        {
            // Leaving the string while its new module is unsaved asks one question. The default
            // answer closed here keeps the string selected and the panel in edit mode. Closing the
            // window asks again and the window stays visible.
            AddCustomModule(out Control panel);

            Assert.Equal(1, TestHelpers.CloseDialogs(() => form.SelectItem(Item(0))));

            Assert.Same(Item(0, 0, 0, 0), ((TreeViewAdv)form.Controls.Find("tvData", true)[0]).SelectedNode.Tag);
            Assert.True(((ctrStringItem)panel).ModuleEditMode);
            Assert.Equal(1, TestHelpers.CloseDialogs(form.Close));
            Assert.True(form.Visible);
        }

        [Fact]
        public void AbortOnANewModuleAfterAnEditedOneKeepsTheNewModulesOwnValues()
        {
            // A module is edited, saved, put back into edit mode and saved again. Then a new
            // module is added and aborted. The aborted module must have its own text and an Umpp
            // of 0, not the edited module's values.
            ToolStripItemCollection tools = AddCustomModule(out _);
            SolarModule edited = ((StringItem)Item(0, 0, 0, 0)).Module;
            edited.Umpp = 30;
            edited.Impp = 8;
            edited.Uoc = 37;
            edited.Isc = 9;
            tools["tbSave"].PerformClick();
            tools["tbEdit"].PerformClick();
            tools["tbSave"].PerformClick();

            tools["tbAdd"].PerformClick();
            SolarModule added = ((StringItem)Item(0, 0, 0, 0)).Module;
            tools["tbAbort"].PerformClick();

            Assert.NotEqual(edited.Text, added.Text);
            Assert.Equal(0, added.Umpp);
        }

        /// <summary>
        /// WriteValue stands for the Tab that validates each combo box.
        /// </summary>
        [Fact]
        public void CellTechnologyGivesTheModuleItsMeasuringMethodAndLeavesTheMethodListAsItIs()
        {
            AddCustomModule(out Control panel);
            ComboBox method = (ComboBox)panel.Controls.Find("cbxMeasMethod", true)[0];
            ComboBox tech = (ComboBox)panel.Controls.Find("cbxCellTech", true)[0];

            // The method is set to index 1 and written. Choosing monocrystalline cells then sets
            // the module's method to TRIKA1, and the box moves to index 2, which is TRIKA1 in its
            // list of NotSet, STANDARD, TRIKA1. The list itself stays the same.
            method.SelectedIndex = 1;
            method.DataBindings[0].WriteValue();
            tech.SelectedItem = new CelltechItem { Tech = Celltech.ZELLENTYP_MONOKRISTALLIEN };
            tech.DataBindings[0].WriteValue();

            Assert.Equal(MeasMethod.TRIKA1, ((StringItem)Item(0, 0, 0, 0)).Module.MeasureMethod.Met);
            Assert.Equal(2, method.SelectedIndex);
            Assert.Equal("NotSet,STANDARD,TRIKA1", string.Join(",", method.Items.Cast<MeasMethodItem>().Select(m => m.Met)));
        }

        [Fact]
        public void PreviewLeavesTheMeasurementAsItIs()
        {
            // The file text is read before the preview, so the rewritten file can be compared with
            // it.
            MeasurementItem measurement = (MeasurementItem)Item(0, 0, 0, 0, 0);
            string file = File.ReadAllText(measurement.Path);

            using (dlgMeasurementItem dlg = new dlgMeasurementItem { Item = measurement })
            {
                dlg.Show();
                dlg.Close();
            }

            // Opening and closing the preview must not mark the measurement as changed, and saving
            // it again must give the same file.
            Assert.Equal(BaseItem.ItemEditState.notSet, measurement.EditState);
            measurement.SaveToFile();
            Assert.Equal(file, File.ReadAllText(measurement.Path));
        }

        [Fact]
        public void TickInTheTreeIsSavedAndPutsTheObjectIntoTheCustomerReport()
        {
            // The object is unchecked first, so the tick below has a visible effect.
            Item(0, 0).PrintCheckState = CheckState.Unchecked;
            // The data tree control's first child control is a TreeView. The node path goes root,
            // customer, object.
            TreeNode objectNode = ((TreeView)form.Controls.Find("tvData", true)[0].Controls[0]).Nodes[0].Nodes[0].Nodes[0];
            Assert.False(objectNode.Checked);

            objectNode.Checked = true;

            LocalReport report = new LocalReport();
            new dataCustomerReport(report) { Item = (CustomerItem)Item(0) };
            // The customer report's second data source must now hold exactly one object row. The
            // reload shows the tick was saved as Checked.
            Assert.Equal("Dach Süd", ((DataTable)report.DataSources[1].Value).Rows.Cast<DataRow>().Single()["Name"]);
            Assert.Equal(CheckState.Checked, Reloaded(0, 0).PrintCheckState);
        }

        [Theory]
        [InlineData("notSet", "Changed", "Changed")]
        [InlineData("Added", "Changed", "Added")]
        [InlineData("Removed", "notSet", "notSet")]
        public void EditStateLeavesNotSetOnlyToGoBackToIt(string from, string to, string result)
        {
            // Trace of the three rows: notSet to Changed gives Changed; Added to Changed stays
            // Added; Removed to notSet gives notSet.
            ObjectItem item = new ObjectItem { EditState = (BaseItem.ItemEditState)Enum.Parse(typeof(BaseItem.ItemEditState), from) };

            item.EditState = (BaseItem.ItemEditState)Enum.Parse(typeof(BaseItem.ItemEditState), to);

            Assert.Equal(result, item.EditState.ToString());
        }

        [Fact]
        public void MeasurementPanelEditorsFollowTheShownMeasurementAndStayOffWhileEditingIsOff()
        {
            MeasurementItem measured = (MeasurementItem)Item(0, 0, 0, 0, 0);
            // A NaN temperature makes this measurement's temperature unknown.
            MeasurementItem unknown = new MeasurementItem("Messung 2", true, Item(0, 0, 0, 0)) { Temperature = double.NaN };
            using (ctrMeasurmentItem panel = new ctrMeasurmentItem { Item = measured })
            {
                NumericUpDown temperature = (NumericUpDown)panel.Controls.Find("edtTemperature", true)[0];

                // Showing the unknown measurement must leave the temperature editor with no
                // binding.
                panel.Item = unknown;
                Assert.Empty(temperature.DataBindings);

                // With editing off, showing the measured item again must keep the editor disabled.
                panel.EditEnabled = false;
                panel.Item = measured;
                Assert.False(temperature.Enabled);
            }
        }

        [Fact]
        public void MeasurementPanelShowsTheValuesConvertedToStc()
        {
            // The coefficients enter divided by 1000. Isc: 8.5 · (1 + 0.0005 · (25 − 45)) ·
            // 1000/900 = 8.5 · 0.99 / 0.9 = 9.35. Uoc: 360 · (1 + 0.06 · ln(1000/900) − 0.0032 ·
            // (25 − 45)) = 360 · 1.07032 = 385.316.
            SolarModule module = ReportTests.Module();
            module.TK_Uoc = -3.2;
            module.TK_Isc = 0.5;
            MeasurementItem measurement = ReportTests.Measurement(Path.Combine(dir.Path, "Other"), module);
            measurement.Isc = 8.5;
            measurement.Uoc = 360;
            measurement.IrradiationM = 900;
            measurement.Temperature = 45;

            // Isc·(1 + α(25 − T))·1000/G and Uoc·(1 + 0.06·ln(1000/G) + β(25 − T)), α and β from the module
            Assert.Equal(9.35, measurement.Isc_STC, 2);
            Assert.Equal(385.316, measurement.Uoc_STC, 3);
            using (ctrMeasurmentItem panel = new ctrMeasurmentItem { Item = measurement })
            {
                // The panel shows Isc with two decimals and Uoc rounded to whole volts.
                Assert.Equal(("9.35 A", "385 V"), (panel.Controls.Find("lblIscSTC", true)[0].Text, panel.Controls.Find("lblUocSTC", true)[0].Text));
            }
        }
    }
}
