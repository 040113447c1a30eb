// Stand-in for System.Windows.Forms.DataVisualization.Charting (see README): annotations. X and Y are in
// axis values; while one is NaN the annotation takes it from its anchor data point. Width and Height are
// percent of the chart's size (NaN: sized to the text).
using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { Dash, Solid }

    public abstract class Annotation : ChartElement
    {
        internal Chart Chart { get; set; }
        internal override Chart Owner => Chart;

        string text = "";
        Font font = new Font("Microsoft Sans Serif", 8F);
        Color foreColor = Color.Black, backColor = Color.Empty, lineColor = Color.Black;
        int lineWidth = 1;
        ChartDashStyle lineDashStyle = ChartDashStyle.Solid;
        ContentAlignment alignment = ContentAlignment.MiddleCenter;
        bool visible = true, isSelected;
        string clipToChartArea = "NotSet";
        double x = double.NaN, y = double.NaN, width = double.NaN, height = double.NaN;
        DataPoint anchorDataPoint;

        public string Name { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public string Text { get => text; set => Set(ref text, value); }
        public Font Font { get => font; set => Set(ref font, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Color LineColor { get => lineColor; set => Set(ref lineColor, value); }
        public int LineWidth { get => lineWidth; set => Set(ref lineWidth, value); }
        public ChartDashStyle LineDashStyle { get => lineDashStyle; set => Set(ref lineDashStyle, value); }
        public ContentAlignment Alignment { get => alignment; set => Set(ref alignment, value); }
        public bool Visible { get => visible; set => Set(ref visible, value); }
        public bool AllowMoving { get; set; }
        public bool AllowSelecting { get; set; }
        public bool IsSelected { get => isSelected; set => Set(ref isSelected, value); }
        // The name of a chart area clips the annotation to its plot area.
        public string ClipToChartArea { get => clipToChartArea; set => Set(ref clipToChartArea, value); }
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public double X { get => x; set => Set(ref x, value); }
        public double Y { get => y; set => Set(ref y, value); }
        public double Width { get => width; set => Set(ref width, value); }
        public double Height { get => height; set => Set(ref height, value); }
        public DataPoint AnchorDataPoint { get => anchorDataPoint; set => Set(ref anchorDataPoint, value); }
        public void SetAnchor(DataPoint dataPoint) { AnchorDataPoint = dataPoint; }

        public void BringToFront()
        {
            if (Chart == null) return;
            Chart chart = Chart;
            chart.Annotations.Remove(this);
            chart.Annotations.Add(this);
        }

        // Where the annotation is: its own X/Y, else its anchor point's.
        internal double LocationX => !double.IsNaN(X) ? X : AnchorDataPoint?.XValue ?? double.NaN;
        internal double LocationY => !double.IsNaN(Y) ? Y : AnchorDataPoint?.YValues[0] ?? double.NaN;
        internal Axis XAxis => AxisX ?? Chart?.ChartAreas[0].AxisX;
        internal Axis YAxis => AxisY ?? (AnchorDataPoint?.Series?.YAxisType == AxisType.Secondary ? Chart?.ChartAreas[0].AxisY2 : Chart?.ChartAreas[0].AxisY);
    }

    // A vertical line at X, a horizontal one at Y, drawn across the plot area (the program makes every
    // line IsInfinitive).
    public class LineAnnotation : Annotation
    {
        public bool IsInfinitive { get; set; }
    }

    public class VerticalLineAnnotation : LineAnnotation { }
    public class HorizontalLineAnnotation : LineAnnotation { }

    // A box with text. Anchored to a data point its bottom centre sits on the location; otherwise its top
    // left corner does.
    public class RectangleAnnotation : Annotation
    {
        internal RectangleF PixelRectangle()
        {
            SizeF size = TextRenderer.MeasureText(Text, Font) + new Size(6, 4);
            float w = double.IsNaN(Width) ? size.Width : (float)(Width / 100 * Chart.Width);
            float h = double.IsNaN(Height) ? size.Height : (float)(Height / 100 * Chart.Height);
            float px = (float)XAxis.ValueToPixelPosition(LocationX), py = (float)YAxis.ValueToPixelPosition(LocationY);
            return AnchorDataPoint != null ? new RectangleF(px - w / 2, py - h, w, h) : new RectangleF(px, py, w, h);
        }
    }
}
