// Stand-in for System.Windows.Forms.DataVisualization.Charting (see README): series and their data points.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }
    /// <summary>
    /// Only Auto and DateTime are defined here; the library's enum also has numeric, date-only,
    /// time-only and string value types.
    /// </summary>
    public enum ChartValueType { Auto, DateTime }
    /// <summary>
    /// Line is the only value here, where the library's enum lists many chart types such as Point,
    /// Column, Area and Pie.
    /// </summary>
    public enum SeriesChartType { Line }
    /// <summary>
    /// Four styles are defined here; the library also has Square, Diamond and star markers.
    /// </summary>
    public enum MarkerStyle { None, Circle, Triangle, Cross }

    public class Series : ChartElement
    {
        public Series() { Points = new DataPointCollection(this); }
        internal Chart Chart { get; set; }
        internal override Chart Owner => Chart;

        string name = "", chartArea = "";
        int borderWidth = 1, markerSize = 5;
        Color color = Color.Empty, markerColor = Color.Empty;
        MarkerStyle markerStyle = MarkerStyle.None;
        AxisType yAxisType = AxisType.Primary;

        public string Name { get => name; set => Set(ref name, value); }
        public string ChartArea { get => chartArea; set => Set(ref chartArea, value); }
        // Every series is drawn as a line.
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public int BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
        // Color.Empty draws in the default colour; Color.Transparent draws nothing.
        public Color Color { get => color; set => Set(ref color, value); }
        public Color MarkerColor { get => markerColor; set => Set(ref markerColor, value); }
        public int MarkerSize { get => markerSize; set => Set(ref markerSize, value); }
        public MarkerStyle MarkerStyle { get => markerStyle; set => Set(ref markerStyle, value); }
        // X values are always OLE Automation dates here.
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
        public AxisType YAxisType { get => yAxisType; set => Set(ref yAxisType, value); }
        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal DataPointCollection(Series series) { Series = series; }
        internal Series Series { get; }

        public int AddXY(DateTime xValue, double yValue)
        {
            var point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            Add(point);
            return Count - 1;
        }

        public DataPoint FindMaxByValue() => Count == 0 ? null : this.Aggregate((a, b) => b.YValues[0] > a.YValues[0] ? b : a);
        public DataPoint FindMinByValue() => Count == 0 ? null : this.Aggregate((a, b) => b.YValues[0] < a.YValues[0] ? b : a);

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = Series;
            base.InsertItem(index, item);
            Series.Chart?.Changed();
        }
    }

    public class DataPoint : ChartElement
    {
        internal Series Series { get; set; }
        internal override Chart Owner => Series?.Chart;

        double xValue;
        int markerSize = 5;
        Color markerColor = Color.Empty;
        MarkerStyle markerStyle = MarkerStyle.None;

        public double XValue { get => xValue; set => Set(ref xValue, value); }
        public double[] YValues { get; set; } = new double[1];
        // A point with MarkerStyle.None shows its series' marker; any other style draws the point's own.
        public Color MarkerColor { get => markerColor; set => Set(ref markerColor, value); }
        public int MarkerSize { get => markerSize; set => Set(ref markerSize, value); }
        public MarkerStyle MarkerStyle { get => markerStyle; set => Set(ref markerStyle, value); }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            YValues = yValue.Select(Convert.ToDouble).ToArray();
            XValue = xValue is DateTime d ? d.ToOADate() : Convert.ToDouble(xValue);
        }
    }
}
