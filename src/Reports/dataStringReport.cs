/*
 * Builds the data for a string report's RDLC chart from the selected string item and its checked
 * measurement, then binds it to a WinForms LocalReport passed in by the caller. Setting Item runs
 * PrepareData and refreshes the report, so the six SerieAppearance properties must be assigned
 * before Item, because PrepareData reads every one of them. PrepareData fills a customer and
 * specialist header row, one row of series styling, a curve table padded to at least 100 rows, and
 * axis scales derived from the largest plotted values. CheckPageSettings handles a page-settings
 * event and rejects paper whose printable area is smaller than the chart.
 */
using System;
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using RdlcHelper;
using RS = Miritra.Zaltanex.TRI_KA_2.Resources.Strings;

namespace Miritra.Zaltanex.TRI_KA_2.Reports {
    #region rptString

    internal class dataStringReport {

        /// <summary>
        /// Chart size in centimetres; CheckPageSettings converts it with *100/2.54 into the
        /// hundredths of an inch used by paper sizes, so 16.8 becomes about 661.4.
        /// </summary>
        internal const double ChartWidth = 16.8;
        internal const double ChartHeight = 8.5;

        /// <summary>
        /// Supplied by the caller; every data source bound here is attached to this report.
        /// </summary>
        private Microsoft.Reporting.WinForms.LocalReport _Report;
        private StringItem item;
        // tblSerieParams
        internal SerieAppearance RawSerie { get; set; }
        internal SerieAppearance PUISerie { get; set; }
        internal SerieAppearance STCSerie { get; set; }
        internal SerieAppearance PUISTCSerie { get; set; }
        internal SerieAppearance IdealSTCSerie { get; set; }
        internal SerieAppearance IdealPUISTCSerie { get; set; }

        /// <summary>
        /// Localization is applied to the embedded rptString.rdlc definition once, before any data
        /// is bound.
        /// </summary>
        public dataStringReport(Microsoft.Reporting.WinForms.LocalReport report) {
			_Report = report;
            RDLCLocalizer.LocalizeReport(_Report, "Miritra.Zaltanex.TRI_KA_2.Reports.rptString.rdlc", "rptString.rdlc.resources");
		}
			
        internal StringItem Item {
            get { return item; }
            set {
                // Assigning the same instance again does nothing; assigning null stores null but
                // skips PrepareData and the refresh, so the report keeps showing the previous
                // data.
                if (value != item) {
                    item = value;
                    if (item != null) {
                        PrepareData();
                        _Report.Refresh();
                    }
                }   // if value
            }       // Item
        }           
        // the chart diagram expects the data in certain sequence
        // so all this manual stuff!

