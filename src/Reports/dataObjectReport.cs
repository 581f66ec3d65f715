/*
 * Fills a local RDLC report with data for one object node of the tree. Assigning Item rebuilds the
 * report's data sources and refreshes the report. The data is one header row built from the node,
 * its parent customer and the application settings, plus one row for each child installation
 * marked for printing. The constructor localizes the report before any data is bound.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using RdlcHelper;
using Miritra.Zaltanex.TRI_KA_2.Properties;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Reports
{
    internal class dataObjectReport
    {
        private LocalReport _Report;
        private ObjectItem item;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="report">Zu ladender Bericht</param>
        public dataObjectReport(LocalReport report)
        {
            _Report = report;
            // Localization runs once, at construction, so it comes before any later data binding.
            RdlcHelper.RDLCLocalizer.LocalizeReport(report, "Miritra.Zaltanex.TRI_KA_2.Reports.rptObject.rdlc", "rptObject.rdlc.resources");
        }

        /// <summary>
        /// Das Objekt-Element der Baumstruktur
        /// </summary>
        internal ObjectItem Item
        {
            get
            {
                return item;
            }
            set
            {
                // Assigning the current item again does nothing. Assigning null clears the field
                // but leaves the previously bound data in the report.
                if (value != item)
                {
                    item = value;
                    if (item != null)
                    {
                        PrepareData();
                        _Report.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Erstellt und füllt die Datatabelle
        /// </summary>
        private void PrepareData()
        {
            //Datatable 1 = Messpunkt-Objektknoten
            datasetTables ds = new datasetTables();
            ds.Tables["tblFields"].Rows.Clear();
            ds.Tables["tblInstallations"].Rows.Clear();
            // tblFields gets exactly one row, which holds the header data shared by the whole
            // report.
            DataRow rowFields = ds.Tables["tblFields"].Rows.Add();
            rowFields["Info"] = Item.Text;

            // The cast fails if the node's parent is not a CustomerItem.
            CustomerItem customer = ((CustomerItem)Item.Parent);

            string _imagePath = Path.Combine(customer.Dir, "logoc.png");
            ReportImageHelper.LoadImage(rowFields, "LogoC", _imagePath);

            rowFields["CustomerData"] = String.Format(Strings.RepCustomerData, customer.Text, customer.Contact);
            rowFields["LogoS"] = XMLHelpers.LoadImageBufFromSettings(Settings.Default.SpecialistLogo);
            rowFields["SpecialistData"] = String.Format(Strings.RepSpecialistData, Settings.Default.SpecialistCompany, Settings.Default.SpecialistContact);

            // Alle aktuell als druckfähig angelegten Messorte auflisten
            foreach (InstallationItem installation in Item.Nodes)
            {
                // Only installations in the Checked state are listed, so unchecked and
                // indeterminate ones are skipped. Every child node must be an InstallationItem, or
                // the foreach cast fails.
                if (installation.PrintCheckState == CheckState.Checked)
                {
                    rowFields = ds.Tables["tblInstallations"].NewRow();
                    rowFields["Name"] = installation.Text;
                    rowFields["PowerSTC"] = installation.TotalPowerSTC;
                    ds.Tables["tblInstallations"].Rows.Add(rowFields);
                }
            }

            // Clearing first stops data sources from piling up when Item changes. The names
            // dsFields and dsCustomers must match the RDLC datasets, and dsCustomers carries the
            // installation rows.
            _Report.DataSources.Clear();
            _Report.DataSources.Add(new ReportDataSource("dsFields", ds.Tables["tblFields"]));
            _Report.DataSources.Add(new ReportDataSource("dsCustomers", ds.Tables["tblInstallations"]));
        }

    }
}
