using System;
using System.Drawing;

using Miritra.Zaltanex.TRI_KA_2.Resources;
using System.Xml;
using System.Windows.Forms;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
  internal class CheckableItem : BaseItem
  {
    public enum PrintState { psAll, psPart, psNone };

    public bool IsChecked
    {
      get
      {
        // Indeterminate counts as checked, so a partly ticked node still prints.
        return PrintCheckState != CheckState.Unchecked;
      }
      set
      {
        if (value)
        {
          PrintCheckState = CheckState.Checked;
        }
        else
        {
          PrintCheckState = CheckState.Unchecked;
        }
      }
    }

    /// <summary>
    /// Returns the print state of the node. This is to be used to show the status of children of the node.
    /// eg If all children are checked then psAll will be returned. If no children are checked then psNone will be returned.
    /// Else psPart will be returned.
    /// This routine must be o.k. if the RootItem is a MeasurementItem
    /// </summary>
    public CheckableItem.PrintState GetPrintState
    {
      get
      {
        bool bPart = false; //Is there a checked child somewhere?
        bool bAll = true; //Are all children checked?
        bool bRootmeasurement = false; //A measurement group had a leaf with IsChecked = true. It involves only measurement group as parents!

        bool bParentMeasurement = false;
        CheckableItem curNode = this;
        // The walk runs from this node in tree order and stops at this.NextNode, so only this node
        // and its descendants are visited. It also stops early once a child is known to be checked
        // and another unchecked, since the answer is then psPart.
        BaseItem endNode = this.NextNode;
        while (curNode != null && (bAll == true || bPart == false))
        {
          if (curNode is MeasurementItem)
          {
            if (curNode.IsChecked)
            {
              bParentMeasurement = true;
              bPart = true;
              if (!(endNode is MeasurementItem))
              {
                bRootmeasurement = true;
              }
            }
          }
          else
          {
            if (!curNode.IsChecked)
            {
              bAll = false;
            }
          }

          // Only descends into checked nodes; children of an unchecked node are skipped, so the
          // result reads as "not all" for that branch.
          if (curNode.Nodes.Count > 0 && (curNode.IsChecked))
          {
            bParentMeasurement = false;
            curNode = curNode.Nodes[0] as CheckableItem;
            if (curNode == endNode)
            {
              curNode = null;
            }
            continue;
          }

          // A checked measurement under a non-measurement root steps back to its parent before
          // moving on, and the checks below then run against that parent.
          if (bRootmeasurement)
          {
            bRootmeasurement = false;
            curNode = curNode.Parent as CheckableItem;
            //Warning: fall through possible! Therefore the if below!
          }

          if (curNode is MeasurementItem)
          {
            // When the parent's next node equals this node's next node, this node ends its
            // parent's group, and a group with no checked measurement counts as not all.
            if (curNode.Parent.NextNode == curNode.NextNode) //Group is last node
            {
              if (!bParentMeasurement)
              {
                bAll = false;
              }
              bParentMeasurement = false;
            }
            else if (curNode.NextNode == endNode) //next node is end node ie not part of tree. This is last node of selected branch
            {
              if (!bParentMeasurement)
              {
                bAll = false;
              }
            }
          }
          else //current node is not a measurement node
          {
            // A non-measurement node reached here is either unchecked or a leaf, so unless a
            // checked measurement was seen it makes the result "not all".
            if (!bParentMeasurement)
            {
              bAll = false;
            }
            bParentMeasurement = false;
          }

          curNode = curNode.NextNode as CheckableItem;
          if (curNode == endNode)
          {
            curNode = null;
          }
        }

        if (bAll)
        {
          return PrintState.psAll;
        }
        if (bPart)
        {
          return PrintState.psPart;
        }
        return PrintState.psNone;
      }
    }

    /// <summary>
    /// Returns an image showing the print state eg for view toggle
    /// </summary>
    protected virtual Image GetPrintStateImage
    {
      get
      {
        // Any value other than psAll or psPart shows the same image as psNone.
        switch (GetPrintState)
        {
          case PrintState.psAll:
            return Images.Tick_Green;
          case PrintState.psPart:
            return Images.Warning;
          case PrintState.psNone:
            return Images.Delete;
          default:
            return Images.Delete;
        }
      }
    }

    /// <summary>
    /// Returns an image showing the print state eg for view toggle
    /// </summary>
    public Image PrintStateImage
    {
      get
      {
        return GetPrintStateImage;
      }
    }

    /// <summary>
    /// Not every Item can have children. Override this method in all classes
    /// that should be able to have children.
    /// </summary>
    public override BaseItem CreateChild()
    {
      // Plain checkable items are leaves; subclasses that allow children must override.
      throw new Exception("Abstract Item can not have child");
    }

    #region Read/save all items from/to XML tree

    /// <summary>
    /// Nothing is written or read here; each subclass saves and loads its own data.
    /// </summary>
    public override void SaveToXML(XmlWriter w)
    {
    }

    public override void LoadFromXML(XmlReader r)
    {
    }

    public CheckableItem()
      : base()
    {
    }

    #endregion
  } //End class CheckableItem : BaseItem
}