        private void PrepareData() {

            // create the Chart.

            dsChart dataset = new dsChart();
            datasetTables dTables = new datasetTables();

            // With no checked measurement p stays 0, so no measured points are written and only
            // the ideal curves can appear.
            MeasurementItem meas = Item.CheckedChild;
            int p = 0;
            if (meas != null) {
                p = meas.RawData.Count;             // number measured points
            }

            // Customer

            dTables.Tables["tblFields"].Rows.Clear();
            System.Data.DataRow rw = dTables.Tables["tblFields"].Rows.Add();
            // Title and Info come from the grandparent and parent nodes' Text, and the cast below
            // requires the great-grandparent to be a CustomerItem or it throws
            // InvalidCastException.
            rw["Title"] = Item.Parent.Parent.Text;
            rw["Info"] = Item.Parent.Text;
            CustomerItem cit = (CustomerItem)Item.Parent.Parent.Parent;
            // The customer logo is looked up as logoc.png inside the customer's directory.
            string fn = System.IO.Path.Combine(cit.Dir, "logoc.png");
            ReportImageHelper.LoadImage(rw, "LogoC", fn);
            rw["CustomerData"] = string.Format(RS.RepCustomerData, cit.Text, cit.Contact);

            // specialist

            rw["LogoS"] = XMLHelpers.LoadImageBufFromSettings(Properties.Settings.Default.SpecialistLogo);
            rw["SpecialistData"] = string.Format(RS.RepSpecialistData, Properties.Settings.Default.SpecialistCompany, Properties.Settings.Default.SpecialistContact);

            // tblSerieParams

            dataset.Tables["tbSerieParams"].Clear();
            // All six series share this single row; colors are stored by Color.Name and markers by
            // the enum's name string, which the RDLC expressions read.
            System.Data.DataRow rwSerie = dataset.Tables["tbSerieParams"].Rows.Add();
            rwSerie["RawName"] = RS.SerieRaw;
            rwSerie["RawVisible"] = RawSerie.Visible;
            rwSerie["RawColor"] = RawSerie.LineColor.Color.Name;
            rwSerie["RawLine"] = RawSerie.LineWidth;
            rwSerie["RawMarker"] = RawSerie.Marker.Marker.ToString();
            rwSerie["RawMarkerCol"] = RawSerie.MarkerColor.Color.Name;
            rwSerie["RawMarkerSize"] = RawSerie.MarkerSize;

            rwSerie["RawPUIName"] = RS.SeriePUIRaw;
            rwSerie["RawPUIVisible"] = PUISerie.Visible;
            rwSerie["RawPUIColor"] = PUISerie.LineColor.Color.Name;
            rwSerie["RawPUILine"] = PUISerie.LineWidth;
            rwSerie["RawPUIMarker"] = PUISerie.Marker.Marker.ToString();
            rwSerie["RawPUIMarkerCol"] = PUISerie.MarkerColor.Color.Name;
            rwSerie["RawPUIMarkerSize"] = PUISerie.MarkerSize;

            rwSerie["STCName"] = RS.SerieSTC;
            rwSerie["STCVisible"] = STCSerie.Visible;
            rwSerie["STCColor"] = STCSerie.LineColor.Color.Name;
            rwSerie["STCLine"] = STCSerie.LineWidth;
            rwSerie["STCMarker"] = STCSerie.Marker.Marker.ToString();
            rwSerie["STCMarkerCol"] = STCSerie.MarkerColor.Color.Name;
            rwSerie["STCMarkerSize"] = STCSerie.MarkerSize;

            rwSerie["STCPUIName"] = RS.SeriePUISTC;
            rwSerie["STCPUIVisible"] = PUISTCSerie.Visible;
            rwSerie["STCPUIColor"] = PUISTCSerie.LineColor.Color.Name;
            rwSerie["STCPUILine"] = PUISTCSerie.LineWidth;
            rwSerie["STCPUIMarker"] = PUISTCSerie.Marker.Marker.ToString();
            rwSerie["STCPUIMarkerCol"] = PUISTCSerie.MarkerColor.Color.Name;
            rwSerie["STCPUIMarkerSize"] = PUISTCSerie.MarkerSize;

            rwSerie["IdealName"] = RS.SerieIdeal;
            rwSerie["IdealVisible"] = IdealSTCSerie.Visible;
            rwSerie["IdealColor"] = IdealSTCSerie.LineColor.Color.Name;
            rwSerie["IdealLine"] = IdealSTCSerie.LineWidth;
            rwSerie["IdealMarker"] = IdealSTCSerie.Marker.Marker.ToString();
            rwSerie["IdealMarkerCol"] = IdealSTCSerie.MarkerColor.Color.Name;
            rwSerie["IdealMarkerSize"] = IdealSTCSerie.MarkerSize;

            rwSerie["IdealPUIName"] = RS.SerieIdealPUI;
            rwSerie["IdealPUIVisible"] = IdealPUISTCSerie.Visible;
            rwSerie["IdealPUIColor"] = IdealPUISTCSerie.LineColor.Color.Name;
            rwSerie["IdealPUILine"] = IdealPUISTCSerie.LineWidth;
            rwSerie["IdealPUIMarker"] = IdealPUISTCSerie.Marker.Marker.ToString();
            rwSerie["IdealPUIMarkerCol"] = IdealPUISTCSerie.MarkerColor.Color.Name;
            rwSerie["IdealPUIMarkerSize"] = IdealPUISTCSerie.MarkerSize;

            // tblCurves
            // Unfortunately, RDLC doesn't work with empty rows. The chart series
            // must at least contain 100 entries, otherwise an exception (or worse
            // no chart with no exception) is thrown.
            int max = Math.Max(p, 100);

            // Maxima start at 0 and only grow with values of visible series, so hidden series
            // never stretch an axis.
            double maxVoltage = 0;
            double maxCurrent = 0;
            double maxPower = 0;
            dTables.Tables["tblCurves"].Rows.Clear();
            dataset.Tables["tbChartParams"].Rows.Clear();
        
            // Every iteration adds a row even when nothing is filled, so row i holds measured
            // point i and ideal point i together; with p = 40 the table still has 100 rows, 60 of
            // them carrying only ideal values or nothing.
            for (int i = 0; i < max; i++) {
                rw = dTables.Tables["tblCurves"].Rows.Add();
                if (i < p) {                                // valid measurement point
                    // A Flag of zero or below counts as usable; a positive flag leaves this row's
                    // measured columns unset, but the row stays so later indexes remain aligned.
                    if (meas.RawData[i].Flag <= 0) {     // not defect or hidden
                        // Voltage is the shared x value of the STC current and STC power curves,
                        // so it is written when either of them is visible.
                        if (STCSerie.Visible || PUISTCSerie.Visible) {
                            rw["VoltageSTC"] = meas.VoltageSTC(i);
                            maxVoltage = Math.Max(maxVoltage, meas.VoltageSTC(i));
                        }
                        if (STCSerie.Visible) {
                            rw["CurrentSTC"] = meas.CurrentSTC(i);
                            maxCurrent = Math.Max(maxCurrent, meas.CurrentSTC(i));
                        }
                        if (PUISTCSerie.Visible) {
                            rw["PowerSTC"] = meas.PowerPUISTC(i);
                            maxPower = Math.Max(maxPower, meas.PowerPUISTC(i));
                        }
                    }   // measured point valid
                }       // i < p
                // Ideal points are written only for the first SolarModule.IdealCount indexes and
                // only while the module is valid, independent of how many points were measured.
                if (i < SolarModule.IdealCount && Item.Module.ModuleValid) {
                    if (IdealSTCSerie.Visible || IdealPUISTCSerie.Visible) {
                        rw["VoltageIdeal"] = Item.VoltageSTCIdeal(i);
                        maxVoltage = Math.Max(maxVoltage, Item.VoltageSTCIdeal(i));
                    }
                    if (IdealSTCSerie.Visible) {
                        rw["CurrentIdeal"] = Item.CurrentSTCIdeal(i);
                        maxCurrent = Math.Max(maxCurrent, Item.CurrentSTCIdeal(i));
                    }
                    if (IdealPUISTCSerie.Visible) {
                        rw["PowerIdeal"] = Item.PowerPUISTCIdeal(i);
                        maxPower = Math.Max(maxPower, Item.PowerPUISTCIdeal(i));
                    }
                }
            }       // loop

            // evaluate UI

            System.Data.DataRow rwPara = dataset.Tables["tbChartParams"].Rows.Add();
            int divX = 10;
            // divX is recomputed as the number of intervals needed to reach maxVoltage; if
            // GetScale2 returned 5 for maxVoltage 37, divX = ceil(7.4) = 8, XMax = 40 and the
            // minor interval is 1.
            double valX = MathHelpers.GetScale2(maxVoltage / (double)divX);     // axis values, better looking than scalemax & custom interval
            // When nothing visible was plotted the maximum is 0; if the scale is not positive the
            // axis columns stay unset.
            if (valX > 0) {
                divX = (int)Math.Ceiling(maxVoltage / valX);        // maxvalue defined by scale
                rwPara["XInterval"] = valX;       // val should be smaller than maxvoltage
                rwPara["XMax"] = valX * divX;
                rwPara["XIntervalMinor"] = valX / 5;
            }
            int divY = 5;
            double valY = MathHelpers.GetScale2(maxCurrent / (double)divY);
            if (valY > 0) {
                divY = (int)Math.Ceiling(maxCurrent / valY);        // maxvalue defined by scale
                rwPara["Y1Interval"] = valY;
                rwPara["Y1Max"] = valY * divY;
                rwPara["YIntervalMinor"] = valY / 5;
            }
            // The power axis reuses divY from the current axis so both y axes have the same number
            // of intervals and their gridlines coincide; if valY was not positive, divY is still
            // 5.
            double valY2 = MathHelpers.GetScale3(maxPower / (double)divY);
            if (valY2 > 0) {
                rwPara["Y2Interval"] = valY2;
                rwPara["Y2Max"] = valY2 * divY;
            }

            // Clearing first keeps repeated Item changes from adding data sources with duplicate
            // names.
            _Report.DataSources.Clear();
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsFields", dTables.Tables["tblFields"]));
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsCurves", dTables.Tables["tblCurves"]));
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsSeriesParams", dataset.Tables["tbSerieParams"]));
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsChartParams", dataset.Tables["tbChartParams"]));

            // The string item, its checked measurement and the customer are bound as objects so
            // the report can read their properties directly.
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsStringItem", new BindingSource(Item, "")));
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsMeasurement", new BindingSource(Item.CheckedChild, "")));
            _Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("dsCustomer", new BindingSource(Item.Parent.Parent.Parent, "")));
        }   // PrepareData

		/// <summary>
		/// Paper size and margins are in hundredths of an inch; the printable width must reach
		/// about 661.4 and the height about 334.6, matching ChartWidth and ChartHeight.
		/// </summary>
		public void CheckPageSettings(object sender, PageSettingsEventArgs e) {	// e.g. width must be large enough to accomodate all charts
			if (e.Settings.PaperSize.Width - e.Settings.Margins.Left - e.Settings.Margins.Right < ChartWidth * 100 / 2.54 ||
				e.Settings.PaperSize.Height - e.Settings.Margins.Top - e.Settings.Margins.Bottom < ChartHeight * 100 / 2.54) {
				// The warning is shown and SettingsOK is cleared; the settings themselves are not
				// changed here.
				MessageBox.Show(RS.MsgWarningRepChartFit, RS.MsgWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.SettingsOK = false;
			}
		}
	}   // dataStringReport

    #endregion

}   // namespace
