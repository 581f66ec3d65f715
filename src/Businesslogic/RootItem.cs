using System.Drawing;
using System.Xml;

using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Top of a data tree: its folder is the model's BaseDir, its children are customers. It is
    /// no entry of another index, so it writes and reads nothing of its own there.
    /// </summary>
    internal class RootItem : BaseItem
    {
        /// <summary>
        /// Icon of the root in the tree (data folder, device, file)
        /// </summary>
        public Image RootImage { get; set; }

        protected override Image GetImage => RootImage ?? Images.PC_48x48;

        public RootItem()
        {
        }

        public RootItem(string text, TRIKAFileModel model)
            : this()
        {
            Text = text;
            SetModel(model);
        }

        public override string Dir => Model?.BaseDir;

        public override BaseItem CreateChild() => new CustomerItem();

        public override void SaveToXML(XmlWriter w)
        {
        }

        public override void LoadFromXML(XmlReader r)
        {
        }
    }
}
