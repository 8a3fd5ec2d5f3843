// Stands in for the chart elements of System.Windows.Forms.DataVisualization.Charting (ChartArea, Axis, LabelStyle,
// Grid, ElementPosition, AxisScaleBreakStyle, Series, DataPoint, Legend, Title) and their collections: the members
// the code calls, with the framework's defaults. They keep what the code sets; Chart draws from them.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        // Told of every change so that the chart draws again.
        internal Action Changed;

        // The element of that name, else the first one (the framework's default element).
        internal T Find(string name) => this.FirstOrDefault(e => e.Name == name) ?? this.FirstOrDefault();

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }
    public class LegendCollection : ChartNamedElementCollection<Legend> { }
    public class TitleCollection : ChartNamedElementCollection<Title> { }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Changed = Changed;
            base.InsertItem(index, item);
        }
    }

    public class ChartArea : ChartNamedElement
    {
        private readonly Axis axisX2 = new Axis(false);

        public Axis AxisX { get; set; } = new Axis(false);
        public Axis AxisY { get; set; } = new Axis(true);
        public Axis AxisY2 { get; set; } = new Axis(true);
        public Axis[] Axes => new[] { AxisX, AxisY, axisX2, AxisY2 };
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsSameFontSizeForAllAxes { get; set; }
        public ElementPosition Position { get; set; } = new ElementPosition();
        public Color ShadowColor { get; set; }
        public bool Visible { get; set; } = true;

        // The stand-in works out the automatic scales each time it draws.
        public void RecalculateAxesScale() { }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
    }

    public class Axis
    {
        internal readonly bool IsValueAxis;

        internal Axis(bool isValueAxis) { IsValueAxis = isValueAxis; }

        public AxisEnabled Enabled { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsLogarithmic { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsMarginVisible { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Grid MajorGrid { get; set; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; set; } = new Grid();
        public AxisScaleBreakStyle ScaleBreakStyle { get; set; } = new AxisScaleBreakStyle();
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = Chart.DefaultFont8;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public Font Font { get; set; } = Chart.DefaultFont8;
        public string Format { get; set; } = "";
        public double Interval { get; set; } = double.NaN;
        public bool TruncatedLabels { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; } = double.NaN;
    }

    public class AxisScaleBreakStyle
    {
        public int MaxNumberOfBreaks { get; set; } = 2;
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        public Color Color { get; set; }
        public Color BackSecondaryColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; } = Chart.DefaultFont8;
        public bool IsVisibleInLegend { get; set; } = true;
        public string LabelFormat { get; set; } = "";
        public string LegendText { get; set; } = "";
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; } = 5;
    }

    public class Series : DataPointCustomProperties
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public Series(string name, int yValues) { Name = name; }

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public bool IsXValueIndexed { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint : DataPointCustomProperties
    {
        internal double XValue;
        internal double[] YValues = { 0.0 };
        internal string AxisLabel;

        internal DataPoint() { }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Action Changed;

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        // A text X value becomes the point's axis label, and the point is placed by its index.
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            if (xValue is string label)
                point.AxisLabel = label;
            else
                point.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            if (yValue.Length > 0)
                point.YValues = yValue.Select(y => Convert.ToDouble(y, CultureInfo.InvariantCulture)).ToArray();
            Add(point);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class Legend : ChartNamedElement
    {
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string DockedToChartArea { get; set; } = "NotSet";
        public Docking Docking { get; set; } = Docking.Right;
        public Font Font { get; set; } = Chart.DefaultFont8;
        public LegendSeparatorStyle HeaderSeparator { get; set; }
        public bool IsDockedInsideChartArea { get; set; } = true;
        public bool IsEquallySpacedItems { get; set; }
        public bool IsTextAutoFit { get; set; } = true;
        public LegendSeparatorStyle ItemColumnSeparator { get; set; }
        public int ItemColumnSpacing { get; set; } = 50;
        public LegendItemOrder LegendItemOrder { get; set; }
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        public float MaximumAutoSize { get; set; } = 50f;
        public Color ShadowColor { get; set; }
        public LegendTableStyle TableStyle { get; set; }
        public int TextWrapThreshold { get; set; } = 25;
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font(Chart.DefaultFont8, FontStyle.Bold);
        public LegendSeparatorStyle TitleSeparator { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color BackColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string DockedToChartArea { get; set; } = "NotSet";
        public Docking Docking { get; set; } = Docking.Top;
        public int DockingOffset { get; set; }
        public Font Font { get; set; } = Chart.DefaultFont8;
        public string Text { get; set; } = "";
        public TextOrientation TextOrientation { get; set; }
        public TextStyle TextStyle { get; set; }
    }
}
