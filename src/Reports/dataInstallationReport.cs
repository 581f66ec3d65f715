/*
 * Fills a WinForms LocalReport with the data of one installation node. The constructor localizes
 * the rdlc report once. After that, each assignment of a different non-null Item builds a fresh
 * dataset, replaces the report's data sources and refreshes the report. The dataset holds one
 * header row and the string table, which gets a row per checked string plus a totals row. The
 * item's grandparent must be a CustomerItem.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;

namespace Miritra.Zaltanex.TRI_KA_2.Reports
{
    class dataInstallationReport
    {
        // ------- Attributes ---------
        internal LocalReport _Report;

		// ------ Properties ------

		InstallationItem item;
		internal InstallationItem Item
        {
            get { return item; }
            set {
				// Assigning the same instance again is a no-op; assigning null only clears the
				// field and leaves the report showing the previous data.
				if (value != item)
                {
					item = value;
					if (item != null)
					{
						// Data sources must be replaced before Refresh, otherwise the report would
						// redraw the old data.
						this.PrepareData();
						_Report.Refresh();
					}
				}
			}
		}


		// -------- Memberfunctions ------------

		public dataInstallationReport(Microsoft.Reporting.WinForms.LocalReport report) 
        {
			_Report = report;
			RdlcHelper.RDLCLocalizer.LocalizeReport(_Report, "Miritra.Zaltanex.TRI_KA_2.Reports.rptInstallation.rdlc", "rptInstallation.rdlc.resources");
        }


        private void PrepareData()
        {
			// A new dataset on every call means rows from an earlier item never carry over, so the
			// Clear calls below act on empty tables.
			datasetTables applicationDataSet = new datasetTables();

			//Tablefields
			applicationDataSet.Tables["tblFields"].Rows.Clear();
			//Tablestrings
			applicationDataSet.Tables["tblStrings"].Rows.Clear();
			// Fields

			System.Data.DataRow dr = applicationDataSet.Tables["tblFields"].Rows.Add();
			dr["Title"] = this.Item.Parent.Text;
			dr["Info"] = this.Item.Text;
			// The cast throws InvalidCastException if the item is not nested two levels under a
			// CustomerItem.
			CustomerItem customerItem=(CustomerItem)this.Item.Parent.Parent ;
			string imagePath = System.IO.Path.Combine(customerItem.Dir, "logoc.png");
			RdlcHelper.ReportImageHelper.LoadImage(dr, "LogoC", imagePath);
			dr["CustomerData"] = String.Format(Miritra.Zaltanex.TRI_KA_2.Resources.Strings.RepCustomerData, customerItem.Text, customerItem.Contact);
			dr["LogoS"] = XMLHelpers.LoadImageBufFromSettings(Properties.Settings.Default.SpecialistLogo);
			dr["SpecialistData"] = string.Format(Miritra.Zaltanex.TRI_KA_2.Resources.Strings.RepSpecialistData, Properties.Settings.Default.SpecialistCompany, Properties.Settings.Default.SpecialistContact);

			//strings marked for printing
			foreach (StringItem stringItem in this.Item.Nodes)
			{
				if (stringItem.PrintCheckState == CheckState.Checked)
				{
					dr = applicationDataSet.Tables["tblStrings"].NewRow();
					dr["Name"] = stringItem.Text;
					dr["Captured"] = stringItem.Captured;
					dr["Irradiation"] = stringItem.Irradiation;
					dr["Temperature"] = stringItem.Temperature;
					dr["PowerNom"] = stringItem.PowerNom; 
					dr["PowerSTC"] = stringItem.PowerSTC;
					dr["PowerDev"] = stringItem.DeviationIdeal_str;
					applicationDataSet.Tables["tblStrings"].Rows.Add(dr);
				}
			}
			//Add Totals
			dr = applicationDataSet.Tables["tblStrings"].NewRow();
			dr["Name"] = TRI_KA_2.Resources.Strings.Total;
			dr["PowerNom"] = this.Item.TotalIdealPower;
			dr["PowerSTC"] = this.Item.TotalPowerSTC;
			dr["PowerDev"] = this.Item.Deviation_str;
			applicationDataSet.Tables["tblStrings"].Rows.Add(dr);

			// Clearing first keeps exactly these four sources, since every rebuild adds the same
			// four names again.
			this._Report.DataSources.Clear();
			this._Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsFields", applicationDataSet.Tables["tblFields"]));
			this._Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsTblStrings", applicationDataSet.Tables["tblStrings"]));
			this._Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsInstallationItem", new BindingSource(item, "")));
			this._Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsCustomer", new BindingSource(item.Parent.Parent, "")));

		}
    }
}
