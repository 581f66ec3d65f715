using System.Data;

namespace Miritra.Zaltanex.TRI_KA_2.Reports
{
    /// <summary>
    /// Chart parameters of the string and measurement reports: the appearance of the six series
    /// (one row, columns prefixed by the series) and the axis scaling.
    /// </summary>
    internal class dsChart : DataSet
    {
        public dsChart()
        {
            DataSetName = "dsChart";

            DataTable series = Tables.Add("tbSerieParams");
            foreach (string serie in new[] { "Raw", "RawPUI", "STC", "STCPUI", "Ideal", "IdealPUI" })
            {
                series.Columns.Add(serie + "Name", typeof(string));
                series.Columns.Add(serie + "Visible", typeof(bool));
                series.Columns.Add(serie + "Color", typeof(string));
                series.Columns.Add(serie + "Line", typeof(int));
                series.Columns.Add(serie + "Marker", typeof(string));
                series.Columns.Add(serie + "MarkerCol", typeof(string));
                series.Columns.Add(serie + "MarkerSize", typeof(int));
            }

            DataTable chart = Tables.Add("tbChartParams");
            foreach (string column in new[] { "XInterval", "XMax", "XIntervalMinor", "Y1Interval", "Y1Max", "YIntervalMinor", "Y2Interval", "Y2Max" })
                chart.Columns.Add(column, typeof(double));
        }
    }
}
