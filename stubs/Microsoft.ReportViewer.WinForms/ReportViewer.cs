// Stand-in for the ReportViewer control of Microsoft.Reporting.WinForms, written from the project's callers; see README.
// It shows its LocalReport as a scrolling page: the title (rule in LocalReport.cs), then each data
// source by name with a grid: a DataTable's rows, or, for a BindingSource or another object, the
// public properties of each of its items as Name/Value rows. It is drawn again on Refresh() and Reset().
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private const int MaxGridRows = 15;
        private readonly FlowLayoutPanel page = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoScroll = true,
            BackColor = Color.White
        };

        private readonly Font titleFont;
        private readonly Font nameFont;

        public ReportViewer()
        {
            titleFont = new Font(Font.FontFamily, 14, FontStyle.Bold);
            nameFont = new Font(Font.FontFamily, 10, FontStyle.Bold);
            Controls.Add(page);
            page.Resize += (s, e) => FitWidths();
            Reset();
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// Drops the report: a new, empty LocalReport takes its place.
        /// </summary>
        public void Reset()
        {
            if (LocalReport != null)
            {
                LocalReport.Refreshed -= OnRefreshed;
            }
            LocalReport = new LocalReport();
            LocalReport.Refreshed += OnRefreshed;
            Render();
        }

        private void OnRefreshed(object sender, EventArgs e)
        {
            Render();
        }

        /// <summary>
        /// Only the title and each data source as a grid are shown. No report layout, expressions
        /// or pages are rendered, while the real ReportViewer renders the report laid out by its
        /// report definition.
        /// </summary>
        private void Render()
        {
            page.SuspendLayout();
            foreach (Control c in page.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            AddLabel(LocalReport.Title, titleFont);
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                AddLabel(source.Name, nameFont);
                DataTable table = source.Value as DataTable ?? PropertyTable(source.Value);
                DataGridView grid = new DataGridView
                {
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                    BackgroundColor = Color.White
                };
                // Cells that can't be shown (such as bytes that are not an image) stay empty.
                grid.DataError += (s, e) => e.ThrowException = false;
                grid.DataBindingComplete += (s, e) => grid.AutoResizeColumns();
                grid.Height = grid.ColumnHeadersHeight + Math.Min(table.Rows.Count, MaxGridRows) * grid.RowTemplate.Height
                    + SystemInformation.HorizontalScrollBarHeight + 4;
                grid.DataSource = table;
                page.Controls.Add(grid);
            }
            FitWidths();
            page.ResumeLayout();
        }

        private void AddLabel(string text, Font font)
        {
            if (!string.IsNullOrEmpty(text))
            {
                page.Controls.Add(new Label
                {
                    Text = text,
                    AutoSize = true,
                    Font = font,
                    Margin = new Padding(3, 10, 3, 3)
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                titleFont.Dispose();
                nameFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FitWidths()
        {
            foreach (DataGridView grid in page.Controls.OfType<DataGridView>())
            {
                grid.Width = Math.Max(100, page.ClientSize.Width - 30);
            }
        }

        private static DataTable PropertyTable(object value)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Value");
            IEnumerable items = value is BindingSource binding ? binding.List : value == null ? new object[0] : new[] { value };
            foreach (object item in items)
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(item))
                {
                    string text;
                    try
                    {
                        text = Convert.ToString(property.GetValue(item));
                    }
                    catch (Exception ex)
                    {
                        text = "(" + (ex.InnerException ?? ex).Message + ")";
                    }
                    table.Rows.Add(property.Name, text);
                }
            }
            return table;
        }
    }
}
