// Stand-in for the local report of Microsoft.Reporting.WinForms, written from the project's callers; see README.
// A LocalReport keeps its definition (the RDLC text) and its data sources; Refresh() tells the
// ReportViewer that owns it to show them again.
// Title rule: the report's title is the text of the first <Textbox> <Value> in the definition that
// is not an expression (does not start with "=") or is a =First(Fields!Column.Value, "DataSet")
// (then the column of that data source's first row); none found gives no title, an unreadable
// definition gives "Invalid report definition: <reason>".
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public abstract class Report
    {
        internal event EventHandler Refreshed;

        public void Refresh()
        {
            Refreshed?.Invoke(this, EventArgs.Empty);
        }
    }

    public sealed class LocalReport : Report
    {

        public LocalReport()
        {
        }

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        internal string Definition { get; private set; }

        public void LoadReportDefinition(TextReader report)
        {
            Definition = report.ReadToEnd();
        }

        internal string Title
        {
            get
            {
                if (Definition == null)
                {
                    return "";
                }
                try
                {
                    return XDocument.Parse(Definition).Descendants().Where(e => e.Name.LocalName == "Textbox")
                        .SelectMany(t => t.Descendants().Where(e => e.Name.LocalName == "Value"))
                        .Select(v => Text(v.Value)).FirstOrDefault(v => v != null) ?? "";
                }
                catch (Exception ex)
                {
                    return "Invalid report definition: " + ex.Message;
                }
            }
        }

        // The text of a title candidate; null for any other expression.
        private string Text(string value)
        {
            Match first = Regex.Match(value.Trim(), @"^=First\(Fields!(\w+)\.Value,\s*""(\w+)""\)$");
            if (!first.Success)
            {
                return value.TrimStart().StartsWith("=") ? null : value;
            }
            DataTable table = DataSources.FirstOrDefault(s => s.Name == first.Groups[2].Value)?.Value as DataTable;
            return table != null && table.Rows.Count > 0 && table.Columns.Contains(first.Groups[1].Value)
                ? Convert.ToString(table.Rows[0][first.Groups[1].Value]) : null;
        }
    }

    /// <summary>
    /// A named data source: a DataTable, a BindingSource or any other object.
    /// </summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
