// Stand-in for System.Windows.Forms.DataVisualization.Charting (see README): the chart area and its axes.
// An axis keeps what the program sets, computes its automatic scale from the data while Minimum or Maximum
// is unset, keeps the zoomed view and converts between values and pixels of the drawn plot area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    internal enum AxisName { X, Y, Y2 }

    // Base of the chart's parts: a change of a property repaints the chart that holds the part.
    public abstract class ChartElement
    {
        internal abstract Chart Owner { get; }
        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Owner?.Changed();
        }
    }

    public class ChartArea
    {
        public ChartArea() : this("") { }
        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this, AxisName.X);
            AxisY = new Axis(this, AxisName.Y);
            AxisY2 = new Axis(this, AxisName.Y2);
        }
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        internal Chart Chart { get; set; }

        // The automatic limits are computed from the data whenever they are read, so this only repaints.
        public void RecalculateAxesScale() { Chart?.Changed(); }

        internal IEnumerable<Series> SeriesHere()
        {
            if (Chart == null) return Enumerable.Empty<Series>();
            bool first = Chart.ChartAreas.IndexOf(this) == 0;
            return Chart.Series.Where(s => s.ChartArea == Name || (first && s.ChartArea == ""));
        }
    }

    public class Axis : ChartElement
    {
        internal Axis(ChartArea area, AxisName name)
        {
            ChartArea = area;
            AxisName = name;
            ScaleView = new AxisScaleView(this);
            LabelStyle = new LabelStyle(this);
            MajorTickMark = new TickMark(this) { Enabled = true, Size = 1 };
            MinorTickMark = new TickMark(this) { Enabled = false, Size = 1 };
        }
        internal override Chart Owner => ChartArea.Chart;
        internal ChartArea ChartArea { get; }
        internal AxisName AxisName { get; }

        double minimum = double.NaN, maximum = double.NaN, interval, intervalOffset;
        string title = "";
        Font titleFont = new Font("Microsoft Sans Serif", 8F);

        // While unset (NaN) these read as the automatic scale computed from the data.
        public double Minimum { get => double.IsNaN(minimum) ? AutoScale().Item1 : minimum; set => Set(ref minimum, value); }
        public double Maximum { get => double.IsNaN(maximum) ? AutoScale().Item2 : maximum; set => Set(ref maximum, value); }
        // NaN given to either is taken as 0, the automatic value.
        public double Interval { get => interval; set => Set(ref interval, double.IsNaN(value) ? 0 : value); }
        public double IntervalOffset { get => intervalOffset; set => Set(ref intervalOffset, double.IsNaN(value) ? 0 : value); }
        public string Title { get => title; set => Set(ref title, value); }
        public Font TitleFont { get => titleFont; set => Set(ref titleFont, value); }
        public LabelStyle LabelStyle { get; }
        public TickMark MajorTickMark { get; }
        public TickMark MinorTickMark { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; }

        // The series drawn against this axis.
        internal IEnumerable<Series> SeriesOnAxis() => ChartArea.SeriesHere().Where(s =>
            AxisName == AxisName.X || (s.YAxisType == AxisType.Secondary) == (AxisName == AxisName.Y2));

        // X spans the data exactly; Y and Y2 are widened to round steps (about five of them).
        Tuple<double, double> autoScale;
        int autoScaleVersion = -1;
        Tuple<double, double> AutoScale()
        {
            if (Owner == null) return Tuple.Create(double.NaN, double.NaN);
            if (autoScaleVersion != Owner.Version) { autoScale = ComputeAutoScale(); autoScaleVersion = Owner.Version; }
            return autoScale;
        }

        Tuple<double, double> ComputeAutoScale()
        {
            double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
            foreach (Series s in SeriesOnAxis())
                foreach (DataPoint p in s.Points)
                {
                    double v = AxisName == AxisName.X ? p.XValue : p.YValues[0];
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    lo = Math.Min(lo, v);
                    hi = Math.Max(hi, v);
                }
            if (lo > hi) { lo = 0; hi = AxisName == AxisName.X ? 1 : 100; }
            if (lo == hi) { lo -= 1; hi += 1; }
            if (AxisName != AxisName.X)
            {
                double raw = (hi - lo) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), r = raw / mag;
                double step = (r <= 1 ? 1 : r <= 2 ? 2 : r <= 5 ? 5 : 10) * mag;
                lo = Math.Floor(lo / step) * step;
                hi = Math.Ceiling(hi / step) * step;
            }
            return Tuple.Create(lo, hi);
        }

        // The full scale as drawn: never empty or reversed.
        internal double FullMinimum => Minimum;
        internal double FullMaximum { get { double lo = Minimum, hi = Maximum; return hi > lo ? hi : lo + 1; } }

        // Pixels are those of the plot area that the chart draws at its current size.
        public double ValueToPixelPosition(double axisValue) => ToPixel()(axisValue);

        public double PixelPositionToValue(double position)
        {
            RectangleF r = ChartArea.Chart?.PlotRectangle() ?? RectangleF.Empty;
            double lo = ScaleView.ViewMinimum, hi = ScaleView.ViewMaximum;
            double f = AxisName == AxisName.X ? (position - r.Left) / r.Width : (r.Bottom - position) / r.Height;
            return lo + f * (hi - lo);
        }

        internal Func<double, double> ToPixel()
        {
            RectangleF r = ChartArea.Chart?.PlotRectangle() ?? RectangleF.Empty;
            double lo = ScaleView.ViewMinimum, hi = ScaleView.ViewMaximum;
            if (AxisName == AxisName.X) return v => r.Left + (v - lo) / (hi - lo) * r.Width;
            return v => r.Bottom - (v - lo) / (hi - lo) * r.Height;
        }
    }

    public class LabelStyle : ChartElement
    {
        readonly Axis axis;
        internal LabelStyle(Axis axis) { this.axis = axis; }
        internal override Chart Owner => axis.Owner;
        string format = "";
        public string Format { get => format; set => Set(ref format, value); }
    }

    public class TickMark : ChartElement
    {
        readonly Axis axis;
        internal TickMark(Axis axis) { this.axis = axis; }
        internal override Chart Owner => axis.Owner;
        bool enabled;
        double interval;
        float size;
        int lineWidth = 1;
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public double Interval { get => interval; set => Set(ref interval, value); }
        public float Size { get => size; set => Set(ref size, value); }
        public int LineWidth { get => lineWidth; set => Set(ref lineWidth, value); }
    }

    // No scroll bar is drawn; the program only switches it off and on around SaveImage.
    public class AxisScrollBar { public bool Enabled { get; set; } = true; }

    public class AxisScaleView : ChartElement
    {
        readonly Axis axis;
        double viewMinimum = double.NaN, viewMaximum = double.NaN;
        internal AxisScaleView(Axis axis) { this.axis = axis; }
        internal override Chart Owner => axis.Owner;

        public double ViewMinimum => double.IsNaN(viewMinimum) ? axis.FullMinimum : viewMinimum;
        public double ViewMaximum => double.IsNaN(viewMaximum) ? axis.FullMaximum : viewMaximum;

        // The view is kept inside the full scale.
        public void Zoom(double viewStart, double viewEnd)
        {
            double start = Math.Max(Math.Min(viewStart, viewEnd), axis.FullMinimum);
            double end = Math.Min(Math.Max(viewStart, viewEnd), axis.FullMaximum);
            if (!(end > start)) return;
            viewMinimum = start;
            Set(ref viewMaximum, end);
        }

        public void ZoomReset()
        {
            viewMinimum = double.NaN;
            Set(ref viewMaximum, double.NaN);
        }
    }
}
