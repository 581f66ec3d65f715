using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
  /// <summary>
  /// In editor and reports: bundling of singel items to objects with installations
  /// </summary>
  internal class ObjectItem : CheckableItem
  {
    /// <summary>
    /// Object number used for ObjectsBundleList. Is identical with batch index
    /// </summary>
    public int Nbr { get; set; }

    //Only important for the editor
    protected override Image GetImage
    {
      get
      {
        return Images.Anlage_16x16;
      }
   }

    protected override Image GetPrintImage
    {
      get
      {
        return Images.ReportObject;
      }
    }

    public double TotalPowerSTC
    {
      get
      {
        double tempTotalPowerSTC = 0;
        // Every child is cast to InstallationItem, so a child of another type throws. Unticked
        // installations add nothing; with no children the total is 0.
        foreach (InstallationItem Child in Nodes)
        {
          if (Child.IsChecked)
          {
            tempTotalPowerSTC += Child.TotalPowerSTC;
          }
        }
        return tempTotalPowerSTC;
      }
    }

    public ObjectItem()
      : base()
    {
      this.IDprefix = "TO";
    }

    public ObjectItem(string text, bool withNewID, BaseItem parent)
      : this()
    {
      Parent = parent;
      if (withNewID)
      {
        // Takes the parent's counter and then increments it, so sibling IDs stay unique. Parent
        // must be set first.
        this._id = Parent.NextID++;
      }
      this.Text = text;
      this.EditState = ItemEditState.notSet;
    }

    public override BaseItem CreateChild()
    {
      return new InstallationItem();
    }

    /// <summary>
    /// Get all relevant data from FromItem into this instance
    /// </summary>
    /// <param name="FromItem"></param>
    public override void Assign(BaseItem FromItem)
    {
      // Throws if FromItem is not an ObjectItem.
      this.Nbr = (FromItem as ObjectItem).Nbr;
      base.Assign(FromItem);
    }

    /// <summary>
    /// Needed for lists etc
    /// </summary>
    public override string ToString()
    {
      // Unnamed objects are listed by number, for example "Object 3".
      if (string.IsNullOrEmpty(Text))
      {
        return string.Format("Object {0}", Nbr);
      }
      else
      {
        return Text;
      }
    }

    public override int GetHashCode()
    {
      // Objects with the same Nbr give the same hash, whatever their text.
      return Nbr.GetHashCode();
    }

    /// <summary>
    /// For saving back to tree.xml tree
    /// Needs to be changed if more data need to be added,
    /// </summary>
    public override void SaveToXML(XmlWriter w)
    {
      w.WriteStartElement("item");
      w.WriteAttributeString("id", ID);
      w.WriteAttributeString("name", Text);
      // The check state is stored as its integer value, so renumbering CheckState values would
      // change what old files load as.
      w.WriteAttributeString("chks", XmlConvert.ToString((int)PrintCheckState));
      w.WriteEndElement();
    }

    /// <summary>
    /// For reading from tree.xml
    /// Needs to be changed if more data need to be added,
    /// </summary>
    public override void LoadFromXML(XmlReader r)
    {
      ID = r.GetAttribute("id");
      Text = r.GetAttribute("name");
      // A missing attribute loads as Unchecked.
      PrintCheckState = XMLHelpers.GetAttributeAsCheckState(r, "chks", CheckState.Unchecked);
      if (r.IsEmptyElement)
      {
        r.ReadStartElement("item");
      }
      else
      {
        // Any child content of an item is not read into the object; the reader is moved past the
        // element either way so the next sibling can be read.
        r.ReadStartElement("item");
        r.ReadEndElement();
      }
    }
  } //End ObjectItem
}
