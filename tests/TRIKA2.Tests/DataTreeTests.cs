/*
 * Tests for the on-disk data tree: saving a model and loading it back, the version check on the
 * index file, and how new items get their id, folder and default name. Names puts each node's
 * runtime type in front of its text, so a reload that builds the wrong item class fails even when
 * all the texts match. Each test works in its own temporary folder, which is removed afterwards.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Xunit;

namespace TRIKA2.Tests
{
    public class DataTreeTests
    {
        private static string Names(BaseItem item)
        {
            // For example, the root item with no children gives "RootItem:HD()".
            return item.GetType().Name + ":" + item.Text + "(" + string.Join(",", item.Nodes.Select(Names)) + ")";
        }

        [Fact]
        public void SavedTreeLoadsBackWithEveryLevelAndName()
        {
            using (TempDir dir = new TempDir())
            {
                TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir.Path, Drive = "HD" };
                TRIKAFileModel.SetupEmptyModel(model);
                BaseItem root = model.Root.Nodes[0];
                // Contact is stored only on the customer, so it is checked again after the reload.
                CustomerItem customer = new CustomerItem("Kunde A", true, root) { Contact = "Hauptstr. 1" };
                new CustomerItem("Kunde B", true, root);
                ObjectItem obj = new ObjectItem("Dach Süd", true, customer);
                InstallationItem inst = new InstallationItem("WR 1", true, obj);
                // The initializer sets the counts after the constructor has already attached the
                // string to inst.
                new StringItem("String 1", true, inst) { ModuleCount = 20, StringCount = 2 };
                model.SaveAll();

                TRIKAFileModel loaded = TestHelpers.LoadModel(dir.Path);

                Assert.Equal("RootItem:HD(CustomerItem:Kunde A(ObjectItem:Dach Süd(InstallationItem:WR 1(StringItem:String 1()))),CustomerItem:Kunde B())",
                    Names(loaded.Root.Nodes[0]));
                CustomerItem c = (CustomerItem)loaded.Root.Nodes[0].Nodes[0];
                Assert.Equal("Hauptstr. 1", c.Contact);
                StringItem s = (StringItem)c.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(20, s.ModuleCount);
                Assert.Equal(2, s.StringCount);
                // Two customers were added under the root, so the reloaded root continues
                // numbering from 2.
                Assert.Equal(2, loaded.Root.Nodes[0].NextID);

                // Reloading one customer from its own file must leave the root's children in the
                // same order, with nothing added or duplicated.
                loaded.Root.Nodes[0].Nodes[1].LoadFromFile();
                Assert.Equal(new[] { "Kunde A", "Kunde B" }, loaded.Root.Nodes[0].Nodes.Select(n => n.Text));
            }
        }

        /// <summary>
        /// Only version "1" is accepted, and it loads its one customer without a message. Versions
        /// "0" and "2" load no customer and raise one message, so the expected count of closed
        /// dialogs is 1 − customers.
        /// </summary>
        [Theory]
        [InlineData("0", 0)]
        [InlineData("1", 1)]
        [InlineData("2", 0)]
        public void IndexFileVersionMustBeFromOneToTheKnownVersion(string version, int customers)
        {
            using (TempDir dir = new TempDir())
            {
                File.WriteAllText(Path.Combine(dir.Path, "FOLDER.IND"),
                    "<MIRELIXIndexFile FileVersion=\"" + version + "\"><nextID>1</nextID><items><item id=\"TC000000\" name=\"K\"><caddr><con /></caddr></item></items></MIRELIXIndexFile>");

                TRIKAFileModel loaded = null;
                // loaded is assigned inside the lambda, so it stays null if loading throws.
                int errors = TestHelpers.CloseDialogs(() => loaded = TestHelpers.LoadModel(dir.Path));

                Assert.Equal(customers, loaded.Root.Nodes[0].Nodes.Count);
                Assert.Equal(1 - customers, errors);
            }
        }

        /// <summary>
        /// With NextID 5, the new customer gets the folder TC000005 and the text "neuer Kunde 6",
        /// and NextID advances to 6. The Replace calls let the paths compare equal whichever
        /// separator is used.
        /// </summary>
        [Fact]
        public void NewItemsTakeTheNextIdAndAnEmptyFolderRestartsIt()
        {
            using (TempDir dir = new TempDir())
            {
                TRIKAFileModel model = new TRIKAFileModel { BaseDir = dir.Path };
                TRIKAFileModel.SetupEmptyModel(model);
                BaseItem root = model.Root.Nodes[0];
                root.NextID = 5;

                BaseItem customer = TRIKAFileModel.AddNewChildItem(root);

                Assert.Equal(Path.Combine(dir.Path, "TC000005").Replace('/', '\\'), customer.Dir.Replace('/', '\\'));
                Assert.Equal("neuer Kunde 6", customer.Text);
                Assert.Equal(BaseItem.ItemEditState.Added, customer.EditState);
                Assert.Equal(6, root.NextID);

                // The customer has no children, so saving its index resets NextID from 3 to 0 and
                // numbering starts over.
                customer.NextID = 3;
                customer.SaveIndex();
                Assert.Equal(0, customer.NextID);
            }
        }
    }
}
