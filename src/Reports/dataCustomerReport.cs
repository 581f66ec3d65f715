/*
 * Fills a localized RDLC customer report from a CustomerItem. The constructor localizes the given
 * LocalReport once. Setting Item to a different non-null value builds a new dataset, rebinds it to
 * the report and refreshes it. The fields table gets one row of customer and specialist text and
 * logos, and the objects table gets one row per checked child object.
 */
using System.Data;
using Microsoft.Reporting.WinForms;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using System.IO;
using Miritra.Zaltanex.TRI_KA_2.Properties;

namespace Miritra.Zaltanex.TRI_KA_2.Reports
{
  internal class dataCustomerReport
  {
    private LocalReport _Report;
    private CustomerItem item;

    public dataCustomerReport(LocalReport report)
    {
      _Report = report;
      RdlcHelper.RDLCLocalizer.LocalizeReport(_Report, "Miritra.Zaltanex.TRI_KA_2.Reports.rptCustomer.rdlc", "rptCustomer.rdlc.resources");
    }

    internal CustomerItem Item
    {
      get
      {
        return item;
      }
      set
      {
        // Assigning the same item again does nothing; null is stored without touching the report,
        // so the last bound data stays shown.
        if (value != item)
        {
          item = value;
          if (item != null)
          {
            PrepareData();
            this._Report.Refresh();
          }
        }
      }
    }

    private void PrepareData()
    {
      // A fresh dataset on each call keeps rows from a previous item out of the report.
      datasetTables dataSet1 = new datasetTables();

      dataSet1.Tables["tblFields"].Rows.Clear();
      dataSet1.Tables["tblObjects"].Rows.Clear();

      DataRow row = dataSet1.Tables["tblFields"].Rows.Add();

      row["Info"] = item.Text;

      string logo = Path.Combine(item.Dir, "logoc.png");
      RdlcHelper.ReportImageHelper.LoadImage(row, "LogoC", logo);
      row["CustomerData"] = string.Format(Strings.RepCustomerData, item.Text, item.Contact);
      
      row["LogoS"] = XMLHelpers.LoadImageBufFromSettings(Settings.Default.SpecialistLogo);

      row["SpecialistData"] = string.Format(Strings.RepSpecialistData, Settings.Default.SpecialistCompany, Settings.Default.SpecialistContact);

      // Only Checked objects are listed; Unchecked and Indeterminate ones are skipped.
      foreach (ObjectItem objectItem in item.Nodes)
        if (objectItem.PrintCheckState == System.Windows.Forms.CheckState.Checked)
        {
          row = dataSet1.Tables["tblObjects"].NewRow();
          row["Name"] = objectItem.Text;

          row["PowerSTC"] = objectItem.TotalPowerSTC;
          dataSet1.Tables["tblObjects"].Rows.Add(row);
        }

      #region DataSource
      // Clearing first replaces the previous item's sources rather than adding duplicates.
      _Report.DataSources.Clear();
      _Report.DataSources.Add(new ReportDataSource("dsFields", dataSet1.Tables["tblFields"]));
      _Report.DataSources.Add(new ReportDataSource("dsObjects", dataSet1.Tables["tblObjects"]));
      #endregion
    }
    

  }
}
