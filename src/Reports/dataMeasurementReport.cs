/*
 * Turns one measurement item and the look of six chart series into the data tables that a
 * localized RDLC LocalReport binds to, and warns when the print page is too small for the chart.
 * The caller passes the report to the constructor, which localizes it. The caller then sets all
 * six SerieAppearance properties and assigns Item. Assigning a new non-null item runs PrepareData
 * and refreshes the report. PrepareData fills a title table, one row of series styling, one row
 * per curve point and one row of axis limits. It then replaces the report's data sources with
 * those tables plus bindings to the item and its parent. CheckPageSettings handles page settings
 * and rejects landscape pages or pages whose printable area is smaller than the fixed chart size.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RdlcHelper;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Resources; 

namespace Miritra.Zaltanex.TRI_KA_2.Reports
{
    /// <summary>
    /// Holds the report, the current item and the series styling. All six series must be set before
    /// Item is assigned, because PrepareData dereferences each of them.
    /// </summary>
    class dataMeasurementReport
    {
        #region member data -----------------------------------------------------------------------

        //Chart input data
        internal const double ChartWidth = 16.5; //in cm
        /// <summary>
        /// Both sizes are converted to hundredths of an inch in CheckPageSettings and compared with
        /// the printable area: 16.5 cm gives about 650 and 23 cm about 906.
        /// </summary>
        internal const double ChartHeight = 23.0; //in cm

        //Series visibility and appearance
        internal SerieAppearance RawSerie { get; set; }
        /// <summary>
        /// The series come in pairs that share a voltage column. Raw current with PUI power, STC
        /// current with PUI STC power, and ideal current with ideal power each write their voltage
        /// when either member of the pair is visible.
        /// </summary>
        internal SerieAppearance PUISerie { get; set; }
        internal SerieAppearance STCSerie { get; set; }
        internal SerieAppearance PUISTCSerie { get; set; }
        internal SerieAppearance IdealSTCSerie { get; set; }
        internal SerieAppearance IdealPUISTCSerie { get; set; }

        /// <summary>
        /// Set once in the constructor. PrepareData replaces its data sources and the Item setter
        /// refreshes it.
        /// </summary>
        LocalReport _Report; //Pointer to Remporting object
        #endregion
        #region constructor -----------------------------------------------------------------------

        //Constructor - create data source array
        public dataMeasurementReport(LocalReport report)
        {
            //Store pointer to report object
            _Report = report;
            //localize report
            RDLCLocalizer.LocalizeReport(_Report , "Miritra.Zaltanex.TRI_KA_2.Reports.rptMeasurement.rdlc", "rptMeasurement.rdlc.resources");
        }

        MeasurementItem item;
        /// <summary>
        /// Assigning a different non-null item rebuilds all report data and refreshes the report.
        /// Assigning the same item again does nothing, so styling changed afterwards reaches the
        /// report only with another item. Assigning null stores it but leaves the previous data on
        /// display.
        /// </summary>
        internal MeasurementItem Item
        {
            get { return item; }
            set 
            {
                if (value != item)
                {
                    item = value;
                    if (item != null)
                    {
                        PrepareData();
                        //Request redraw of diagram
                        _Report.Refresh();
                    }
                }
            }
        }
        #endregion
        #region internal data manipulating methods -------------------------------------------------
        /// <summary>
        /// Builds every table in new dataset instances on each call, so no rows from an earlier
        /// item survive. The info line walks Parent four times, so the item needs four ancestors,
        /// labelled string, installation, object and customer. Any failure is rethrown with a
        /// prefixed message.
        /// </summary>
        private void PrepareData()
        {
            try
            {
                //Datensets
                dsChart datsetChart = new dsChart();
                datasetTables datasetTables = new datasetTables();

                //make sure curves data is valid.
                StringItem stringItem = Item.Parent as StringItem;

                // prepare string data
                int stcCount = 0;
                // Ideal curves come only from a string parent. For any other parent stcCount stays
                // 0, which keeps the later i < stcCount test false, so stringItem is never
                // dereferenced while null.
                if (stringItem != null)
                {
                    stcCount = SolarModule.IdealCount;
                }

                datasetTables.Tables["tblFields"].Rows.Clear();
                System.Data.DataRow trow = datasetTables.Tables["tblFields"].Rows.Add();
                trow["Title"] = Item.Text;

                // Builds a single line such as "Customer: A / Object: B / Installation: C /
                // String: D", using the localized labels and the ancestors' Text, nearest ancestor
                // last.
                trow["Info"] = string.Format("{0}: {1} / {2}: {3} / {4}: {5} / {6}: {7}",
                    Strings.Customer, Item.Parent.Parent.Parent.Parent.Text,
                    Strings.Object, Item.Parent.Parent.Parent.Text,
                    Strings.Installation, Item.Parent.Parent.Text,
                    Strings.String, Item.Parent.Text);


                datsetChart.Tables["tbSerieParams"].Clear();
                System.Data.DataRow rowSeries = datsetChart.Tables["tbSerieParams"].Rows.Add();

                //Add appearance of each serie to data chart dataset
                rowSeries["RawName"] = Strings.SerieRaw;
                // Colours are stored by name, markers as their ToString text and widths and sizes
                // as numbers, so the report reads plain values from this one row.
                rowSeries["RawVisible"] = RawSerie.Visible;
                rowSeries["RawColor"] = RawSerie.LineColor.Color.Name;
                rowSeries["RawLine"] = RawSerie.LineWidth;
                rowSeries["RawMarker"] = RawSerie.Marker.Marker.ToString();
                rowSeries["RawMarkerCol"] = RawSerie.MarkerColor.Color.Name;
                rowSeries["RawMarkerSize"] = RawSerie.MarkerSize;

                rowSeries["RawPUIName"] = Strings.SeriePUIRaw;
                rowSeries["RawPUIVisible"] = PUISerie.Visible;
                rowSeries["RawPUIColor"] = PUISerie.LineColor.Color.Name;
                rowSeries["RawPUILine"] = PUISerie.LineWidth;
                rowSeries["RawPUIMarker"] = PUISerie.Marker.Marker.ToString();
                rowSeries["RawPUIMarkerCol"] = PUISerie.MarkerColor.Color.Name;
                rowSeries["RawPUIMarkerSize"] = PUISerie.MarkerSize;

                rowSeries["STCName"] = Strings.SerieSTC;
                rowSeries["STCVisible"] = STCSerie.Visible;
                rowSeries["STCColor"] = STCSerie.LineColor.Color.Name;
                rowSeries["STCLine"] = STCSerie.LineWidth;
                rowSeries["STCMarker"] = STCSerie.Marker.Marker.ToString();
                rowSeries["STCMarkerCol"] = STCSerie.MarkerColor.Color.Name;
                rowSeries["STCMarkerSize"] = STCSerie.MarkerSize;

                rowSeries["STCPUIName"] = Strings.SeriePUISTC;
                rowSeries["STCPUIVisible"] = PUISTCSerie.Visible;
                rowSeries["STCPUIColor"] = PUISTCSerie.LineColor.Color.Name;
                rowSeries["STCPUILine"] = PUISTCSerie.LineWidth;
                rowSeries["STCPUIMarker"] = PUISTCSerie.Marker.Marker.ToString();
                rowSeries["STCPUIMarkerCol"] = PUISTCSerie.MarkerColor.Color.Name;
                rowSeries["STCPUIMarkerSize"] = PUISTCSerie.MarkerSize;

                rowSeries["IdealName"] = Strings.SerieIdeal;
                rowSeries["IdealVisible"] = IdealSTCSerie.Visible;
                rowSeries["IdealColor"] = IdealSTCSerie.LineColor.Color.Name;
                rowSeries["IdealLine"] = IdealSTCSerie.LineWidth;
                rowSeries["IdealMarker"] = IdealSTCSerie.Marker.Marker.ToString();
                rowSeries["IdealMarkerCol"] = IdealSTCSerie.MarkerColor.Color.Name;
                rowSeries["IdealMarkerSize"] = IdealSTCSerie.MarkerSize;

                rowSeries["IdealPUIName"] = Strings.SerieIdealPUI;
                rowSeries["IdealPUIVisible"] = IdealPUISTCSerie.Visible;
                rowSeries["IdealPUIColor"] = IdealPUISTCSerie.LineColor.Color.Name;
                rowSeries["IdealPUILine"] = IdealPUISTCSerie.LineWidth;
                rowSeries["IdealPUIMarker"] = IdealPUISTCSerie.Marker.Marker.ToString();
                rowSeries["IdealPUIMarkerCol"] = IdealPUISTCSerie.MarkerColor.Color.Name;
                rowSeries["IdealPUIMarkerSize"] = IdealPUISTCSerie.MarkerSize;

                
                // determine record count
                int rowCount = Math.Max(Item.RawData.Count, stcCount);

                // These hold the last accepted value of each raw and STC column across loop
                // iterations. rowCount above covers the longer curve: with 40 raw points and an
                // IdealCount of 100, rows 40 to 99 carry only ideal columns.
                double xVoltageRaw = 0;
                double yCurrentRaw = 0;
                double yPowerRaw = 0;

                double xVoltageSTC = 0;
                double yCurrentSTC = 0;
                double yPowerSTC = 0;

                // Running maxima over the visible series only: xMax over all voltages, yMax over
                // currents and y2Max over powers. All three stay 0 if nothing is visible.
                double xMax = 0;
                double yMax = 0;
                double y2Max = 0;

                // prepare curve data
                datasetTables.Tables["tblCurves"].Rows.Clear();

                for (int i = 0; i < rowCount; i++)
                {
                    // A row is added for every index even when no visible series writes to it, so
                    // the rows of all curves stay aligned by index.
                    trow = datasetTables.Tables["tblCurves"].Rows.Add();

                    // raw data available
                    if (i < Item.RawData.Count)
                    {
                        //Voltage / Power
                        if (   (RawSerie.Visible == true) 
                            || (PUISerie.Visible == true))
                        {
                            // A point whose Flag is above 0 is not recomputed. The previous
                            // accepted value is written again, so a flagged point repeats its
                            // predecessor, and a flagged first point writes 0. The same rule holds
                            // for every raw and STC column below.
                            if (Item.RawData[i].Flag <= 0) xVoltageRaw = Item.VoltageRaw(i);
                            trow["VoltageRaw"] = xVoltageRaw;
                            xMax = Math.Max(xMax, xVoltageRaw);
                        }

                        //Current
                        if (RawSerie.Visible == true)
                        {
                            if (Item.RawData[i].Flag <= 0) yCurrentRaw = Item.CurrentRaw(i);
                            trow["CurrentRaw"] = yCurrentRaw;
                            yMax = Math.Max(yMax, yCurrentRaw);
                        }

                        //Power PUI
                        if (PUISerie.Visible == true)
                        {                            
                            if (Item.RawData[i].Flag <= 0) yPowerRaw = Item.PowerPUI(i);                                
                            trow["PowerRaw"] = yPowerRaw;
                            y2Max = Math.Max(y2Max, yPowerRaw);
                        }

                        //Voltage / Power
                        if (   (STCSerie.Visible == true) 
                            || (PUISTCSerie.Visible == true))
                        {
                            if (Item.RawData[i].Flag <= 0) xVoltageSTC = Item.VoltageSTC(i);
                            trow["VoltageSTC"] = xVoltageSTC;
                            xMax = Math.Max(xMax, xVoltageSTC);
                        }

                        //Current
                        if (STCSerie.Visible == true)
                        {
                            if (Item.RawData[i].Flag <= 0) yCurrentSTC = Item.CurrentSTC(i);
                            trow["CurrentSTC"] = yCurrentSTC;
                            yMax = Math.Max(yMax, yCurrentSTC);
                        }

                        //Power PUI
                        if (PUISTCSerie.Visible == true)
                        {
                            if (Item.RawData[i].Flag <= 0) yPowerSTC = Item.PowerPUISTC(i);
                            trow["PowerSTC"] = yPowerSTC;
                            y2Max = Math.Max(y2Max, yPowerSTC);
                        }
                    }
                    // ideal curves
                    if (i < stcCount && stringItem.Module.ModuleValid == true)
                    {
                        //Voltage / Power
                        if ((IdealSTCSerie.Visible == true) || (IdealPUISTCSerie.Visible == true))
                        {
                            // Ideal values need a valid module on the string. Otherwise the ideal
                            // columns stay empty even though their rows exist.
                            trow["VoltageIdeal"] = stringItem.VoltageSTCIdeal(i);
                            xMax = Math.Max(xMax, stringItem.VoltageSTCIdeal(i));
                        }

                        //Current
                        if (IdealSTCSerie.Visible == true)
                        {
                            trow["CurrentIdeal"] = stringItem.CurrentSTCIdeal(i);
                            yMax = Math.Max(yMax, stringItem.CurrentSTCIdeal(i));
                        }

                        //Power PUI
                        if (IdealPUISTCSerie.Visible == true)
                        {
                            trow["PowerIdeal"] = stringItem.PowerPUISTCIdeal(i);
                            y2Max = Math.Max(y2Max, stringItem.PowerPUISTCIdeal(i));
                        }
                    }
                }

                // axis scaling X
                datsetChart.Tables["tbChartParams"].Rows.Clear();
                System.Data.DataRow rowAxis = datsetChart.Tables["tbChartParams"].Rows.Add();
                int numScale = 10;
                // Aims for about ten major divisions. The step comes from MathHelpers.GetScale2,
                // and the axis maximum is then rounded up to a whole number of steps. If the step
                // were 5 for an xMax of 43, numScale becomes ceil(8.6) = 9 and XMax becomes 45.
                // Minor ticks fall at one fifth of a step.
                double stepX = MathHelpers.GetScale2(xMax / numScale);
                // When the step is not positive, the X columns of the row stay unset.
                if (stepX > 0)
                {
                    // avoid MOD by zero
                    numScale = (int)Math.Ceiling(xMax / stepX);
                    rowAxis["XInterval"] = stepX;
                    rowAxis["XMax"] = stepX * numScale;
                    rowAxis["XIntervalMinor"] = stepX / 5.0;
                }

                // axis scaling Y
                numScale = 5;
                // Same scheme with about five divisions. numScale keeps the resulting count, or 5
                // if stepY is not positive.
                double stepY = MathHelpers.GetScale2(yMax / numScale);
                if (stepY > 0)
                {
                    // avoid MOD by zero
                    numScale = (int)Math.Ceiling(yMax / stepY);
                    rowAxis["Y1Interval"] = stepY;
                    rowAxis["Y1Max"] = stepY * numScale;
                    rowAxis["YIntervalMinor"] = stepY / 5.0;
                }
                // The power axis divides y2Max by the current axis's division count and multiplies
                // by the same count for Y2Max, so both vertical axes have the same number of major
                // intervals and their gridlines coincide. With numScale 5, Y2Max is 5 × stepY2.
                double stepY2 = MathHelpers.GetScale3(y2Max / numScale);
                if (stepY2 > 0)
                {
                    rowAxis["Y2Interval"] = stepY2;
                    rowAxis["Y2Max"] = stepY2 * numScale;
                }

                // Clearing first keeps sources from an earlier item from staying bound. Each name
                // has to match a dataset name in the RDLC definition.
                _Report.DataSources.Clear();
                _Report.DataSources.Add(new ReportDataSource("dsRepMeasurment", datasetTables.Tables["tblFields"]));
                _Report.DataSources.Add(new ReportDataSource("dsCurves", datasetTables.Tables["tblCurves"]));
                _Report.DataSources.Add(new ReportDataSource("dsSeriesParams", datsetChart.Tables["tbSerieParams"]));
                _Report.DataSources.Add(new ReportDataSource("dsChartParams", datsetChart.Tables["tbChartParams"]));
                
                // push data
                _Report.DataSources.Add(new ReportDataSource("dsMeasurementItem", new BindingSource(Item, "")));
                // These bindings expose the item and its parent object themselves, next to the
                // tables built above.
                _Report.DataSources.Add(new ReportDataSource("dsStringItem", new BindingSource(Item.Parent, "")));
            }
            catch (Exception ex)
            {
                // Only the message text is carried into the new exception, prefixed with the
                // method context.
                throw new Exception("Measurement report prepare data: " + ex.Message);
            }
        }
        #endregion
        #region Other functions

        //Check that the chart fits on the page
        public void CheckPageSettings(object sender, PageSettingsEventArgs e)
        {
            //chart area in hundredths of an inch; the chart is taller than wide, so it needs a
            //portrait page (PaperSize gives the portrait width and height)
            if ((((e.Settings.PaperSize.Width - e.Settings.Margins.Left - e.Settings.Margins.Right) < (ChartWidth / 2.54 * 100))) ||
                (((e.Settings.PaperSize.Height - e.Settings.Margins.Top - e.Settings.Margins.Bottom) < (ChartHeight / 2.54 * 100))) ||
                (e.Settings.Landscape == true))
            {
                //chart probably won’t properly fit.
                MessageBox.Show(Strings.MsgWarningRepChartFit, Strings.MsgWarningCaption, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Marks the event's settings as not OK once the warning has been dismissed. On A4
                // portrait, 827 hundredths wide, with one-inch side margins the printable width is
                // 627, below the chart's 650, so the warning appears.
                e.SettingsOK = false;
            }
        }
        #endregion
    }
}
