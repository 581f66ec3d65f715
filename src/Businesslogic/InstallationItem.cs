/*
 * Models one installation in the item tree, whose figures all come from its StringItem children.
 * STC and nominal power are summed over ticked strings only, while module count, area,
 * manufacturer and type cover every string; the deviation compares the two ticked sums. The XML
 * form holds only id, name and check state, so Nbr and the strings are neither written nor read by
 * this class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Installation of an object; its children are the strings (StringItem). Power totals count
    /// the ticked strings, as the object's total counts its ticked installations.
    /// </summary>
    internal class InstallationItem : CheckableItem
    {
        /// <summary>
        /// Installation number as given by the device
        /// </summary>
        public int Nbr { get; set; }

        protected override Image GetImage => Images.Wechsel_48x48;

        /// <summary>
        /// Children of any other type are skipped by every figure below.
        /// </summary>
        private IEnumerable<StringItem> StringItems => Nodes.OfType<StringItem>();

        public double TotalPowerSTC => StringItems.Where(s => s.IsChecked).Sum(s => s.PowerSTC);

        public double TotalIdealPower => StringItems.Where(s => s.IsChecked).Sum(s => s.PowerNom);

        public string Deviation_str
        {
            get
            {
                // Same rule as the string's deviation: measured STC power against nominal power.
                if (TotalIdealPower > 0)
                {
                    // Example: ticked strings giving 9.5 kW STC against 10 kW nominal yield (9.5 -
                    // 10) / 10 * 100 = -5.0 %, formatted with the current culture.
                    return string.Format("{0:F1} %", (TotalPowerSTC - TotalIdealPower) / TotalIdealPower * 100.0);
                }
                // A nominal total of zero, as with no ticked strings, takes this branch and so
                // never divides by zero.
                return Strings.NA;
            }
        }

        /// <summary>
        /// Counts ticked and unticked strings alike: a string of 20 modules with StringCount 2 adds
        /// 40.
        /// </summary>
        public int NbrOfModules => StringItems.Sum(s => s.ModuleCount * s.StringCount);

        public double Area => StringItems.Sum(s => s.Module.Area * s.ModuleCount * s.StringCount);

        public string ModuleManufacturer => CommonValue(StringItems.Select(s => s.Module.Manufacturer));

        public string ModuleType => CommonValue(StringItems.Select(s => s.Module.Text));

        /// <summary>
        /// The value all strings share, k.A. without strings, otherwise "various".
        /// </summary>
        private static string CommonValue(IEnumerable<string> values)
        {
            // Example: manufacturers A, A give A; A, B give the "various" text; no strings at all
            // give the NA text.
            List<string> distinct = values.Distinct().ToList();
            if (distinct.Count == 0)
            {
                return Strings.NA;
            }
            return distinct.Count == 1 ? distinct[0] : Strings.VariousModules;
        }

        public InstallationItem()
            : base()
        {
            IDprefix = "TI";
        }

        public InstallationItem(string text, bool withNewID, BaseItem parent)
            : this()
        {
            Parent = parent;
            if (withNewID)
            {
                // Takes the parent's counter and advances it, so Parent must be set before this
                // line and must not be null when withNewID is true.
                _id = Parent.NextID++;
            }
            Text = text;
            EditState = ItemEditState.notSet;
        }

        public override BaseItem CreateChild() => new StringItem();

        public override void Assign(BaseItem FromItem)
        {
            // FromItem must be an InstallationItem; any other type makes the cast null and this
            // line throws.
            Nbr = (FromItem as InstallationItem).Nbr;
            base.Assign(FromItem);
        }

        public override void SaveToXML(XmlWriter w)
        {
            w.WriteStartElement("item");
            w.WriteAttributeString("id", ID);
            w.WriteAttributeString("name", Text);
            // The check state is stored as its integer value and read back through XMLHelpers with
            // Unchecked as the default.
            w.WriteAttributeString("chks", XmlConvert.ToString((int)PrintCheckState));
            w.WriteEndElement();
        }

        public override void LoadFromXML(XmlReader r)
        {
            ID = r.GetAttribute("id");
            Text = r.GetAttribute("name");
            PrintCheckState = XMLHelpers.GetAttributeAsCheckState(r, "chks", CheckState.Unchecked);
            // Both branches consume the item element; ReadEndElement must directly follow the
            // start tag, so a non-empty element is expected to hold no child elements.
            if (r.IsEmptyElement)
            {
                r.ReadStartElement("item");
            }
            else
            {
                r.ReadStartElement("item");
                r.ReadEndElement();
            }
        }
    }
}
