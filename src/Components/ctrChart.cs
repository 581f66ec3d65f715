/*
 * Shows the selected item's measurement curves in a chart and opens printable reports for it.
 * Setting Item unsubscribes the previous item, rebuilds the chart through SetupChart, subscribes
 * to the new item's change events and takes the customer, object, installation, string and
 * measurement that Print can report on from the item and its parent chain. SetupChart clears and
 * refills the six series built in InitializeComponent, adds a signature banner and rescales the
 * axes. Every event handler passes its result to the chart's visibility. InitChart must run before
 * any Item assignment, because SetupChart writes through the SerieAppearance properties that
 * InitChart creates.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ionic.Zip;
using Miritra.Zaltanex.TRI_KA_2.Resources;

#endregion


namespace Miritra.Zaltanex.TRI_KA_2.Components
{
  internal partial class ctrChart : UserControl
  {
    #region Member

    /// <summary>
    /// One report preview dialog, created in the constructor and reused by every Print call; each
    /// call resets its viewer before building a new report.
    /// </summary>
    private dlgReportPreview dlgRepPrev;

    /// <summary>
    /// Selects which level of the item hierarchy Print reports on.
    /// </summary>
    public enum ReportType
    {
      rpCustomer,
      rpObject,
      rpInstallation,
      rpString,
      rpMeasurement
    };

    /// <summary>
    /// Report targets filled by the Item setter: the selected item at its own level plus its
    /// ancestors, with levels below the selected item set to null. Print throws for a level whose
    /// field is null.
    /// </summary>
    private CustomerItem   RepCustomerItem;
    private ObjectItem     RepObjectItem;
    private InstallationItem RepInstallationItem;
    private StringItem     RepStringItem;
    private MeasurementItem RepMeasurementItem;

    #endregion

    #region Constructor

    public ctrChart()
    {
      InitializeComponent();
      // InitChart needs the series that InitializeComponent created, and it must run before
      // anything sets Item, because SetupChart writes to the SerieAppearance objects it creates.
      InitChart();
      dlgRepPrev = new dlgReportPreview();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Backing field, read directly by SetupChart to decide what to plot.
    /// </summary>
    BaseItem item;
    public BaseItem Item
    {
      get
      {
        return item;
      }
      set
      {
        if (value != null)
        { 
          #region Item not null
          // eventhandler abmelden
          if (item != null)
          {
            // The old item is unsubscribed first, so it no longer triggers redraws of this chart
            // once it has been replaced.
            item.ItemChanged -= OnItemChanged;
            item.PropertyChanged -= item_PropertyChanged;
          }
          // eventhandler anmelden
          item = value;
          // The chart is rebuilt before the handlers are attached; SetupChart returns false for
          // items it cannot plot, which hides the chart.
          chartMain.Visible = SetupChart();
          item.ItemChanged += OnItemChanged;
          item.PropertyChanged += item_PropertyChanged;

          if (item is MeasurementItem)
          {
            // Walks the Parent chain in the order string, installation, object, customer; each as
            // cast yields null when an ancestor is of a different type.
            RepMeasurementItem = item as MeasurementItem;
            RepStringItem = item.Parent as StringItem;
            RepInstallationItem = item.Parent.Parent as InstallationItem;
            RepObjectItem = item.Parent.Parent.Parent as ObjectItem;
            RepCustomerItem = item.Parent.Parent.Parent.Parent as CustomerItem;
            return;
          }
          if (item is StringItem)
          {
            // Levels below the selected item are cleared, so Print cannot report on a measurement
            // left over from an earlier selection.
            RepMeasurementItem = null;
            RepStringItem = item as StringItem;
            RepInstallationItem = item.Parent as InstallationItem;
            RepObjectItem = item.Parent.Parent as ObjectItem;
            RepCustomerItem = item.Parent.Parent.Parent as CustomerItem;
            return;
          }
          if (item is InstallationItem)
          {
            RepMeasurementItem = null;
            RepStringItem = null;
            RepInstallationItem = item as InstallationItem;
            RepObjectItem = item.Parent as ObjectItem;
            RepCustomerItem = item.Parent.Parent as CustomerItem;
            return;
          }
          if (item is ObjectItem)
          {
            RepMeasurementItem = null;
            RepStringItem = null;
            RepInstallationItem = null;
            RepObjectItem = item as ObjectItem;
            RepCustomerItem = item.Parent as CustomerItem;
            return;
          }
          if (item is CustomerItem)
          {
            RepMeasurementItem = null;
            RepStringItem = null;
            RepInstallationItem = null;
            RepObjectItem = null;
            RepCustomerItem = item as CustomerItem;
            return;
          }
          #endregion
        }
        else
        {
          // eventhandler abmelden & alles clearen
          if (item != null)
          {
            item.ItemChanged -= OnItemChanged;
            item.PropertyChanged -= item_PropertyChanged;
          }
          item = value;
          // Without an item the chart has nothing to show and is hidden.
          chartMain.Visible = SetupChart();

          // With every report target cleared, each Print call throws until a new item is set.
          RepMeasurementItem = null;
          RepStringItem = null;
          RepInstallationItem = null;
          RepObjectItem = null;
          RepCustomerItem = null;
        }
      }
    }

    #endregion

    #region Appearance

    internal SerieAppearance RawSerie    { get; set; }
    internal SerieAppearance PUISerie    { get; set; }
    internal SerieAppearance STCSerie    { get; set; }
    internal SerieAppearance PUISTCSerie { get; set; }
    internal SerieAppearance IdealSTCSerie   { get; set; }
    internal SerieAppearance IdealPUISTCSerie { get; set; }

    #endregion

    /// <summary>
    /// execute Function according to type
    /// </summary>
    public void Print(ReportType rt)
    {
      // Each case follows the same order: reset the viewer, build the report over its LocalReport,
      // load the saved page settings for that report kind, show the preview modally, then store
      // the page settings left in the dialog back into the application settings.
      switch (rt)
      {
        case ctrChart.ReportType.rpCustomer:
          // The exception message lists the selections from which the Item setter fills this
          // target.
          if (RepCustomerItem != null)
          {
            dlgRepPrev.RepViewer.Reset();
            Reports.dataCustomerReport rep = new Reports.dataCustomerReport(dlgRepPrev.RepViewer.LocalReport);
            rep.Item = RepCustomerItem;
            dlgRepPrev.PageSettings = Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.CustomerRepSettings;
            dlgRepPrev.Text = Strings.RepPrevCustomer;
            dlgRepPrev.ShowDialog();
            Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.CustomerRepSettings = dlgRepPrev.PageSettings;
          }
          else
            throw new Exception("Select Measurment, String, Installation, Object or Customer Item for Report");
          break;
        case ctrChart.ReportType.rpObject:
          if (RepObjectItem != null)
          {
            dlgRepPrev.RepViewer.Reset();
            Reports.dataObjectReport rep = new Reports.dataObjectReport(dlgRepPrev.RepViewer.LocalReport);
            rep.Item = RepObjectItem;
            dlgRepPrev.PageSettings = Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.ObjectRepSettings;
            dlgRepPrev.Text = Strings.RepPrevObject;
            dlgRepPrev.ShowDialog();
            Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.ObjectRepSettings = dlgRepPrev.PageSettings;
          }
          else
            throw new Exception("Select Measurment, String, Installation or Object Item for Report");
          break;
        case ctrChart.ReportType.rpInstallation:
          if (RepInstallationItem != null)
          {
            dlgRepPrev.RepViewer.Reset();
            Reports.dataInstallationReport rep = new Reports.dataInstallationReport(dlgRepPrev.RepViewer.LocalReport);
            rep.Item = RepInstallationItem;
            dlgRepPrev.PageSettings = Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.InstRepSettings;
            dlgRepPrev.Text = Strings.RepPrevInstallation;
            dlgRepPrev.ShowDialog();
            Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.InstRepSettings = dlgRepPrev.PageSettings;
          }
          else
              throw new Exception("Select Measurment, String or Installation Item for Report");
          break;
        case ctrChart.ReportType.rpString:
          if (RepStringItem != null)
          {
            dlgRepPrev.RepViewer.Reset();
            Reports.dataStringReport rep = new Reports.dataStringReport(dlgRepPrev.RepViewer.LocalReport);
            // String and measurement reports receive the same series appearance objects as the
            // on-screen chart.
            rep.RawSerie = RawSerie;
            rep.PUISerie = PUISerie;
            rep.STCSerie = STCSerie;
            rep.PUISTCSerie = PUISTCSerie;
            rep.IdealSTCSerie = IdealSTCSerie;
            rep.IdealPUISTCSerie = IdealPUISTCSerie;
            rep.Item = RepStringItem;
            dlgRepPrev.PageSettings = Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.StringRepSettings;
            dlgRepPrev.Text = Strings.RepPrevString;
            // CheckPageSettings is attached only while the dialog is open. Removing it with a new
            // delegate works because delegate equality compares target and method, so repeated
            // Print calls do not stack handlers.
            dlgRepPrev.OnPageSettingsChanged += new EventHandler<RdlcHelper.PageSettingsEventArgs>(rep.CheckPageSettings);
            dlgRepPrev.ShowDialog();
            dlgRepPrev.OnPageSettingsChanged -= new EventHandler<RdlcHelper.PageSettingsEventArgs>(rep.CheckPageSettings);
            Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.StringRepSettings = dlgRepPrev.PageSettings;
          }
          else
            throw new Exception("Select Measurment or String Item for Report");
          break;
        case ctrChart.ReportType.rpMeasurement:
          if (RepMeasurementItem != null)
          {
            dlgRepPrev.RepViewer.Reset();
            Reports.dataMeasurementReport rep = new Reports.dataMeasurementReport(dlgRepPrev.RepViewer.LocalReport);
            rep.RawSerie = RawSerie;
            rep.PUISerie = PUISerie;
            rep.STCSerie = STCSerie;
            rep.PUISTCSerie = PUISTCSerie;
            rep.IdealSTCSerie = IdealSTCSerie;
            rep.IdealPUISTCSerie = IdealPUISTCSerie;
            rep.Item = RepMeasurementItem;
            dlgRepPrev.PageSettings = Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.MeasRepSettings;
            dlgRepPrev.Text = Strings.RepPrevMeasurement;
            dlgRepPrev.OnPageSettingsChanged += new EventHandler<RdlcHelper.PageSettingsEventArgs>(rep.CheckPageSettings);
            dlgRepPrev.ShowDialog();
            dlgRepPrev.OnPageSettingsChanged -= new EventHandler<RdlcHelper.PageSettingsEventArgs>(rep.CheckPageSettings);
            Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.MeasRepSettings = dlgRepPrev.PageSettings;
          }
          else
              throw new Exception("Select Measurment Item for Report");
          break;
        // Any other value does nothing.
        default:
            break;
      }
    }

    #region Eventhandler

    /// <summary>
    /// Passed to every SerieAppearance in InitChart as its change callback; it rebuilds the whole
    /// chart.
    /// </summary>
    private void OnSerieChanged(System.Windows.Forms.DataVisualization.Charting.Series ser)
    {
      chartMain.Visible = SetupChart();
    }
    private void OnItemChanged(Object sender, EventArgs e)    // eventhandler for item changed
    {
      chartMain.Visible = SetupChart();
    }

    private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      chartMain.Visible = SetupChart();
    }

    /// <summary>
    /// A resize rebuilds the chart because SetupChart decides from the chart's current width and
    /// height whether minor grid lines fit.
    /// </summary>
    private void chartMain_SizeChanged(object sender, EventArgs e)
    {
      chartMain.Visible = SetupChart();
    }

    #endregion

    #region Chart handling



    /// <summary>
    /// Method to update chart with all data
    /// </summary>
    public bool SetupChart()
    {
      // Returns true only when the chart was filled for a measurement, or for a string whose
      // module is valid. Every caller assigns the result to chartMain.Visible, so false hides the
      // chart.
      if (item != null)
      {
        // Every call rebuilds the chart from scratch: titles, the signature banner and all points
        // are cleared first.
        chartMain.SuspendLayout();
        // remove Titles & Points
        chartMain.Titles.Clear();
        chartMain.Annotations.Clear();
        chartMain.Series["serRaw"].Points.Clear();
        chartMain.Series["serSTC"].Points.Clear();
        chartMain.Series["serPUIraw"].Points.Clear();
        chartMain.Series["serPUISTC"].Points.Clear();
        chartMain.Series["serIdealSTC"].Points.Clear();
        chartMain.Series["serIdealPUISTC"].Points.Clear();
        chartMain.Printing.PrintDocument = null;

        if (item is MeasurementItem)
        {
          MeasurementItem mItem = item as MeasurementItem;
          StringItem sItem = mItem.Parent as StringItem;

          // The signature banner reflects the trust state of the plotted measurement.
          AnnotateSigTrust(mItem);

          // Records with the DarkData bit set in Flag are skipped in all four series, so raw, PUI
          // and STC curves keep the same point count. Raw current and PUI power share the raw
          // voltage as X, while the STC pair uses the STC-corrected voltage.
          for (int i = 0; i < mItem.RawData.Count; i++)
          {
            if ((mItem.RawData[i].Flag & (byte)Device.RecordInformationFlag.DarkData) == 0)
            {
              chartMain.Series["serRaw"].Points.AddXY(mItem.VoltageRaw(i), mItem.CurrentRaw(i));
              chartMain.Series["serPUIraw"].Points.AddXY(mItem.VoltageRaw(i), mItem.PowerPUI(i));
              chartMain.Series["serSTC"].Points.AddXY(mItem.VoltageSTC(i), mItem.CurrentSTC(i));
              chartMain.Series["serPUISTC"].Points.AddXY(mItem.VoltageSTC(i), mItem.PowerPUISTC(i));
            }
          }
          // STC series are shown only when the string has a module and both the string and the
          // measurement have ShowSTC set; without a string or module they are hidden.
          if (sItem != null && sItem.Module != null)
          {
            STCSerie.Enabled = STCSerie.Shown = sItem.ShowSTC && mItem.ShowSTC;
            PUISTCSerie.Enabled = PUISTCSerie.Shown = sItem.ShowSTC && mItem.ShowSTC;

            if (sItem.Module.VoltageSTCIdeal != null)
            {
              // The ideal module curve is always sampled at 100 points, indices 0 to 99. A
              // Shown change above has already rebuilt the chart, ideal points included, so
              // they are cleared before they are added.
              chartMain.Series["serIdealSTC"].Points.Clear();
              chartMain.Series["serIdealPUISTC"].Points.Clear();
              for (int i = 0; i < SolarModule.IdealCount; i++)
              {
                chartMain.Series["serIdealSTC"].Points.AddXY(sItem.VoltageSTCIdeal(i), sItem.CurrentSTCIdeal(i));
                chartMain.Series["serIdealPUISTC"].Points.AddXY(sItem.VoltageSTCIdeal(i), sItem.PowerPUISTCIdeal(i));
              }
            }
          }
          else
          {
            STCSerie.Enabled = STCSerie.Shown = false;
            PUISTCSerie.Enabled = PUISTCSerie.Shown = false;
          }
        }
        else if (item is StringItem)
        {
          StringItem sItem = item as StringItem;
          // A string plots its checked measurement, if there is one. Without a valid module
          // nothing is plotted and the method returns false.
          MeasurementItem mItem = sItem.CheckedChild as MeasurementItem;

          if (sItem.Module != null && sItem.Module.ModuleValid)
          {
            if (mItem != null)
            {
              AnnotateSigTrust(mItem);
              for (int i = 0; i < mItem.RawData.Count; i++)
              {
                if ((mItem.RawData[i].Flag & (byte)Device.RecordInformationFlag.DarkData) == 0)
                {
                  chartMain.Series["serRaw"].Points.AddXY(mItem.VoltageRaw(i), mItem.CurrentRaw(i));
                  chartMain.Series["serSTC"].Points.AddXY(mItem.VoltageSTC(i), mItem.CurrentSTC(i));
                  chartMain.Series["serPUIraw"].Points.AddXY(mItem.VoltageRaw(i), mItem.PowerPUI(i));
                  chartMain.Series["serPUISTC"].Points.AddXY(mItem.VoltageSTC(i), mItem.PowerPUISTC(i));
                }
              }
            }
            // Without a checked measurement the STC series stay off, though the ideal module
            // curves are still drawn.
            STCSerie.Enabled = STCSerie.Shown = sItem.ShowSTC && mItem != null && mItem.ShowSTC;
            PUISTCSerie.Enabled = PUISTCSerie.Shown = sItem.ShowSTC && mItem != null && mItem.ShowSTC;
            if (sItem.Module.VoltageSTCIdeal != null)
            {
              chartMain.Series["serIdealSTC"].Points.Clear();
              chartMain.Series["serIdealPUISTC"].Points.Clear();
              for (int i = 0; i < SolarModule.IdealCount; i++)
              {
                chartMain.Series["serIdealSTC"].Points.AddXY(sItem.VoltageSTCIdeal(i), sItem.CurrentSTCIdeal(i));
                chartMain.Series["serIdealPUISTC"].Points.AddXY(sItem.VoltageSTCIdeal(i), sItem.PowerPUISTCIdeal(i));
              }
            }
          }
          else
          {
            STCSerie.Enabled = STCSerie.Shown = false;
            PUISTCSerie.Enabled = PUISTCSerie.Shown = false;
            return false;
          }
        }
        else if (item is InstallationItem)
          return false;
        else if (item is ObjectItem)
          return false;
        else if (item is CustomerItem)
          return false;

        // set Axisscaling
        double maxX = 0;
        double maxY = 0;
        double maxY2 = 0;
        // Only enabled series with points count toward the maxima. X is shared by all series,
        // while Y maxima are kept apart for current on the primary axis and power on the secondary
        // axis. With no such series all three stay 0.
        foreach (Series ser in chartMain.Series)
        {
          if (ser.Enabled && (ser.Points.Count > 0))
          {
            maxX = Math.Max(ser.Points.FindMaxByValue("X").XValue, maxX);
            if (ser.YAxisType == AxisType.Primary)
              maxY = Math.Max(ser.Points.FindMaxByValue("Y").YValues[0], maxY);
            else if (ser.YAxisType == AxisType.Secondary)
              maxY2 = Math.Max(ser.Points.FindMaxByValue("Y").YValues[0], maxY2);
          }
        }
        // The X axis aims at about 10 intervals: GetScale2 turns maxX/10 into an interval, the
        // step count is recomputed to cover maxX, and Maximum is a whole number of intervals. If
        // maxX is 47 and GetScale2 returns 5, steps = ceil(47/5) = 10 and the axis runs from 0 to
        // 50 with minor lines every 1. A scale of 0 or less leaves the axis settings from the
        // previous call in place.
        int steps = 10;
        double scale = Miritra.Zaltanex.TRI_KA_2.Businesslogic.MathHelpers.GetScale2(maxX / steps);
        if (scale > 0)
        {
          steps = (int)Math.Ceiling(maxX / scale);
          chartMain.ChartAreas["All"].AxisX.Interval = scale;
          chartMain.ChartAreas["All"].AxisX.Maximum = scale * steps;
          chartMain.ChartAreas["All"].AxisX.Minimum = 0;
          // Width / steps is integer division, and minor lines appear only when each major
          // interval is wider than 90 pixels; 800 / 10 = 80 keeps them off.
          chartMain.ChartAreas["All"].AxisX.MinorGrid.Enabled = chartMain.Width / steps > 90;
          chartMain.ChartAreas["All"].AxisX.MinorGrid.Interval = scale / 5;
        }

        // The Y axis aims at about 5 intervals in the same way and uses Height for the minor grid
        // test.
        steps = 5;
        scale = Miritra.Zaltanex.TRI_KA_2.Businesslogic.MathHelpers.GetScale2(maxY / steps);
        if (scale > 0)
        {
          steps = (int)Math.Ceiling(maxY / scale);
          chartMain.ChartAreas["All"].AxisY.Interval = scale;
          chartMain.ChartAreas["All"].AxisY.Maximum = scale * steps;
          chartMain.ChartAreas["All"].AxisY.Minimum = 0;
          chartMain.ChartAreas["All"].AxisY.MinorGrid.Enabled = chartMain.Height / steps > 90;
          chartMain.ChartAreas["All"].AxisY.MinorGrid.Interval = scale / 5;
        }
        // The power axis reuses the step count left by the current axis, or 5 if that scale was
        // not positive, and takes its interval from GetScale3. When both scales are set, the two Y
        // axes end at the same number of intervals; with steps 4 and a scale of 50 the power axis
        // runs from 0 to 200.
        scale = Miritra.Zaltanex.TRI_KA_2.Businesslogic.MathHelpers.GetScale3(maxY2 / steps);
        if (scale > 0)
        {
          chartMain.ChartAreas["All"].AxisY2.Interval = scale;
          chartMain.ChartAreas["All"].AxisY2.Maximum = scale * steps;
          chartMain.ChartAreas["All"].AxisY2.Minimum = 0;
        }
        chartMain.ResumeLayout();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Shows a yellow banner for an untrusted signature and a red one for an invalid signature;
    /// other trust values leave the chart without annotations. Anchor 50, 10 are relative chart
    /// coordinates near the top centre, and the banner cannot be moved or selected.
    /// </summary>
    private void AnnotateSigTrust(MeasurementItem mItem)
    {
      RectangleAnnotation ra = new RectangleAnnotation();
      ra.AnchorX = 50;
      ra.AnchorY = 10;
      ra.AllowMoving = false;
      ra.AllowAnchorMoving = false;
      ra.AllowSelecting = false;
      ra.LineWidth = 0;
      ra.ShadowOffset = 2;
      chartMain.Annotations.Clear();

      switch (mItem.SigTrust)
      {
        case MeasurementSignatureTrust.Untrusted:
          ra.Text = Strings.SignatureUntrusted;
          ra.BackColor = System.Drawing.Color.Yellow;
          chartMain.Annotations.Add(ra);
          break;
        case MeasurementSignatureTrust.Invalid:
          ra.Text = Strings.SignatureInvalid;
          ra.BackColor = System.Drawing.Color.Red;
          chartMain.Annotations.Add(ra);
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Method to init chart
    /// Setup of Series Appearance. All Series are stored in SerieAppearance Object.
    /// Object Values are set with Labels and Appearance Settings.
    /// </summary>
    private void InitChart()
    {
      // Replaces the legend texts and axis titles set in InitializeComponent with those from
      // Strings.
      chartMain.Series["serRaw"].LegendText = Strings.SerieRaw; 
      chartMain.Series["serPUIraw"].LegendText = Strings.SeriePUIRaw; 
      chartMain.Series["serSTC"].LegendText = Strings.SerieSTC; 
      chartMain.Series["serPUISTC"].LegendText = Strings.SeriePUISTC; 
      chartMain.Series["serIdealSTC"].LegendText = Strings.SerieIdeal; 
      chartMain.Series["serIdealPUISTC"].LegendText = Strings.SerieIdealPUI; 

      chartMain.ChartAreas[0].AxisX.Title = Strings.AxisXTitle;
      chartMain.ChartAreas[0].AxisY.Title = Strings.AxisYTitle;
      chartMain.ChartAreas[0].AxisY2.Title = Strings.AxisY2Title;

      // Each SerieAppearance binds a series to its saved settings entry and to OnSerieChanged;
      // Print passes these same objects to the string and measurement reports.
      RawSerie = new SerieAppearance(chartMain.Series["serRaw"], Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.SerieRawAp, OnSerieChanged);
      PUISerie = new SerieAppearance(chartMain.Series["serPUIraw"], Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.SeriePUIRawAp, OnSerieChanged);
      STCSerie = new SerieAppearance(chartMain.Series["serSTC"], Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.SerieSTCAp, OnSerieChanged);
      PUISTCSerie = new SerieAppearance(chartMain.Series["serPUISTC"], Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.SeriePUISTCAp, OnSerieChanged);
      IdealSTCSerie = new SerieAppearance(chartMain.Series["serIdealSTC"], Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.SerieIdealSTCAp, OnSerieChanged);
      IdealPUISTCSerie = new SerieAppearance(chartMain.Series["serIdealPUISTC"], Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.SerieIdealPUISTCAp, OnSerieChanged);
    }

    #endregion
  }
}
