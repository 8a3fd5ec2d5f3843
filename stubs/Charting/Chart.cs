// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart (Mono's copy throws NotImplementedException as
// soon as a chart area or series is added). It keeps what the code sets and draws it: titles, legends, and for each
// visible chart area its axes (linear or logarithmic, set or automatic range) and its series' points as a line,
// points, columns or an area. Painting, DrawToBitmap and every copy of the drawn bitmap give that drawing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        internal static readonly Font DefaultFont8 = new Font("Microsoft Sans Serif", 8f);

        private static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129)
        };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Size = new Size(300, 300);
            ChartAreas.Changed = Series.Changed = Legends.Changed = Titles.Changed = Invalidate;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public Color BorderlineColor { get; set; } = Color.White;
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public bool SuppressExceptions { get; set; }

        // The stand-in stores no automatic values: it works them out each time it draws.
        public void ResetAutoValues() { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        // Draws into the bitmap the same drawing as on screen, whether or not the chart is shown.
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
                Draw(g, targetBounds);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            Rectangle r = Rectangle.Inflate(bounds, -4, -4);

            foreach (Title title in Titles)
                DrawTitle(g, title, ref r);
            foreach (Legend legend in Legends)
                DrawLegend(g, legend, ref r);

            List<ChartArea> areas = ChartAreas.Where(a => a.Visible).ToList();
            for (int i = 0; i < areas.Count; i++)
            {
                int top = r.Y + r.Height * i / areas.Count, bottom = r.Y + r.Height * (i + 1) / areas.Count;
                DrawArea(g, areas[i], new Rectangle(r.X, top, r.Width, bottom - top));
            }

            if (BorderlineDashStyle != ChartDashStyle.NotSet && !BorderlineColor.IsEmpty)
                using (Pen pen = new Pen(BorderlineColor))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        private static void DrawTitle(Graphics g, Title title, ref Rectangle r)
        {
            if (string.IsNullOrEmpty(title.Text))
                return;
            SizeF size = g.MeasureString(title.Text, title.Font);
            int h = (int)Math.Ceiling(size.Height);
            bool vertical = title.Docking == Docking.Left || title.Docking == Docking.Right;
            Rectangle box;
            switch (title.Docking)
            {
                case Docking.Bottom: box = new Rectangle(r.X, r.Bottom - h, r.Width, h); r.Height -= h; break;
                case Docking.Left: box = new Rectangle(r.X, r.Y, h, r.Height); r.X += h; r.Width -= h; break;
                case Docking.Right: box = new Rectangle(r.Right - h, r.Y, h, r.Height); r.Width -= h; break;
                default: box = new Rectangle(r.X, r.Y, r.Width, h); r.Y += h; r.Height -= h; break;
            }
            if (!title.BackColor.IsEmpty)
                using (Brush b = new SolidBrush(title.BackColor))
                    g.FillRectangle(b, box);
            StringAlignment along = Along(title.Alignment);
            if (vertical)
                DrawVertical(g, title.Text, title.Font, Brushes.Black, box, along);
            else
                using (StringFormat f = new StringFormat { Alignment = along, LineAlignment = StringAlignment.Center })
                    g.DrawString(title.Text, title.Font, Brushes.Black, box, f);
        }

        private static StringAlignment Along(ContentAlignment a)
        {
            if (a == ContentAlignment.TopLeft || a == ContentAlignment.MiddleLeft || a == ContentAlignment.BottomLeft)
                return StringAlignment.Near;
            if (a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight)
                return StringAlignment.Far;
            return StringAlignment.Center;
        }

        // Text read from bottom to top, centred across the box and placed along it as asked.
        private static void DrawVertical(Graphics g, string text, Font font, Brush brush, Rectangle box, StringAlignment along)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(box.X, box.Bottom);
            g.RotateTransform(-90);
            using (StringFormat f = new StringFormat { Alignment = along, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, brush, new RectangleF(0, 0, box.Height, box.Width), f);
            g.Restore(state);
        }

        private Color ColorOf(Series series) =>
            series.Color.IsEmpty ? Palette[Series.IndexOf(series) % Palette.Length] : series.Color;

        private void DrawLegend(Graphics g, Legend legend, ref Rectangle r)
        {
            List<Series> items = Series.Where(s => s.IsVisibleInLegend && Legends.Find(s.Legend) == legend).ToList();
            if (items.Count == 0)
                return;
            int lineH = (int)Math.Ceiling(g.MeasureString("Ag", legend.Font).Height) + 2;
            int swatch = 20;
            List<Size> sizes = items.Select(s => new Size(swatch + 8 + (int)Math.Ceiling(g.MeasureString(s.Name, legend.Font).Width), lineH)).ToList();
            bool hasTitle = !string.IsNullOrEmpty(legend.Title);
            int titleH = hasTitle ? (int)Math.Ceiling(g.MeasureString(legend.Title, legend.TitleFont).Height) : 0;
            bool sideways = legend.Docking == Docking.Left || legend.Docking == Docking.Right;
            bool column = sideways || legend.LegendStyle == LegendStyle.Column;

            // Place the items: one under another, or row after row within the width.
            int maxW = sideways ? (int)(r.Width * legend.MaximumAutoSize / 100f) : r.Width;
            List<Point> at = new List<Point>();
            int x = 0, y = 0, w = 0;
            foreach (Size s in sizes)
            {
                if (!column && x > 0 && x + s.Width > maxW) { x = 0; y += lineH; }
                at.Add(new Point(x, y));
                if (column) { y += lineH; w = Math.Max(w, s.Width); }
                else { x += s.Width + 8; w = Math.Max(w, x - 8); }
            }
            if (!column) y += lineH;
            w = Math.Min(Math.Max(w, hasTitle ? (int)g.MeasureString(legend.Title, legend.TitleFont).Width : 0) + 8, maxW);
            int h = y + titleH + 6;

            Rectangle box;
            switch (legend.Docking)
            {
                case Docking.Top: box = new Rectangle(Place(r.X, r.Width, w, legend.Alignment), r.Y, w, h); r.Y += h; r.Height -= h; break;
                case Docking.Bottom: box = new Rectangle(Place(r.X, r.Width, w, legend.Alignment), r.Bottom - h, w, h); r.Height -= h; break;
                case Docking.Left: box = new Rectangle(r.X, Place(r.Y, r.Height, h, legend.Alignment), w, h); r.X += w; r.Width -= w; break;
                default: box = new Rectangle(r.Right - w, Place(r.Y, r.Height, h, legend.Alignment), w, h); r.Width -= w; break;
            }
            if (!legend.BackColor.IsEmpty)
                using (Brush b = new SolidBrush(legend.BackColor))
                    g.FillRectangle(b, box);
            if (!legend.BorderColor.IsEmpty)
                using (Pen p = new Pen(legend.BorderColor))
                    g.DrawRectangle(p, box.X, box.Y, box.Width - 1, box.Height - 1);
            GraphicsState state = g.Save();
            g.SetClip(box);
            if (hasTitle)
                using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(legend.Title, legend.TitleFont, Brushes.Black, new RectangleF(box.X, box.Y + 3, box.Width, titleH), f);
            for (int i = 0; i < items.Count; i++)
            {
                int ix = box.X + 4 + at[i].X, iy = box.Y + 3 + titleH + at[i].Y;
                using (Brush b = new SolidBrush(ColorOf(items[i])))
                    g.FillRectangle(b, ix, iy + lineH / 2 - 4, swatch, 8);
                g.DrawString(items[i].Name, legend.Font, Brushes.Black, ix + swatch + 4, iy);
            }
            g.Restore(state);
        }

        private static int Place(int start, int room, int size, StringAlignment alignment) =>
            alignment == StringAlignment.Near ? start : alignment == StringAlignment.Far ? start + room - size : start + (room - size) / 2;

        // One axis' range and ticks, in the axis' units (powers of ten on a logarithmic axis).
        private sealed class AxisScale
        {
            public Axis Axis;
            public double Min, Max, Step;
            public float From, To;

            public double Unit(double v) => Axis.IsLogarithmic ? Math.Log10(v) : v;
            public bool Fits(double v) => !double.IsNaN(v) && !double.IsInfinity(v) && (!Axis.IsLogarithmic || v > 0);
            public float Map(double v) => (float)(From + (Unit(v) - Min) / (Max - Min) * (To - From));

            public AxisScale(Axis axis, List<double> values, bool fromZero)
            {
                Axis = axis;
                List<double> v = values.Where(Fits).Select(Unit).ToList();
                double lo = v.Count > 0 ? v.Min() : 0, hi = v.Count > 0 ? v.Max() : 1;
                if (fromZero && !axis.IsLogarithmic && axis.IsStartedFromZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
                if (!double.IsNaN(axis.Minimum) && Fits(axis.Minimum)) lo = Unit(axis.Minimum);
                if (!double.IsNaN(axis.Maximum) && Fits(axis.Maximum)) hi = Unit(axis.Maximum);
                if (hi <= lo) hi = lo + 1;
                Step = axis.Interval > 0 ? axis.Interval : axis.IsLogarithmic ? 1 : Nice((hi - lo) / 5);
                Min = double.IsNaN(axis.Minimum) || !Fits(axis.Minimum) ? Math.Floor(lo / Step) * Step : lo;
                Max = double.IsNaN(axis.Maximum) || !Fits(axis.Maximum) ? Math.Ceiling(hi / Step) * Step : hi;
                if (Max <= Min) Max = Min + Step;
            }

            private static double Nice(double raw)
            {
                double p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double m = raw / p;
                return (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10) * p;
            }

            // Positions from the minimum every step (in axis units), at most a thousand.
            public IEnumerable<double> Ticks(double step)
            {
                if (!(step > 0)) step = Step;
                for (int k = 0; k <= 1000; k++)
                {
                    double t = Min + k * step;
                    if (t > Max + step * 1e-9) yield break;
                    yield return t;
                }
            }

            public string Label(double t)
            {
                double value = Axis.IsLogarithmic ? Math.Pow(10, t) : Math.Round(t, 10);
                return string.IsNullOrEmpty(Axis.LabelStyle.Format) ? value.ToString() : value.ToString(Axis.LabelStyle.Format);
            }

            public double LabelStep => Axis.LabelStyle.Interval > 0 ? Axis.LabelStyle.Interval : Step;
        }

        private static bool Indexed(Series s) => s.IsXValueIndexed || s.Points.All(p => p.XValue == 0);

        // Each point's place on the X axis: its X value, or its position counted from 1.
        private static List<double> Xs(Series s)
        {
            bool indexed = Indexed(s);
            return s.Points.Select((p, i) => indexed ? i + 1 : p.XValue).ToList();
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle r)
        {
            List<Series> series = Series.Where(s => ChartAreas.Find(s.ChartArea) == area).ToList();
            List<Series> onY2 = series.Where(s => s.YAxisType == AxisType.Secondary).ToList();
            List<double> xs = series.SelectMany(Xs).ToList();
            List<double> ys = series.Except(onY2).SelectMany(s => s.Points.Select(p => p.YValues[0])).ToList();
            List<double> ys2 = onY2.SelectMany(s => s.Points.Select(p => p.YValues[0])).ToList();
            AxisScale sx = new AxisScale(area.AxisX, xs, false), sy = new AxisScale(area.AxisY, ys, true), sy2 = new AxisScale(area.AxisY2, ys2, true);
            bool showY2 = area.AxisY2.Enabled == AxisEnabled.True || (area.AxisY2.Enabled == AxisEnabled.Auto && onY2.Count > 0);

            // Text X values label the axis at their index in place of numbers.
            Dictionary<double, string> textLabels = new Dictionary<double, string>();
            foreach (Series s in series.Where(Indexed))
                for (int i = 0; i < s.Points.Count; i++)
                    if (s.Points[i].AxisLabel != null && !textLabels.ContainsKey(i + 1))
                        textLabels[i + 1] = s.Points[i].AxisLabel;

            Font xFont = area.AxisX.LabelStyle.Font, yFont = area.AxisY.LabelStyle.Font, y2Font = area.AxisY2.LabelStyle.Font;
            int labelH = (int)Math.Ceiling(g.MeasureString("0", xFont).Height);
            int YLabelsWidth(AxisScale s, Font f) => s.Ticks(s.LabelStep).Select(t => (int)Math.Ceiling(g.MeasureString(s.Label(t), f).Width)).DefaultIfEmpty(0).Max();
            int TitleHeight(Axis a) => string.IsNullOrEmpty(a.Title) ? 0 : (int)Math.Ceiling(g.MeasureString(a.Title, a.TitleFont).Height);

            int left = 6 + TitleHeight(area.AxisY) + (area.AxisY.Enabled != AxisEnabled.False ? YLabelsWidth(sy, yFont) : 0);
            int right = showY2 ? 6 + TitleHeight(area.AxisY2) + YLabelsWidth(sy2, y2Font) : 12;
            int bottom = 6 + TitleHeight(area.AxisX) + (area.AxisX.Enabled != AxisEnabled.False ? labelH : 0);
            Rectangle plot = new Rectangle(r.X + left, r.Y + 8, Math.Max(1, r.Width - left - right), Math.Max(1, r.Height - 8 - bottom));
            sx.From = plot.Left; sx.To = plot.Right;
            sy.From = sy2.From = plot.Bottom; sy.To = sy2.To = plot.Top;

            if (!area.BackColor.IsEmpty)
                using (Brush b = new SolidBrush(area.BackColor))
                    g.FillRectangle(b, plot);

            // Grids.
            using (Pen major = new Pen(Color.FromArgb(200, 200, 200)), minor = new Pen(Color.FromArgb(235, 235, 235)))
            {
                foreach (AxisScale s in new[] { sx, sy })
                {
                    bool vertical = s == sx;
                    void Line(Pen pen, double unit)
                    {
                        float p = (float)(s.From + (unit - s.Min) / (s.Max - s.Min) * (s.To - s.From));
                        if (vertical) g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                        else g.DrawLine(pen, plot.Left, p, plot.Right, p);
                    }
                    if (s.Axis.MinorGrid.Enabled)
                        foreach (double t in s.Ticks(s.Axis.MinorGrid.Interval > 0 ? s.Axis.MinorGrid.Interval : s.Step))
                            for (int k = 1; k < (s.Axis.IsLogarithmic ? 9 : 5); k++)
                            {
                                double u = s.Axis.IsLogarithmic ? t + Math.Log10(1 + k) : t + s.Step * k / 5;
                                if (u < s.Max) Line(minor, u);
                            }
                    if (s.Axis.MajorGrid.Enabled)
                        foreach (double t in s.Ticks(s.Axis.MajorGrid.Interval))
                            Line(major, t);
                }
            }

            // Series.
            GraphicsState state = g.Save();
            g.SetClip(plot);
            foreach (Series s in series)
                DrawSeries(g, s, sx, onY2.Contains(s) ? sy2 : sy, plot);
            g.Restore(state);

            // Frame, axes, labels and axis titles.
            if (area.BorderDashStyle != ChartDashStyle.NotSet && !area.BorderColor.IsEmpty)
                using (Pen p = new Pen(area.BorderColor, area.BorderWidth))
                    g.DrawRectangle(p, plot);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (showY2)
                g.DrawLine(Pens.Black, plot.Right, plot.Top, plot.Right, plot.Bottom);

            if (area.AxisX.Enabled != AxisEnabled.False)
            {
                float lastRight = float.MinValue;
                IEnumerable<KeyValuePair<double, string>> labels = textLabels.Count > 0
                    ? textLabels.Where(l => l.Key >= sx.Min && l.Key <= sx.Max)
                    : sx.Ticks(sx.LabelStep).Select(t => new KeyValuePair<double, string>(t, sx.Label(t)));
                foreach (KeyValuePair<double, string> l in labels)
                {
                    float p = (float)(sx.From + (l.Key - sx.Min) / (sx.Max - sx.Min) * (sx.To - sx.From));
                    float w = g.MeasureString(l.Value, xFont).Width;
                    g.DrawLine(Pens.Black, p, plot.Bottom, p, plot.Bottom + 3);
                    if (p - w / 2 < lastRight) continue;
                    g.DrawString(l.Value, xFont, Brushes.Black, p - w / 2, plot.Bottom + 3);
                    lastRight = p + w / 2 + 2;
                }
                if (!string.IsNullOrEmpty(area.AxisX.Title))
                    using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center })
                        g.DrawString(area.AxisX.Title, area.AxisX.TitleFont, Brushes.Black,
                            new RectangleF(plot.Left, plot.Bottom + 3 + labelH, plot.Width, TitleHeight(area.AxisX)), f);
            }
            DrawValueAxis(g, sy, yFont, plot, r.Left, true, TitleHeight(area.AxisY));
            if (showY2)
                DrawValueAxis(g, sy2, y2Font, plot, r.Right, false, TitleHeight(area.AxisY2));
        }

        private static void DrawValueAxis(Graphics g, AxisScale s, Font font, Rectangle plot, int edge, bool onLeft, int titleH)
        {
            if (s.Axis.Enabled == AxisEnabled.False)
                return;
            int x = onLeft ? plot.Left : plot.Right;
            using (StringFormat f = new StringFormat { Alignment = onLeft ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center })
                foreach (double t in s.Ticks(s.LabelStep))
                {
                    float p = (float)(s.From + (t - s.Min) / (s.Max - s.Min) * (s.To - s.From));
                    g.DrawLine(Pens.Black, x - 3, p, x + 3, p);
                    RectangleF box = onLeft ? new RectangleF(edge + titleH, p - 10, x - 3 - edge - titleH, 20) : new RectangleF(x + 3, p - 10, edge - x - 3 - titleH, 20);
                    g.DrawString(s.Label(t), font, Brushes.Black, box, f);
                }
            if (titleH > 0)
                DrawVertical(g, s.Axis.Title, s.Axis.TitleFont, Brushes.Black,
                    new Rectangle(onLeft ? edge : edge - titleH, plot.Top, titleH, plot.Height), StringAlignment.Center);
        }

        private void DrawSeries(Graphics g, Series s, AxisScale sx, AxisScale sy, Rectangle plot)
        {
            List<PointF> pts = new List<PointF>();
            List<double> xs = Xs(s);
            for (int i = 0; i < s.Points.Count; i++)
            {
                double x = xs[i], y = s.Points[i].YValues[0];
                if (sx.Fits(x) && sy.Fits(y))
                    pts.Add(new PointF(sx.Map(x), sy.Map(y)));
            }
            if (pts.Count == 0)
                return;
            Color color = ColorOf(s);
            float baseY = sy.Axis.IsLogarithmic || sy.Min > 0 ? plot.Bottom : sy.Max < 0 ? plot.Top : sy.Map(0);
            switch (s.ChartType)
            {
                case SeriesChartType.Point:
                    using (Brush b = new SolidBrush(s.MarkerColor.IsEmpty ? color : s.MarkerColor))
                        foreach (PointF p in pts)
                            g.FillEllipse(b, p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                    break;
                case SeriesChartType.Column:
                    float gap = pts.Count > 1 ? pts.Zip(pts.Skip(1), (a, b) => Math.Abs(b.X - a.X)).Where(d => d > 0).DefaultIfEmpty(plot.Width).Min() : plot.Width / 2f;
                    float w = Math.Max(1f, gap * 0.8f);
                    using (Brush b = new SolidBrush(color))
                        foreach (PointF p in pts)
                            g.FillRectangle(b, p.X - w / 2, Math.Min(p.Y, baseY), w, Math.Abs(baseY - p.Y));
                    break;
                case SeriesChartType.Area:
                    List<PointF> shape = new List<PointF>(pts) { new PointF(pts[pts.Count - 1].X, baseY), new PointF(pts[0].X, baseY) };
                    using (Brush b = new SolidBrush(color))
                        g.FillPolygon(b, shape.ToArray());
                    break;
                default:
                    if (pts.Count > 1)
                        using (Pen pen = new Pen(color, s.BorderWidth))
                            g.DrawLines(pen, pts.ToArray());
                    break;
            }
        }
    }
}
