// Stand-in for the Chart control of System.Windows.Forms.DataVisualization, written from the
// project's callers; see README. It draws the first chart area: every enabled series as a line with
// markers over X and Y (left) or Y2 (right, YAxisType Secondary), grids, axis titles, the first
// legend, titles and annotations. Axis ranges not set come from the data, starting at zero.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Series with an empty Color take these six colours in turn by their position in Series;
        /// the library picks from its own default palette instead.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrchid, Color.Goldenrod, Color.Teal
        };

        private static readonly StringFormat Near = new StringFormat { LineAlignment = StringAlignment.Center };
        private static readonly StringFormat Far = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        private static readonly StringFormat Center = new StringFormat { Alignment = StringAlignment.Center };

        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";
        // Points drawn by the last paint, for the tooltips.
        private readonly List<(PointF At, Series Series, DataPoint Point)> drawn = new List<(PointF, Series, DataPoint)>();

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            Annotations = new ChartNamedElementCollection<Annotation>(this);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public ChartNamedElementCollection<Annotation> Annotations { get; }
        public PrintingManager Printing { get; } = new PrintingManager();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            drawn.Clear();
            Rectangle rect = Rectangle.Inflate(ClientRectangle, -5, -5);
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text, Font);
                g.DrawString(title.Text, Font, Brushes.Black, rect.X + (rect.Width - size.Width) / 2, rect.Y);
                rect.Y += (int)size.Height;
                rect.Height -= (int)size.Height;
            }
            if (Legends.Count > 0)
            {
                rect = PaintLegend(g, Legends[0], rect);
            }
            if (ChartAreas.Count > 0)
            {
                PaintArea(g, ChartAreas[0], rect);
            }
            foreach (Annotation annotation in Annotations)
            {
                annotation.Paint(g, ClientRectangle, Font);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = "";
            foreach (var d in drawn)
            {
                float reach = Math.Max(4, d.Series.MarkerSize / 2f + 1);
                if (d.Series.ToolTip != "" && Math.Abs(d.At.X - e.X) <= reach && Math.Abs(d.At.Y - e.Y) <= reach)
                {
                    // Only #LEGENDTEXT, #VALX and #VAL are replaced here, and #VAL always reads
                    // the first Y value. The library also knows keywords such as #SERIESNAME and
                    // #INDEX, and formats written as #VAL{N2}. None of those are handled in this
                    // stub.
                    text = d.Series.ToolTip.Replace("\\n", "\n").Replace("#LEGENDTEXT", LegendText(d.Series))
                        .Replace("#VALX", Format(d.Point.XValue)).Replace("#VAL", Format(d.Point.YValues[0])).Trim();
                    break;
                }
            }
            if (text != toolTipText)
            {
                toolTipText = text;
                if (text == "")
                {
                    toolTip.Hide(this);
                }
                else
                {
                    toolTip.Show(text, this, e.X + 12, e.Y + 12);
                }
            }
        }

        private Rectangle PaintLegend(Graphics g, Legend legend, Rectangle rect)
        {
            List<Series> items = Series.Where(s => s.Enabled).ToList();
            if (items.Count == 0)
            {
                return rect;
            }
            int h = Font.Height + 4;
            int[] widths = items.Select(s => 40 + (int)g.MeasureString(LegendText(s), Font).Width).ToArray();
            bool horizontal = legend.Docking == Docking.Top || legend.Docking == Docking.Bottom;
            // Rows of entries: one row per entry when docked left or right, wrapped rows otherwise.
            var rows = new List<(int First, int Count, int Width)>();
            for (int i = 0; i < items.Count; i++)
            {
                if (horizontal && rows.Count > 0 && rows[rows.Count - 1].Width + widths[i] <= rect.Width)
                {
                    var last = rows[rows.Count - 1];
                    rows[rows.Count - 1] = (last.First, last.Count + 1, last.Width + widths[i]);
                }
                else
                {
                    rows.Add((i, 1, widths[i]));
                }
            }
            int boxWidth = horizontal ? rect.Width : rows.Max(r => r.Width);
            int boxHeight = horizontal ? rows.Count * h : rect.Height;
            Rectangle box;
            switch (legend.Docking)
            {
                case Docking.Top:
                    box = new Rectangle(rect.X, rect.Y, boxWidth, boxHeight);
                    rect = Rectangle.FromLTRB(rect.Left, box.Bottom, rect.Right, rect.Bottom);
                    break;
                case Docking.Bottom:
                    box = new Rectangle(rect.X, rect.Bottom - boxHeight, boxWidth, boxHeight);
                    rect = Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, box.Top);
                    break;
                case Docking.Left:
                    box = new Rectangle(rect.X, rect.Y, boxWidth, boxHeight);
                    rect = Rectangle.FromLTRB(box.Right, rect.Top, rect.Right, rect.Bottom);
                    break;
                default:
                    box = new Rectangle(rect.Right - boxWidth, rect.Y, boxWidth, boxHeight);
                    rect = Rectangle.FromLTRB(rect.Left, rect.Top, box.Left, rect.Bottom);
                    break;
            }
            if (!legend.BackColor.IsEmpty)
            {
                using (SolidBrush back = new SolidBrush(legend.BackColor))
                {
                    g.FillRectangle(back, box);
                }
            }
            int y = box.Y + (horizontal ? 0 : Offset(legend.Alignment, box.Height - rows.Count * h));
            foreach (var row in rows)
            {
                int x = box.X + (horizontal ? Offset(legend.Alignment, box.Width - row.Width) : 0);
                for (int i = row.First; i < row.First + row.Count; i++)
                {
                    Series s = items[i];
                    PointF mid = new PointF(x + 18, y + h / 2f);
                    if (s.BorderWidth > 0)
                    {
                        using (Pen pen = new Pen(SeriesColor(s), s.BorderWidth))
                        {
                            g.DrawLine(pen, x + 4, mid.Y, x + 32, mid.Y);
                        }
                    }
                    PaintMarker(g, s, mid);
                    g.DrawString(LegendText(s), Font, Brushes.Black, x + 36, y + 2);
                    x += widths[i];
                }
                y += h;
            }
            return rect;
        }

        private void PaintArea(Graphics g, ChartArea area, Rectangle rect)
        {
            List<Series> shown = Series.Where(s => s.Enabled).ToList();
            AxisScale x = MakeScale(area.AxisX, shown.SelectMany(s => s.Points).Select(p => p.XValue));
            AxisScale y = MakeScale(area.AxisY, shown.Where(s => s.YAxisType == AxisType.Primary)
                .SelectMany(s => s.Points).Select(p => p.YValues[0]));
            AxisScale y2 = MakeScale(area.AxisY2, shown.Where(s => s.YAxisType == AxisType.Secondary)
                .SelectMany(s => s.Points).Select(p => p.YValues[0]));
            bool showX = area.AxisX.Enabled != AxisEnabled.False;
            bool showY = area.AxisY.Enabled != AxisEnabled.False;
            bool showY2 = area.AxisY2.Enabled == AxisEnabled.True
                || (area.AxisY2.Enabled == AxisEnabled.Auto && shown.Any(s => s.YAxisType == AxisType.Secondary));
            TextOrientation xo = Orientation(area.AxisX, TextOrientation.Horizontal);
            TextOrientation yo = Orientation(area.AxisY, TextOrientation.Rotated270);
            TextOrientation y2o = Orientation(area.AxisY2, TextOrientation.Rotated90);
            int fh = Font.Height;
            int left = showY ? LabelWidth(g, y) + TitleExtent(g, area.AxisY.Title, yo, true) + 8 : 5;
            int right = showY2 ? LabelWidth(g, y2) + TitleExtent(g, area.AxisY2.Title, y2o, true) + 8
                : (int)g.MeasureString(Format(x.Max), Font).Width / 2 + 2;
            int bottom = showX ? fh + 6 + TitleExtent(g, area.AxisX.Title, xo, false) : 5;
            Rectangle plot = Rectangle.FromLTRB(rect.Left + left, rect.Top + fh / 2 + 2, rect.Right - right, rect.Bottom - bottom);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            x.From = plot.Left;
            x.To = plot.Right;
            y.From = y2.From = plot.Bottom;
            y.To = y2.To = plot.Top;

            // Minor grids under major grids, then the frame, the labels and the series.
            PaintGrid(g, area.AxisX.MinorGrid, x, x.Interval / 5, true, plot);
            PaintGrid(g, area.AxisY.MinorGrid, y, y.Interval / 5, false, plot);
            if (showY2)
            {
                PaintGrid(g, area.AxisY2.MinorGrid, y2, y2.Interval / 5, false, plot);
            }
            PaintGrid(g, area.AxisX.MajorGrid, x, x.Interval, true, plot);
            PaintGrid(g, area.AxisY.MajorGrid, y, y.Interval, false, plot);
            if (showY2)
            {
                PaintGrid(g, area.AxisY2.MajorGrid, y2, y2.Interval, false, plot);
            }
            g.DrawRectangle(Pens.Black, plot);
            if (showX)
            {
                foreach (double v in Ticks(x, x.Interval))
                {
                    g.DrawLine(Pens.Black, x.Map(v), plot.Bottom, x.Map(v), plot.Bottom + 3);
                    g.DrawString(Format(v), Font, Brushes.Black, x.Map(v), plot.Bottom + 4, Center);
                }
                PaintAxisTitle(g, area.AxisX.Title, xo, plot.Left + plot.Width / 2f,
                    plot.Bottom + fh + 6 + TitleExtent(g, area.AxisX.Title, xo, false) / 2f);
            }
            if (showY)
            {
                foreach (double v in Ticks(y, y.Interval))
                {
                    g.DrawLine(Pens.Black, plot.Left - 3, y.Map(v), plot.Left, y.Map(v));
                    g.DrawString(Format(v), Font, Brushes.Black, plot.Left - 4, y.Map(v), Far);
                }
                PaintAxisTitle(g, area.AxisY.Title, yo, rect.Left + TitleExtent(g, area.AxisY.Title, yo, true) / 2f,
                    plot.Top + plot.Height / 2f);
            }
            if (showY2)
            {
                foreach (double v in Ticks(y2, y2.Interval))
                {
                    g.DrawLine(Pens.Black, plot.Right, y2.Map(v), plot.Right + 3, y2.Map(v));
                    g.DrawString(Format(v), Font, Brushes.Black, plot.Right + 4, y2.Map(v), Near);
                }
                PaintAxisTitle(g, area.AxisY2.Title, y2o, rect.Right - TitleExtent(g, area.AxisY2.Title, y2o, true) / 2f,
                    plot.Top + plot.Height / 2f);
            }

            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series s in shown)
            {
                AxisScale sy = s.YAxisType == AxisType.Secondary ? y2 : y;
                var points = s.Points.Where(p => IsFinite(p.XValue) && IsFinite(p.YValues[0]))
                    .Select(p => (At: new PointF(x.Map(p.XValue), sy.Map(p.YValues[0])), Point: p)).ToList();
                if (points.Count > 1 && s.BorderWidth > 0)
                {
                    using (Pen pen = new Pen(SeriesColor(s), s.BorderWidth))
                    {
                        g.DrawLines(pen, points.Select(p => p.At).ToArray());
                    }
                }
                foreach (var p in points)
                {
                    PaintMarker(g, s, p.At);
                    drawn.Add((p.At, s, p.Point));
                }
            }
            g.ResetClip();
            g.SmoothingMode = SmoothingMode.Default;
        }

        private static void PaintGrid(Graphics g, Grid grid, AxisScale s, double interval, bool vertical, Rectangle plot)
        {
            if (!grid.Enabled)
            {
                return;
            }
            using (Pen pen = new Pen(grid.LineColor))
            {
                foreach (double v in Ticks(s, grid.Interval > 0 ? grid.Interval : interval))
                {
                    float p = s.Map(v);
                    if (vertical)
                    {
                        g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                    }
                    else
                    {
                        g.DrawLine(pen, plot.Left, p, plot.Right, p);
                    }
                }
            }
        }

        private void PaintAxisTitle(Graphics g, string text, TextOrientation orientation, float cx, float cy)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            SizeF size = g.MeasureString(text, Font);
            GraphicsState state = g.Save();
            g.TranslateTransform(cx, cy);
            if (orientation != TextOrientation.Horizontal)
            {
                g.RotateTransform(orientation == TextOrientation.Rotated90 ? 90 : 270);
            }
            g.DrawString(text, Font, Brushes.Black, -size.Width / 2, -size.Height / 2);
            g.Restore(state);
        }

        // Space an axis title takes across its axis.
        private int TitleExtent(Graphics g, string text, TextOrientation orientation, bool verticalAxis)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            SizeF size = g.MeasureString(text, Font);
            bool across = (orientation == TextOrientation.Horizontal) == verticalAxis;
            return (int)(across ? size.Width : size.Height) + 4;
        }

        private int LabelWidth(Graphics g, AxisScale s)
        {
            return (int)Ticks(s, s.Interval).Select(v => g.MeasureString(Format(v), Font).Width).DefaultIfEmpty(0).Max() + 4;
        }

        private void PaintMarker(Graphics g, Series s, PointF at)
        {
            if (s.MarkerStyle == MarkerStyle.None || s.MarkerSize <= 0)
            {
                return;
            }
            float r = s.MarkerSize / 2f;
            using (SolidBrush brush = new SolidBrush(s.MarkerColor.IsEmpty ? SeriesColor(s) : s.MarkerColor))
            {
                switch (s.MarkerStyle)
                {
                    case MarkerStyle.Square:
                        g.FillRectangle(brush, at.X - r, at.Y - r, 2 * r, 2 * r);
                        break;
                    case MarkerStyle.Circle:
                        g.FillEllipse(brush, at.X - r, at.Y - r, 2 * r, 2 * r);
                        break;
                    case MarkerStyle.Cross:
                        g.FillRectangle(brush, at.X - r, at.Y - r / 3, 2 * r, 2 * r / 3);
                        g.FillRectangle(brush, at.X - r / 3, at.Y - r, 2 * r / 3, 2 * r);
                        break;
                    default:
                        g.FillPolygon(brush, Polygon(s.MarkerStyle, at, r));
                        break;
                }
            }
        }

        // Diamond and Triangle are regular polygons; StarN has N tips with inner corners at 40 % of the radius.
        private static PointF[] Polygon(MarkerStyle style, PointF at, float r)
        {
            int tips = style == MarkerStyle.Triangle ? 3 : style == MarkerStyle.Star5 ? 5
                : style == MarkerStyle.Star6 ? 6 : style == MarkerStyle.Star10 ? 10 : 4;
            bool star = style >= MarkerStyle.Star4;
            int n = star ? 2 * tips : tips;
            PointF[] points = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                double angle = -Math.PI / 2 + i * 2 * Math.PI / n;
                float radius = star && i % 2 == 1 ? r * 0.4f : r;
                points[i] = new PointF(at.X + (float)(radius * Math.Cos(angle)), at.Y + (float)(radius * Math.Sin(angle)));
            }
            return points;
        }

        private Color SeriesColor(Series s)
        {
            return s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color;
        }

        private static string LegendText(Series s)
        {
            return string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText;
        }

        private static TextOrientation Orientation(Axis axis, TextOrientation auto)
        {
            return axis.TextOrientation == TextOrientation.Auto ? auto : axis.TextOrientation;
        }

        private static int Offset(StringAlignment alignment, int free)
        {
            return alignment == StringAlignment.Near ? 0 : alignment == StringAlignment.Center ? free / 2 : free;
        }

        private static string Format(double v)
        {
            return Math.Round(v, 9).ToString("G6");
        }

        private static bool IsFinite(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        private static IEnumerable<double> Ticks(AxisScale s, double step)
        {
            for (int i = 0; i <= 1000; i++)
            {
                double v = s.Min + i * step;
                if (v > s.Max + step * 1e-9)
                {
                    yield break;
                }
                yield return v;
            }
        }

        // The axis range: Minimum/Maximum where set, else the data's range widened to zero and
        // rounded out to the interval (set, or about a fifth of the range).
        private static AxisScale MakeScale(Axis axis, IEnumerable<double> values)
        {
            // Starting lo and hi at zero keeps zero inside every automatic range. The library does
            // the same by default, but there Axis.IsStartedFromZero can switch it off, and this
            // stub has no such property.
            double lo = 0;
            double hi = 0;
            foreach (double v in values.Where(IsFinite))
            {
                lo = Math.Min(lo, v);
                hi = Math.Max(hi, v);
            }
            double min = double.IsNaN(axis.Minimum) ? lo : axis.Minimum;
            double max = double.IsNaN(axis.Maximum) ? hi : axis.Maximum;
            if (max <= min)
            {
                max = min + 1;
            }
            double interval = axis.Interval;
            if (!(interval > 0))
            {
                double raw = (max - min) / 5;
                double pow = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double f = raw / pow;
                interval = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * pow;
            }
            if (double.IsNaN(axis.Minimum))
            {
                min = Math.Floor(min / interval) * interval;
            }
            if (double.IsNaN(axis.Maximum))
            {
                max = Math.Ceiling(max / interval) * interval;
            }
            return new AxisScale { Min = min, Max = max, Interval = interval };
        }

        private sealed class AxisScale
        {
            public double Min;
            public double Max;
            public double Interval;
            public float From;
            public float To;

            public float Map(double v)
            {
                // Clamped so that far-off points stay within what GDI+ can draw.
                double p = From + (v - Min) / (Max - Min) * (To - From);
                return (float)Math.Max(-100000, Math.Min(100000, p));
            }
        }
    }
}
