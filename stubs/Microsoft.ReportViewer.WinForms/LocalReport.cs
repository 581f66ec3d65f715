// Stand-in for the local report of Microsoft.Reporting.WinForms, written from the project's callers; see README.
// A LocalReport keeps its definition (the RDLC text) and its data sources; Refresh() tells the
// ReportViewer that owns it to show them again.
// Title rule: the report's title is the text of the first <Textbox> <Value> in the definition that
// is not an expression (does not start with "="); none found gives no title, an unreadable
// definition gives "Invalid report definition: <reason>".
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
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
        private string definition;

        public LocalReport()
        {
        }

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void LoadReportDefinition(TextReader report)
        {
            definition = report.ReadToEnd();
        }

        internal string Title
        {
            get
            {
                if (definition == null)
                {
                    return "";
                }
                try
                {
                    return XDocument.Parse(definition).Descendants().Where(e => e.Name.LocalName == "Textbox")
                        .SelectMany(t => t.Descendants().Where(e => e.Name.LocalName == "Value"))
                        .Select(v => v.Value).FirstOrDefault(v => !v.TrimStart().StartsWith("=")) ?? "";
                }
                catch (Exception ex)
                {
                    return "Invalid report definition: " + ex.Message;
                }
            }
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
