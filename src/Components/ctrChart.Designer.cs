namespace Miritra.Zaltanex.TRI_KA_2.Components
{
  partial class ctrChart
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrChart));
      System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
      this.chartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.panel1 = new System.Windows.Forms.Panel();
      this.gbxChart = new System.Windows.Forms.GroupBox();
      this.lblNoData = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.chartMain)).BeginInit();
      this.panel1.SuspendLayout();
      this.gbxChart.SuspendLayout();
      this.SuspendLayout();
      // 
      // chartMain
      // 
      this.chartMain.BackColor = System.Drawing.SystemColors.Control;
      chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
      chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
      chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Gainsboro;
      chartArea1.AxisX.Title = "Voltage [V]";
      chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
      chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Gainsboro;
      chartArea1.AxisY.Title = "Current [A]";
      chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
      chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Gainsboro;
      chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
      chartArea1.AxisY2.Title = "Power [W]";
      chartArea1.CursorX.IsUserEnabled = true;
      chartArea1.CursorX.IsUserSelectionEnabled = true;
      chartArea1.CursorY.IsUserEnabled = true;
      chartArea1.CursorY.IsUserSelectionEnabled = true;
      chartArea1.Name = "All";
      this.chartMain.ChartAreas.Add(chartArea1);
      resources.ApplyResources(this.chartMain, "chartMain");
      legend1.Alignment = System.Drawing.StringAlignment.Center;
      legend1.BackColor = System.Drawing.SystemColors.Control;
      legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
      legend1.Name = "Legend1";
      this.chartMain.Legends.Add(legend1);
      this.chartMain.Name = "chartMain";
      series1.ChartArea = "All";
      series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series1.Legend = "Legend1";
      series1.LegendText = "Raw";
      series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
      series1.Name = "serRaw";
      series1.ToolTip = "#LEGENDTEXT\\n#VALX V\\n#VAL A";
      series2.ChartArea = "All";
      series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series2.Legend = "Legend1";
      series2.LegendText = "PUI (Raw)";
      series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
      series2.Name = "serPUIraw";
      series2.ToolTip = "#LEGENDTEXT\\n#VALX V\\n#VAL W";
      series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
      series3.ChartArea = "All";
      series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series3.Legend = "Legend1";
      series3.LegendText = "STC";
      series3.Name = "serSTC";
      series3.ToolTip = "#LEGENDTEXT\\n#VALX V\\n#VAL A\\n";
      series4.ChartArea = "All";
      series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series4.Legend = "Legend1";
      series4.LegendText = "PUI (STC)";
      series4.Name = "serPUISTC";
      series4.ToolTip = "#LEGENDTEXT\\n#VALX V\\n#VAL W";
      series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
      series5.ChartArea = "All";
      series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series5.Legend = "Legend1";
      series5.LegendText = "Ideal STC";
      series5.Name = "serIdealSTC";
      series5.ToolTip = "#LEGENDTEXT\\n#VALX V\\n#VAL A";
      series6.ChartArea = "All";
      series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series6.Legend = "Legend1";
      series6.LegendText = "Ideal PUI (STC)";
      series6.Name = "serIdealPUISTC";
      series6.ToolTip = "#LEGENDTEXT\\n#VALX V\\n#VAL W";
      series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
      this.chartMain.Series.Add(series1);
      this.chartMain.Series.Add(series2);
      this.chartMain.Series.Add(series3);
      this.chartMain.Series.Add(series4);
      this.chartMain.Series.Add(series5);
      this.chartMain.Series.Add(series6);
      this.chartMain.SizeChanged += new System.EventHandler(this.chartMain_SizeChanged);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.gbxChart);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // gbxChart
      // 
      this.gbxChart.Controls.Add(this.chartMain);
      this.gbxChart.Controls.Add(this.lblNoData);
      resources.ApplyResources(this.gbxChart, "gbxChart");
      this.gbxChart.Name = "gbxChart";
      this.gbxChart.TabStop = false;
      // 
      // lblNoData
      // 
      resources.ApplyResources(this.lblNoData, "lblNoData");
      this.lblNoData.Name = "lblNoData";
      // 
      // ctrChart
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Name = "ctrChart";
      ((System.ComponentModel.ISupportInitialize)(this.chartMain)).EndInit();
      this.panel1.ResumeLayout(false);
      this.gbxChart.ResumeLayout(false);
      this.gbxChart.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.DataVisualization.Charting.Chart chartMain;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblNoData;
    private System.Windows.Forms.GroupBox gbxChart;
  }
}
