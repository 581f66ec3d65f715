// Stand-in for the chart object model of System.Windows.Forms.DataVisualization, written from the
// project's callers (ctrChart, SerieAppearance); see README. Chart.cs draws it.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Line is the only chart type in this stub, and Series.ChartType is never read when drawing.
    /// In the library there are many chart types, and a new series defaults to Column.
    /// </summary>
    public enum SeriesChartType
    {
        Line
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum AxisEnabled
    {
        Auto,
        True,
        False
    }

    public enum TextOrientation
    {
        Auto,
        Horizontal,
        Rotated90,
        Rotated270
    }

    public enum Docking
    {
        Top,
        Right,
        Bottom,
        Left
    }

    public enum MarkerStyle
    {
        None,
        Square,
        Circle,
        Diamond,
        Triangle,
        Cross,
        Star4,
        Star5,
        Star6,
        Star10
    }

    /// <summary>
    /// Base of everything a chart holds; a change repaints the chart it belongs to.
    /// </summary>
    public abstract class ChartElement
    {
        internal virtual Chart Chart { get; set; }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Chart?.Invalidate();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// The chart's lists (ChartAreas, Series, Legends, Titles, Annotations), indexed by position or name.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        /// <summary>
        /// Names are not checked here, so two elements with the same name can both be added, and
        /// the name indexer then returns the first one. The library throws ArgumentException when a
        /// name is already taken in the collection.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.Chart = chart;
            base.SetItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    /// <summary>
    /// Minimum, Maximum (NaN) and Interval (0) are chosen from the data while they are not set.
    /// </summary>
    public class Axis : ChartElement
    {
        private readonly ChartArea area;
        private AxisEnabled enabled;
        private string title = "";
        private TextOrientation textOrientation;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;

        internal Axis(ChartArea area)
        {
            this.area = area;
            MajorGrid = new Grid(this, true);
            MinorGrid = new Grid(this, false);
        }

        internal override Chart Chart => area.Chart;

        public AxisEnabled Enabled { get => enabled; set => Set(ref enabled, value); }
        public string Title { get => title; set => Set(ref title, value); }
        public TextOrientation TextOrientation { get => textOrientation; set => Set(ref textOrientation, value); }
        public double Minimum { get => minimum; set => Set(ref minimum, value); }
        public double Maximum { get => maximum; set => Set(ref maximum, value); }
        public double Interval { get => interval; set => Set(ref interval, value); }
        public Grid MajorGrid { get; }
        public Grid MinorGrid { get; }
    }

    /// <summary>
    /// Grid lines of an axis; Interval 0 means the axis interval (major) or a fifth of it (minor).
    /// </summary>
    public class Grid : ChartElement
    {
        private readonly Axis axis;
        private bool enabled;
        private Color lineColor = Color.Black;
        private double interval;

        internal Grid(Axis axis, bool enabled)
        {
            this.axis = axis;
            this.enabled = enabled;
        }

        internal override Chart Chart => axis.Chart;

        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public Color LineColor { get => lineColor; set => Set(ref lineColor, value); }
        public double Interval { get => interval; set => Set(ref interval, value); }
    }

    /// <summary>
    /// Kept for the designer; the stand-in has no user cursor or zoom selection.
    /// </summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        private Docking docking = Docking.Right;
        private StringAlignment alignment;
        private Color backColor;

        public Docking Docking { get => docking; set => Set(ref docking, value); }
        public StringAlignment Alignment { get => alignment; set => Set(ref alignment, value); }
        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
    }

    public class Title : ChartNamedElement
    {
        private string text = "";

        public string Text { get => text; set => Set(ref text, value); }
    }

    public class Series : ChartNamedElement
    {
        private bool enabled = true;
        private Color color;
        private int borderWidth = 1;
        private MarkerStyle markerStyle;
        private Color markerColor;
        private int markerSize = 5;
        private AxisType yAxisType;
        private string legendText = "";

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        /// <summary>Every series is drawn as a line.</summary>
        public SeriesChartType ChartType { get; set; }
        /// <summary>Names are kept; the chart draws every series in its first area and first legend.</summary>
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        /// <summary>Shown over a point; keywords #LEGENDTEXT, #VALX, #VAL and "\n".</summary>
        public string ToolTip { get; set; } = "";
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public Color Color { get => color; set => Set(ref color, value); }
        public int BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
        public MarkerStyle MarkerStyle { get => markerStyle; set => Set(ref markerStyle, value); }
        public Color MarkerColor { get => markerColor; set => Set(ref markerColor, value); }
        public int MarkerSize { get => markerSize; set => Set(ref markerSize, value); }
        public AxisType YAxisType { get => yAxisType; set => Set(ref yAxisType, value); }
        public string LegendText { get => legendText; set => Set(ref legendText, value); }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// The first point with the largest "X" or "Y" ("Y1") value; null when there are no points.
        /// </summary>
        public DataPoint FindMaxByValue(string valueName)
        {
            bool x = valueName == "X";
            DataPoint max = null;
            foreach (DataPoint p in this)
            {
                if (max == null || (x ? p.XValue > max.XValue : p.YValues[0] > max.YValues[0]))
                {
                    max = p;
                }
            }
            return max;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    /// <summary>
    /// Annotation placed by its anchor, in percent of the chart (0-100).
    /// </summary>
    public abstract class Annotation : ChartNamedElement
    {
        public double AnchorX { get; set; }
        public double AnchorY { get; set; }
        /// <summary>
        /// AllowMoving, AllowAnchorMoving and AllowSelecting are only stored, because this stub has
        /// no mouse handling for annotations. In the library they let the user select annotations
        /// and drag them.
        /// </summary>
        public bool AllowMoving { get; set; }
        public bool AllowAnchorMoving { get; set; }
        public bool AllowSelecting { get; set; }
        public int LineWidth { get; set; } = 1;
        public int ShadowOffset { get; set; }
        public Color BackColor { get; set; }

        internal abstract void Paint(Graphics g, Rectangle bounds, Font font);
    }

    /// <summary>
    /// A box with its text, centred on AnchorX with its top at AnchorY.
    /// </summary>
    public class RectangleAnnotation : Annotation
    {
        public string Text { get; set; } = "";

        internal override void Paint(Graphics g, Rectangle bounds, Font font)
        {
            SizeF size = g.MeasureString(Text, font);
            RectangleF box = new RectangleF(
                (float)(bounds.X + bounds.Width * AnchorX / 100 - size.Width / 2 - 4),
                (float)(bounds.Y + bounds.Height * AnchorY / 100),
                size.Width + 8, size.Height + 4);
            if (ShadowOffset > 0)
            {
                g.FillRectangle(Brushes.Gray, box.X + ShadowOffset, box.Y + ShadowOffset, box.Width, box.Height);
            }
            using (SolidBrush back = new SolidBrush(BackColor.IsEmpty ? Color.White : BackColor))
            {
                g.FillRectangle(back, box);
            }
            if (LineWidth > 0)
            {
                using (Pen pen = new Pen(Color.Black, LineWidth))
                {
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                }
            }
            g.DrawString(Text, font, Brushes.Black, box.X + 4, box.Y + 2);
        }
    }

    /// <summary>
    /// Holds the chart's print document; the stand-in does not print the chart itself.
    /// </summary>
    public class PrintingManager
    {
        public PrintDocument PrintDocument { get; set; }
    }
}
