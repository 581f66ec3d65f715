/*
 * Tests for the object configurator wizard. They drive the wizard as a user would and reach its
 * private controls and its configuration tree by reflection. RunWizard opens the wizard modally.
 * When it appears, RunWizard lets a test change the configuration tree and then clicks Next twice,
 * once to reach the summary and once to finish. SavedTree writes a four-level data folder to disk
 * and loads it back, so tests start from persisted data. Tree shapes are compared as Names
 * strings, both on the live model and on a model reloaded from disk, which checks memory and files
 * together.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Xunit;

namespace TRIKA2.Tests
{
    public class ConfiguratorTests
    {
        /// <summary>
        /// Builds the string depth-first in node order, with children in parentheses and a leaf
        /// giving "Text()". For example, a customer holding one object with no children gives
        /// "Kunde(Dach())".
        /// </summary>
        private static string Names(BaseItem item)
        {
            return item.Text + "(" + string.Join(",", item.Nodes.Select(Names)) + ")";
        }

        /// <summary>A private field of the wizard (its controls and its configuration tree).</summary>
        private static T Field<T>(wzdObjectConfigurator wzd, string name)
        {
            // GetField returns null when no private instance field has that exact name, so a
            // renamed control fails here with a NullReferenceException rather than an assertion
            // message.
            return (T)typeof(wzdObjectConfigurator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wzd);
        }

        /// <summary>
        /// Runs the wizard as the main window does (modal on item), lets configure change its
        /// configuration tree, then clicks Next (summary) and Finish; the wizard closes itself
        /// when the apply is done.
        /// </summary>
        private static void RunWizard(TRIKAFileModel model, BaseItem item, System.Action<BaseItem> configure)
        {
            // Item and FileModel are both set before ShowDialog, the same pair the main window
            // hands over. Tests then work on the wizard's own tree in _item, not on the item
            // passed in.
            using (wzdObjectConfigurator wzd = new wzdObjectConfigurator { Item = item, FileModel = model })
            using (Timer timeout = new Timer { Interval = 30000 })
            {
                // This is a WinForms timer, so Tick runs on the dialog's UI thread. Setting
                // DialogResult to Abort closes the modal wizard, so a hang shows up as a failed OK
                // assertion after 30000 ms instead of blocking the run.
                timeout.Tick += (s, e) => wzd.DialogResult = DialogResult.Abort;
                // Shown fires once the modal message loop is running, so the clicks run inside
                // ShowDialog. Clicking before ShowDialog would act on a wizard that isn't open
                // yet.
                wzd.Shown += (s, e) =>
                {
                    timeout.Start();
                    // The timer is started first so that configure and both clicks fall inside the
                    // timeout.
                    configure(Field<BaseItem>(wzd, "_item"));
                    // The first click moves to the summary page and the second finishes. The
                    // wizard closes itself once the apply is done, which is what lets ShowDialog
                    // return.
                    Field<Button>(wzd, "btnNext").PerformClick();
                    Field<Button>(wzd, "btnNext").PerformClick();
                };
                // OK means the apply ran to the end. Abort means the timeout fired.
                Assert.Equal(DialogResult.OK, wzd.ShowDialog());
            }
        }

        /// <summary>A data folder with Kunde A / Dach / WR 1 / String 1, loaded as the program loads it.</summary>
        private static TRIKAFileModel SavedTree(string dir)
        {
            // Drive "HD" becomes the text of the root item, which is why every expected string
            // starts with "HD(".
            TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir, Drive = "HD" };
            TRIKAFileModel.SetupEmptyModel(model);
            // Each constructor takes its parent last, so the nested calls attach String 1 to WR 1,
            // WR 1 to Dach, Dach to Kunde A, and Kunde A to the root item.
            new StringItem("String 1", true, new InstallationItem("WR 1", true, new ObjectItem("Dach", true, new CustomerItem("Kunde A", true, model.Root.Nodes[0]))));
            model.SaveAll();
            // The model that is returned is read back from disk, so tests never reuse the objects
            // built above.
            return TestHelpers.LoadModel(dir);
        }

        /// <summary>
        /// The empty model's root has no children, so the wizard's default levels are used. A count
        /// of 2 on the object level and 3 on the string level give 2 × 3 = 6 new strings. A level
        /// with a count above one is numbered ("Messpunkt 1", "Messpunkt 2"), while Messort keeps
        /// its plain name.
        /// </summary>
        [Fact]
        public void ApplyOnTheRootMultipliesByTheCountsNumbersTheNamesCarriesTheModuleAndSaves()
        {
            using (TempDir dir = new TempDir())
            {
                TRIKAFileModel model = TestHelpers.LoadModel(dir.Path);
                SolarModule module = new SolarModule { Text = "M60 250W", Manufacturer = "Solarwatt" };

                // In the wizard's tree, customer.Nodes[0] is the object level and the string sits
                // three levels below the customer.
                RunWizard(model, model.Root.Nodes[0], root =>
                {
                    BaseItem customer = root.Nodes[0];
                    customer.Text = "Stadtwerke Nord";
                    customer.Nodes[0].NewItemCount = 2;
                    StringItem s = (StringItem)customer.Nodes[0].Nodes[0].Nodes[0];
                    s.NewItemCount = 3;
                    s.Module = module;
                    s.ModuleCount = 20;
                });

                // Each object copy gets its own Messort with String 1 to String 3 inside it.
                string strings = "Messort(String 1(),String 2(),String 3())";
                string expected = "HD(Stadtwerke Nord(Messpunkt 1(" + strings + "),Messpunkt 2(" + strings + ")))";
                Assert.Equal(expected, Names(model.Root.Nodes[0]));
                // Follows each object's first child (Messort) and collects its strings: 2 objects
                // × 3 strings = 6.
                var added = model.Root.Nodes[0].Nodes[0].Nodes.SelectMany(o => o.Nodes[0].Nodes).Cast<StringItem>().ToList();
                Assert.Equal(6, added.Count);
                // Assert.Same checks that every new string refers to the very module object that
                // was configured.
                Assert.All(added, s => Assert.Same(module, s.Module));

                TRIKAFileModel loaded = TestHelpers.LoadModel(dir.Path);
                Assert.Equal(expected, Names(loaded.Root.Nodes[0]));
                // After the reload, module identity can no longer be compared, so ModuleCount 20
                // is checked on the second object's strings instead.
                Assert.All(loaded.Root.Nodes[0].Nodes[0].Nodes[1].Nodes[0].Nodes.Cast<StringItem>(), s => Assert.Equal(20, s.ModuleCount));
            }
        }

        /// <summary>
        /// Cancel is pressed on the summary page, after one Next. Comparing the before-string with
        /// both the live model and a reloaded one shows that neither memory nor files were touched.
        /// This test uses no timeout timer.
        /// </summary>
        [Fact]
        public void CancelClosesTheWizardAndLeavesTheDataAsItWas()
        {
            using (TempDir dir = new TempDir())
            {
                TRIKAFileModel model = SavedTree(dir.Path);
                string before = Names(model.Root.Nodes[0]);

                // Unlike RunWizard, this opens the wizard on an existing saved tree.
                using (wzdObjectConfigurator wzd = new wzdObjectConfigurator { Item = model.Root.Nodes[0], FileModel = model })
                {
                    wzd.Shown += (s, e) =>
                    {
                        Field<Button>(wzd, "btnNext").PerformClick();
                        Field<Button>(wzd, "btnCancel").PerformClick();
                    };
                    Assert.Equal(DialogResult.Cancel, wzd.ShowDialog());
                }

                // The text is compared against the same in-memory tree that the wizard was given.
                Assert.Equal(before, Names(model.Root.Nodes[0]));
                Assert.Equal(before, Names(TestHelpers.LoadModel(dir.Path).Root.Nodes[0]));
            }
        }

        /// <summary>
        /// The form is shown modelessly so its controls are created and bound without a message
        /// loop. Selecting the customer and then the object moves the item panel between items.
        /// Text typed afterwards must reach only the object, and the customer must keep its default
        /// text.
        /// </summary>
        [Fact]
        public void TheItemPanelWritesOnlyIntoTheItemItShows()
        {
            TRIKAFileModel model = new TRIKAFileModel();
            TRIKAFileModel.SetupEmptyModel(model);
            using (wzdObjectConfigurator form = new wzdObjectConfigurator { Item = model.Root.Nodes[0], FileModel = model })
            {
                // The configuration tree is read from the wizard's private fields, because tree
                // nodes are found through the ConfigModel's paths.
                form.Show();
                TreeViewAdv tree = Field<TreeViewAdv>(form, "tvConfig");
                TRIKAFileModel config = Field<TRIKAFileModel>(form, "ConfigModel");
                BaseItem customer = Field<BaseItem>(form, "_item").Nodes[0];
                BaseItem objekt = customer.Nodes[0];
                // FindNode needs the model path of an item. Two selections in a row make the panel
                // switch from one item to another, which is the case under test.
                tree.SelectedNode = tree.FindNode(config.GetPath(customer));
                tree.SelectedNode = tree.FindNode(config.GetPath(objekt));
                ctrItemWizard panel = Field<ctrItemWizard>(form, "ctrItemWizard1");
                ((TextBox)typeof(ctrItemWizard).GetField("edtCaption", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).Text = "Dach";
                // ValidateChildren validates the caption box, which is when the bound text is
                // written into the shown item.
                panel.ValidateChildren();

                Assert.Equal("Kunde", customer.Text);
                Assert.Equal("Dach", objekt.Text);
            }
        }

        /// <summary>
        /// depth counts steps down the first-child chain: 1 is Kunde A, 2 is Dach, 3 is WR 1. With
        /// no changes, the start item keeps what it has and gets the wizard's default levels after
        /// it. At depth 3, WR 1 just gains a String after String 1.
        /// </summary>
        [Theory]
        [InlineData(1, "Kunde A(Dach(WR 1(String 1())),Messpunkt(Messort(String())))")]
        [InlineData(2, "Dach(WR 1(String 1()),Messort(String()))")]
        [InlineData(3, "WR 1(String 1(),String())")]
        public void TheStartItemTakesTheNewLevelsBelowItAndKeepsWhatItHas(int depth, string expected)
        {
            using (TempDir dir = new TempDir())
            {
                TRIKAFileModel model = SavedTree(dir.Path);
                BaseItem start = model.Root.Nodes[0];
                // Always follows the first child, which in SavedTree's tree is the only child at
                // each level.
                for (int i = 0; i < depth; i++)
                {
                    start = start.Nodes[0];
                }

                // An empty configure applies the wizard's default configuration unchanged.
                RunWizard(model, start, root => { });

                Assert.Equal(expected, Names(start));
                // Comparing the whole tree with its reloaded copy shows that the additions were
                // saved where they were made.
                Assert.Equal(Names(model.Root.Nodes[0]), Names(TestHelpers.LoadModel(dir.Path).Root.Nodes[0]));
            }
        }

        /// <summary>
        /// The start is Kunde A. Every node on the first-child chain of the wizard's tree gets one
        /// state string: "A" or "-" for Add, then "+" or "-" for Delete, then for Rename.
        /// </summary>
        [Fact]
        public void OnlyLevelsBelowTheStartItemCanBeRenamedOrDeletedAndStringsTakeNoChildren()
        {
            using (TempDir dir = new TempDir())
            {
                TRIKAFileModel model = SavedTree(dir.Path);
                BaseItem start = model.Root.Nodes[0].Nodes[0];

                using (wzdObjectConfigurator wzd = new wzdObjectConfigurator { Item = start, FileModel = model })
                {
                    wzd.Show();
                    TreeViewAdv tree = Field<TreeViewAdv>(wzd, "tvConfig");
                    var states = new System.Collections.Generic.List<string>();
                    // FirstOrDefault returns null at the leaf, which ends the walk after the
                    // string.
                    for (TreeNodeAdv node = tree.Root.Children[0]; node != null; node = node.Children.FirstOrDefault())
                    {
                        // Selecting each node in turn makes the wizard update its toolbar buttons
                        // for that node before they are read.
                        node.IsSelected = true;
                        states.Add((Field<ToolStripButton>(wzd, "tbAddFileNode").Enabled ? "A" : "-")
                            + (Field<ToolStripButton>(wzd, "tbDeleteFileNode").Enabled ? "+" : "-")
                            + (Field<ToolStripButton>(wzd, "tbRenameFileNode").Enabled ? "+" : "-"));
                    }
                    // The first node, above the start item, allows nothing. The start item only
                    // takes children. The two levels below it can also be deleted and renamed. The
                    // last node, a string, can be deleted and renamed but takes no children.
                    Assert.Equal("---,A--,A++,A++,-++", string.Join(",", states));
                }
            }
        }
    }
}
