/*
 * Shows a summary of a RootItem: its drive and location info, version text chosen by the data
 * location mode, and counts of nodes by type. Setting Item fills the labels, and the eject button
 * releases the drive that holds the item's directory, warning if that fails.
 */
using System;
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Properties;
using System.IO;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
  
  //---------------------------------------------------------------------------------------
  internal partial class ctrRootItem : UserControl
  {
    private RootItem item;

    //-------------------------------------------------------------------------------------
    public ctrRootItem()
    {
      this.InitializeComponent();
      // Clears the designer's resource texts so nothing shows until Item is set.
      lblDrive.Text = null;
      lblLocationInfo.Text = null;
      lblVersionInfo.Text = null;
    }

    //-------------------------------------------------------------------------------------
    public RootItem Item
    {
      get
      {
        return this.item;
      }
      set
      {
        this.item = value;
        // Assigning null stores it but leaves the labels showing the previous item's values.
        if (this.item != null)
        {
          lblDrive.Text = this.item.Model.Drive;
          lblLocationInfo.Text = this.item.Model.Info;
          // HD mode shows only the database version and hides eject; otherwise both firmware and
          // database versions are shown and eject is offered.
          if (Settings.Default.DataLocationMode == DataLocationMode.HD)
          {
            pbIcon.Image = Images.PC_48x48;
            lblVersionInfo.Text = String.Format(Strings.HDVersionInfo, Updater.Instance.Items[(int)SWType.MODDB].OldVersion);
            btnEject.Visible = false;
          }
          else 
          {
            pbIcon.Image = Images.SDx_48x48;
            lblVersionInfo.Text = String.Format(Strings.SDVersionInfo, Updater.Instance.Items[(int)SWType.TRIKA2FW].OldVersion, Updater.Instance.Items[(int)SWType.MODDB].OldVersion);
            btnEject.Visible = true;
          }
          // Customers are the root's direct nodes; the deeper types are counted by the walk below.
          lblNbrOfCustomers.Text = this.item.Nodes.Count.ToString();
          Int32 measurements = 0, strings = 0, installations = 0, objects = 0;
          if (this.item.Nodes.Count > 0)
          {
            BaseItem tmpItem = this.item.Nodes[0];
            while (tmpItem != null)
            {
              if (tmpItem is ObjectItem) objects++;
              if (tmpItem is InstallationItem) installations++;
              if (tmpItem is StringItem) strings++;
              if (tmpItem is MeasurementItem) measurements++;
              // Descends to the first child when one exists, else moves to the next sibling; the
              // walk ends at a node with neither.
              tmpItem = tmpItem.Nodes.Count > 0 ? tmpItem.Nodes[0] : tmpItem.NextNode;
            }
          }
          lblNbrOfObjects.Text = objects.ToString();
          lblNbrOfInstallations.Text = installations.ToString();
          lblNbrOfStrings.Text = strings.ToString();
          lblNbrOfMeasurments.Text = measurements.ToString();
        }
      }
    }

    private void btnEject_Click(object sender, EventArgs e)
    {
      // The drive letter is the first character of the path root, e.g. E:\data gives E:\ and so
      // 'E'.
      if (!EjectSD.EjectDrive (Path.GetPathRoot(item.Dir)[0]))
        MessageBox.Show(Strings.MsgWarningSDCardCanNotBeReleased, Strings.MsgWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
  }
}
