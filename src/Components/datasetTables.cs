/*
 * Builds an untyped DataSet with five fixed tables whose column names and types are what report
 * data and the string grid bind to: header fields with two logo images, object and installation
 * rows, string rows with measurement values, and curve points. The constructor only creates
 * columns; no rows or relations are added here.
 */
using System;
using System.Data;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
  /// <summary>
  /// Tables of the reports and of the string grid of ctrInstallationItem: the header fields,
  /// the rows of objects, installations and strings, and the curve points.
  /// </summary>
  internal class datasetTables : DataSet
  {
    public datasetTables()
    {
      DataSetName = "datasetTables";

      // The two logos are stored as raw byte arrays, one column each.
      DataTable fields = Tables.Add("tblFields");
      foreach (string column in new[] { "Title", "Info", "CustomerData", "SpecialistData" })
        fields.Columns.Add(column, typeof(string));
      fields.Columns.Add("LogoC", typeof(byte[]));
      fields.Columns.Add("LogoS", typeof(byte[]));

      // Objects and installations share one two-column shape, a name and an STC power.
      foreach (string name in new[] { "tblObjects", "tblInstallations" })
      {
        DataTable table = Tables.Add(name);
        table.Columns.Add("Name", typeof(string));
        table.Columns.Add("PowerSTC", typeof(double));
      }

      DataTable strings = Tables.Add("tblStrings");
      strings.Columns.Add("Name", typeof(string));
      strings.Columns.Add("Captured", typeof(DateTime));
      foreach (string column in new[] { "Irradiation", "Temperature", "PowerNom", "PowerSTC" })
        strings.Columns.Add(column, typeof(double));
      // Unlike the power columns the deviation is text, so it holds an already formatted value.
      strings.Columns.Add("PowerDev", typeof(string));

      DataTable curves = Tables.Add("tblCurves");
      foreach (string column in new[] { "VoltageRaw", "CurrentRaw", "PowerRaw", "VoltageSTC", "CurrentSTC", "PowerSTC", "VoltageIdeal", "CurrentIdeal", "PowerIdeal" })
        curves.Columns.Add(column, typeof(double));
    }
  }
}
