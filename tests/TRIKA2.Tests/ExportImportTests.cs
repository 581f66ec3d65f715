/*
 * Drives the export and import wizards end to end by showing the forms and pressing their own
 * buttons, then checks the data folders and archives they leave behind. Source builds and saves a
 * small customer tree and reloads it from disk. Export ticks one node, names the archive and
 * finishes. Import reads a file, moves every top-level item of the import tree into the data root
 * and finishes. Finish keeps processing posted work until the wizard hides itself, so its
 * background apply is done before anything is asserted. Names flattens an item tree into one
 * "Type:Text(children)" string that the tests compare whole.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Ionic.Zip;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Xunit;

namespace TRIKA2.Tests
{
    /// <summary>
    /// Run alone: the wizards pump messages for seconds, and CloseDialogs closes every modal
    /// window of the process.
    /// </summary>
    [CollectionDefinition("Wizards", DisableParallelization = true)]
    public class WizardsCollection
    {
    }

    /// <summary>
    /// The export and import wizards driven through their own buttons, fields and trees, the way
    /// a user clicks them (the tree stand-in's inner TreeView takes the check-box clicks).
    /// </summary>
    [Collection("Wizards")]
    public class ExportImportTests
    {
        /// <summary>
        /// Searches the whole control tree, children included. Single throws if the name is missing
        /// or found twice, so a renamed control fails the test at the first lookup.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static TreeNode Node(Form form, string tree, params int[] path)
        {
            // The first child control of the TreeViewAdv is read as a plain TreeView. Each path
            // index goes one level deeper, so (0, 0) is the first child of the first top node. An
            // empty path returns null.
            TreeNodeCollection nodes = ((TreeView)Find<TreeViewAdv>(form, tree).Controls[0]).Nodes;
            TreeNode node = null;
            foreach (int i in path)
            {
                node = nodes[i];
                nodes = node.Nodes;
            }
            return node;
        }

        private static void Next(Form form)
        {
            Find<Button>(form, "btnNext").PerformClick();
        }

        /// <summary>
        /// Clicks Finish on the summary page and runs the apply worker's reports until the wizard
        /// closes itself.
        /// </summary>
        private static void Finish(Form form)
        {
            // On the summary page the Next button acts as Finish. The following assert catches the
            // case where RunPosted returned while the wizard was still open.
            TestHelpers.RunPosted(() => Next(form), () => !form.Visible, 20);
            Assert.False(form.Visible);
        }

        private static string Names(BaseItem item)
        {
            // Works recursively, with children in their stored order. For example, an object with
            // no children inside a customer gives "CustomerItem:Kunde A(ObjectItem:Dach Süd())".
            return item.GetType().Name + ":" + item.Text + "(" + string.Join(",", item.Nodes.Select(Names)) + ")";
        }

        /// <summary>
        /// Customer A with one object, installation, string (on a thin-film module, registered in
        /// the module catalogue) and two measurements; customer B.
        /// </summary>
        private static TRIKAFileModel Source(string dir)
        {
            TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir, Drive = "HD" };
            // SetupEmptyModel creates the drive node that Root.Nodes[0] refers to from here on. It
            // shows up as "RootItem:HD" in every expected tree.
            TRIKAFileModel.SetupEmptyModel(model);
            CustomerItem a = new CustomerItem("Kunde A", true, model.Root.Nodes[0]) { Contact = "Hafenstr. 5" };
            new ObjectItem("Kühlhaus", true, new CustomerItem("Kunde B", true, model.Root.Nodes[0]));
            InstallationItem inst = new InstallationItem("WR 1", true, new ObjectItem("Dach Süd", true, a));
            SolarModule thinFilm = new SolarModule("DS 100", false, new Manufacturer("Dünnschicht", false, SolarModules.Instance)) { Manufacturer = "Dünnschicht" };
            // Marks the module as thin-film through its cell technology, not through its name.
            thinFilm.Celltech.Tech = Celltech.ZELLENTYP_DUENNFILM;
            // The import test reads these string values back as 18, 2, true, 12.0 and true.
            StringItem str = new StringItem("String 1", true, inst) { Module = thinFilm, ShowSTC = true, ModuleCount = 18, StringCount = 2, CableLossOn = true, CableLossLengthA = 12 };
            foreach (string name in new[] { "Mittag", "Abend" })
            {
                // Each measurement gets a MeasID and text built from its name. This lets the
                // import test tell that index 1 is "Abend".
                MeasurementItem m = new MeasurementItem(name, true, str)
                {
                    Isc = 17.8, Uoc = 675, TemperatureDevice = 45, TemperatureUser = 25, TemperatureFlag = MeasurementConditionFlag.User,
                    CapturedStart = new DateTime(2024, 3, 15, 10, 5, 0, DateTimeKind.Utc), TRIKASN = "0005-1234", TRISENSN = "0008-0042", Remark = "leicht bewölkt",
                    MeasID = "4711-" + name, MeasurementText = "Dach " + name,
                };
                // Two raw points are added, one at zero voltage and one at zero current. They must
                // come back in order as "0:17.8 675:0".
                m.RawData.Add(new RawData { Voltage = 0, Current = 17.8 });
                m.RawData.Add(new RawData { Voltage = 675, Current = 0 });
            }
            // The tree is saved and then reloaded, so the wizards work on what persistence keeps
            // rather than on these in-memory objects.
            model.SaveAll();
            return TestHelpers.LoadModel(dir);
        }

        private static void Export(TRIKAFileModel model, string archive, params int[] tick)
        {
            using (wzdExport exp = new wzdExport { FileModel = model })
            {
                exp.Show();
                // Setting Checked on the inner TreeView node goes through the wizard's own check
                // handling. For example, the path (0, 0) ticks the first customer and, with it,
                // its whole subtree.
                Node(exp, "tvFile", tick).Checked = true;
                Next(exp);
                // The second page takes the archive location. The following Next moves on to the
                // summary.
                Find<TextBox>(exp, "edtLocation").Text = archive;
                Next(exp);
                Finish(exp);
            }
        }

        /// <summary>
        /// Reads file, moves each top-level item of the import tree under the data root and
        /// applies.
        /// </summary>
        private static void Import(TRIKAFileModel model, string file)
        {
            using (wzdImport imp = new wzdImport { FileModel = model })
            {
                imp.Show();
                Find<TextBox>(imp, "edtLocation").Text = file;
                Next(imp);
                TreeViewAdv tvFile = Find<TreeViewAdv>(imp, "tvFile");
                TreeViewAdv tvImport = Find<TreeViewAdv>(imp, "tvImport");
                // Repeats until the first import node has no children left. Each pass makes the
                // drive node of the data tree the target and moves the first remaining file item
                // onto it. The loop only ends because each click removes the moved item from the
                // import tree.
                while (tvImport.Root.Children[0].Children.Count > 0)
                {
                    tvFile.SelectedNode = tvFile.Root.Children[0];
                    tvImport.SelectedNode = tvImport.Root.Children[0].Children[0];
                    Find<Button>(imp, "btnMoveLeft").PerformClick();
                }
                Next(imp);
                Finish(imp);
            }
        }

        [Fact]
        public void ExportedCustomerImportsIntoAnotherFolderWithItsValues()
        {
            using (TempDir src = new TempDir())
            using (TempDir dst = new TempDir())
            {
                // The archive is written into the destination folder, apart from the source data.
                string archive = Path.Combine(dst.Path, "kunde.txf");
                // The target model is loaded from an empty Data folder before the archive exists.
                TRIKAFileModel target = TestHelpers.LoadModel(Path.Combine(dst.Path, "Data"));

                int dialogs = TestHelpers.CloseDialogs(() =>
                {
                    // Ticking path (0, 0) exports only Kunde A, which is why Kunde B is absent
                    // from the expected tree.
                    Export(Source(src.Path), archive, 0, 0);
                    Import(target, archive);
                });

                Assert.Equal(0, dialogs);
                using (ZipFile zip = ZipFile.Read(archive))
                {
                    // Every file entry must be AES-256 encrypted. Directory entries are skipped
                    // because they carry no content.
                    Assert.All(zip.Where(z => !z.IsDirectory), z => Assert.Equal(EncryptionAlgorithm.WinZipAes256, z.Encryption));
                }
                string tree = "RootItem:HD(CustomerItem:Kunde A(ObjectItem:Dach Süd(InstallationItem:WR 1(StringItem:String 1(MeasurementItem:Mittag(),MeasurementItem:Abend())))))";
                // The in-memory target is checked first. The same folder is then reloaded from
                // disk to prove that the import was also saved.
                Assert.Equal(tree, Names(target.Root.Nodes[0]));
                TRIKAFileModel loaded = TestHelpers.LoadModel(Path.Combine(dst.Path, "Data"));
                Assert.Equal(tree, Names(loaded.Root.Nodes[0]));
                CustomerItem c = (CustomerItem)loaded.Root.Nodes[0].Nodes[0];
                Assert.Equal("Hafenstr. 5", c.Contact);
                StringItem s = (StringItem)c.Nodes[0].Nodes[0].Nodes[0];
                // The values are compared as boxed objects, so the types must match too: a boxed
                // 12 would not equal the double 12.0.
                Assert.Equal(new object[] { 18, 2, true, 12.0, true }, new object[] { s.ModuleCount, s.StringCount, s.CableLossOn, s.CableLossLengthA, s.ShowSTC });
                MeasurementItem m = (MeasurementItem)s.Nodes[1];
                // Index 1 is the "Abend" measurement. After going through the exported archive,
                // its signature trust is expected to be Trusted.
                Assert.Equal(new object[] { 17.8, 675.0, 25.0, MeasurementConditionFlag.User, "0005-1234", "leicht bewölkt", MeasurementSignatureTrust.Trusted, "4711-Abend", "Dach Abend" },
                    new object[] { m.Isc, m.Uoc, m.TemperatureUser, m.TemperatureFlag, m.TRIKASN, m.Remark, m.SigTrust, m.MeasID, m.MeasurementText });
                // The time is compared after ToUniversalTime, so the check holds whatever
                // DateTimeKind the reload gives back.
                Assert.Equal(new DateTime(2024, 3, 15, 10, 5, 0, DateTimeKind.Utc), m.CapturedStart.ToUniversalTime());
                Assert.Equal("0:17.8 675:0", string.Join(" ", m.RawData.Select(r => r.Voltage + ":" + r.Current)));
            }
        }

        [Fact]
        public void TriFileImportsItsClipboardAndSeries()
        {
            using (TempDir dst = new TempDir())
            {
                // Here the target model lives directly in the temporary folder, with no Data
                // subfolder.
                TRIKAFileModel target = TestHelpers.LoadModel(dst.Path);

                // The .tri file is read from the Data folder next to the test binaries.
                int dialogs = TestHelpers.CloseDialogs(() => Import(target, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "sample.tri")));

                Assert.Equal(0, dialogs);
                TRIKAFileModel loaded = TestHelpers.LoadModel(dst.Path);
                Assert.Equal("RootItem:HD(CustomerItem:Zwischenablage(ObjectItem:7(InstallationItem:1(StringItem:2(MeasurementItem:neue Messung 3())))),"
                    + "CustomerItem:Serie(ObjectItem:Halle 002(InstallationItem:WR 001(StringItem:String 003(MeasurementItem:neue Messung 5())))))",
                    Names(loaded.Root.Nodes[0]));
                // Six levels down from the drive node: customer, object, installation, string, and
                // the first measurement.
                MeasurementItem clip = (MeasurementItem)loaded.Root.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(new object[] { 8.9, 37.5, MeasurementConditionFlag.User, 45.0, MeasurementConditionFlag.Device, 800.0, "0005-1234", "0008-0042", "Keller", 3 },
                    new object[] { clip.Isc, clip.Uoc, clip.TemperatureFlag, clip.TemperatureUser, clip.IrradiationMFlag, clip.IrradiationMUser, clip.TRIKASN, clip.TRISENSN, clip.TRIKAPlace, clip.RawData.Count });
                StringItem str = (StringItem)loaded.Root.Nodes[0].Nodes[1].Nodes[0].Nodes[0].Nodes[0];
                MeasurementItem ser = (MeasurementItem)str.Nodes[0];
                // Unlike the measurements in the exported archive, the series measurement from the
                // .tri file is expected to be Untrusted.
                Assert.Equal(new object[] { 20, 748.0, MeasurementConditionFlag.Device, MeasurementConditionFlag.User, 900.0, "0005-1234", "0008-0042", MeasurementSignatureTrust.Untrusted },
                    new object[] { str.ModuleCount, ser.Uoc, ser.TemperatureFlag, ser.IrradiationMFlag, ser.IrradiationMUser, ser.TRIKASN, ser.TRISENSN, ser.SigTrust });
            }
        }

        /// <summary>
        /// An installation of the data tree dropped inside another customer's object moves there,
        /// with its string and measurements, on Finish.
        /// </summary>
        [Fact]
        public void InstallationDroppedInsideAnotherObjectMovesThereOnFinish()
        {
            using (TempDir src = new TempDir())
            {
                // One model serves both as the data tree that gets rearranged and as the target of
                // the .tri import.
                TRIKAFileModel model = Source(src.Path);
                using (wzdImport imp = new wzdImport { FileModel = model })
                {
                    Assert.Equal(0, TestHelpers.CloseDialogs(() =>
                    {
                        imp.Show();
                        Find<TextBox>(imp, "edtLocation").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "sample.tri");
                        Next(imp);
                        TreeViewAdv tvFile = Find<TreeViewAdv>(imp, "tvFile");
                        // In the data tree this path leads from the drive node through Kunde A and
                        // Dach Süd to the installation WR 1.
                        TreeNodeAdv installation = tvFile.Root.Children[0].Children[0].Children[0].Children[0];
                        // The drop target is set as a mouse drag would leave it: inside the first
                        // object (Kühlhaus) of the second customer (Kunde B).
                        typeof(TreeViewAdv).GetProperty("DropPosition").SetValue(tvFile, new DropPosition(tvFile.Root.Children[0].Children[1].Children[0], NodePosition.Inside));
                        // Calls the private drop handler directly, with a DataObject that carries
                        // the dragged node in an array, just as the tree's drag sends it.
                        typeof(wzdImport).GetMethod("tvFile_DragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(imp, new object[] { tvFile, new DragEventArgs(new DataObject(new[] { installation }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                        // Nothing is moved out of the import tree, so Finish applies only the
                        // drop.
                        Next(imp);
                        Finish(imp);
                    }));
                }

                // Dach Süd is left empty while WR 1 and its subtree sit under Kühlhaus. No item
                // from the .tri file appears.
                Assert.Equal("RootItem:HD(CustomerItem:Kunde A(ObjectItem:Dach Süd()),CustomerItem:Kunde B(ObjectItem:Kühlhaus(InstallationItem:WR 1(StringItem:String 1(MeasurementItem:Mittag(),MeasurementItem:Abend())))))",
                    Names(TestHelpers.LoadModel(src.Path).Root.Nodes[0]));
            }
        }

        [Fact]
        public void TickingAParentTicksItsSubtreeAndPartlyTicksItsAncestors()
        {
            using (TempDir src = new TempDir())
            using (wzdExport exp = new wzdExport { FileModel = Source(src.Path) })
            {
                exp.Show();
                // The states are read from the wizard's own model, not from the source model.
                BaseItem root = exp.WizardModel.Root.Nodes[0];
                BaseItem str = root.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                // The order is: drive, Kunde A, String 1, Mittag, Abend, Kunde B, Kühlhaus.
                Func<string> states = () => string.Join(",", new[] { root, root.Nodes[0], str, str.Nodes[0], str.Nodes[1], root.Nodes[1], root.Nodes[1].Nodes[0] }.Select(i => i.ExportCheckState));
                Button next = Find<Button>(exp, "btnNext");

                // Ticking Kunde A ticks its whole subtree. The drive becomes Indeterminate because
                // Kunde B stays unticked.
                Node(exp, "tvFile", 0, 0).Checked = true;
                Assert.Equal("Indeterminate,Checked,Checked,Checked,Checked,Unchecked,Unchecked", states());
                // Next is enabled only while something is ticked.
                Assert.True(next.Enabled);

                Node(exp, "tvFile", 0, 0).Checked = false;
                Assert.Equal("Unchecked,Unchecked,Unchecked,Unchecked,Unchecked,Unchecked,Unchecked", states());
                Assert.False(next.Enabled);

                // This path leads to the Abend measurement. Every ancestor up to the drive becomes
                // Indeterminate.
                Node(exp, "tvFile", 0, 0, 0, 0, 0, 1).Checked = true;
                Assert.Equal("Indeterminate,Indeterminate,Indeterminate,Unchecked,Checked,Unchecked,Unchecked", states());
                Next(exp);
                Find<TextBox>(exp, "edtLocation").Text = Path.Combine(src.Path, "x.txf");
                Next(exp);
                // The summary keeps the partly ticked ancestors as containers, but drops the
                // unticked sibling Mittag and all of Kunde B.
                Assert.Equal("RootItem:HD(CustomerItem:Kunde A(ObjectItem:Dach Süd(InstallationItem:WR 1(StringItem:String 1(MeasurementItem:Abend())))))", Names(exp.sumModel.Root.Nodes[0]));
            }
        }

        /// <summary>
        /// Only .txf archives and .tri files are read, and an archive entry that would land
        /// outside the extraction folder rejects the whole archive.
        /// </summary>
        [Theory]
        [InlineData("daten.xml", "TC000000/FOLDER.IND")]
        [InlineData("daten.txf", "../escaped.txt")]
        public void OtherFilesAndEntriesOutsideTheFolderAreRefused(string file, string entry)
        {
            // The first case is a valid archive with the wrong extension. The second is a .txf
            // whose only entry climbs one folder up.
            using (TempDir dir = new TempDir())
            {
                string path = Path.Combine(dir.Path, file);
                using (ZipFile zip = new ZipFile())
                {
                    // Both cases use the export password and encryption, so only the extension or
                    // the entry path can cause the refusal.
                    zip.Password = wzdExport.ArchivePassword;
                    zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                    // The entry holds a minimal index document, so its content is not what gets
                    // rejected.
                    zip.AddEntry(entry, "<MIRELIXIndexFile FileVersion=\"1\"><nextID>0</nextID><items /></MIRELIXIndexFile>");
                    zip.Save(path);
                }
                // The escape is looked for in the temp folder, where "../" would land if
                // extraction happened one level below it. The file is deleted first so a leftover
                // cannot fail the test.
                string escaped = Path.Combine(Path.GetTempPath(), "escaped.txt");
                File.Delete(escaped);

                using (wzdImport imp = new wzdImport { FileModel = TestHelpers.LoadModel(Path.Combine(dir.Path, "Data")) })
                {
                    imp.Show();
                    Find<TextBox>(imp, "edtLocation").Text = path;
                    int dialogs = TestHelpers.CloseDialogs(() => Next(imp));

                    // Exactly one dialog, the refusal message, must appear, and the import tree
                    // must stay empty.
                    Assert.Equal(1, dialogs);
                    Assert.Empty(Find<TreeViewAdv>(imp, "tvImport").Root.Children);
                    Assert.False(File.Exists(escaped));
                }
            }
        }
    }
}
