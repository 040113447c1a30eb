// Stand-in for System.Windows.Forms.DataVisualization.Charting (see README): drawing. The chart builds a
// ZedGraph pane from its state (axes, series, annotations) and draws it; the same pane, laid out without
// the data, gives the plot rectangle that the axes' pixel conversions use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ZedGraph;
using ZAxis = ZedGraph.Axis;
using ZAxisType = ZedGraph.AxisType;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public partial class Chart
    {
        static readonly Graphics measuring = Graphics.FromImage(new Bitmap(1, 1));
        RectangleF plotRectangle;
        Size plotRectangleSize;
        int plotRectangleVersion = -1;

        // The plot area, in pixels of the control at its current size.
        internal RectangleF PlotRectangle()
        {
            if (plotRectangleVersion != Version || plotRectangleSize != Size)
            {
                plotRectangle = BuildPane(measuring, Size, false).Chart.Rect;
                plotRectangleVersion = Version;
                plotRectangleSize = Size;
            }
            return plotRectangle;
        }

        void Draw(Graphics g, Size size)
        {
            if (size.Width < 2 || size.Height < 2) return;
            // Any style other than None smooths both lines and text here, while the library's Text
            // and Graphics values each smooth only that part.
            g.SmoothingMode = AntiAliasing == AntiAliasingStyles.None ? SmoothingMode.None : SmoothingMode.AntiAlias;
            BuildPane(g, size, true).Draw(g);
        }

        // ZedGraph draws its lists from the last item to the first, so what comes later goes in front.
        GraphPane BuildPane(Graphics g, Size size, bool withContent)
        {
            var pane = new GraphPane(new RectangleF(0, 0, size.Width, size.Height), "", "", "");
            pane.IsFontsScaled = false;
            pane.IsPenWidthScaled = false;
            pane.Title.IsVisible = false;
            // No legend is drawn, whereas the library draws each legend in the chart's Legends
            // collection.
            pane.Legend.IsVisible = false;
            pane.Border.IsVisible = false;
            pane.Fill = new Fill(BackColor);
            pane.Chart.Fill = new Fill(Color.White);
            if (ChartAreas.Count == 0) return pane;
            // Only the first chart area is laid out and drawn; the library draws every area in
            // ChartAreas.
            ChartArea area = ChartAreas[0];
            SetUpAxis(pane.XAxis, area.AxisX);
            SetUpAxis(pane.YAxis, area.AxisY);
            SetUpAxis(pane.Y2Axis, area.AxisY2);
            pane.Y2Axis.IsVisible = area.AxisY2.SeriesOnAxis().Any();
            pane.Y2Axis.MajorGrid.IsVisible = false;
            if (withContent)
            {
                foreach (Series s in area.SeriesHere()) AddSeries(pane, s);
                foreach (Annotation a in Annotations.Where(a => a.Visible)) AddAnnotation(pane, a);
            }
            pane.AxisChange(g);
            return pane;
        }

        static void SetUpAxis(ZAxis z, Axis a)
        {
            bool isX = a.AxisName == AxisName.X;
            // The X axis always labels its values as dates, ignoring each series' XValueType,
            // which the library uses to choose between date and number labels.
            z.Type = isX ? ZAxisType.Date : ZAxisType.Linear;
            z.Scale.Min = a.ScaleView.ViewMinimum;
            z.Scale.Max = a.ScaleView.ViewMaximum;
            z.Scale.MagAuto = false;
            z.Scale.Mag = 0;
            z.Scale.FontSpec = Text(new Font("Microsoft Sans Serif", 8F), Color.Black);
            if (!isX) z.Scale.FontSpec.Angle = a.AxisName == AxisName.Y ? 90 : -90;
            if (a.LabelStyle.Format != "")
            {
                z.Scale.FormatAuto = false;
                z.Scale.Format = a.LabelStyle.Format;
            }
            z.Title.Text = a.Title;
            z.Title.IsVisible = a.Title != "";
            z.Title.FontSpec = Text(a.TitleFont, Color.Black);
            z.MajorGrid.IsVisible = true;
            z.MajorGrid.Color = Color.LightGray;
            z.MajorGrid.DashOff = 0;

            // Labels and major ticks at Minimum + IntervalOffset + k * Interval; minor ticks every
            // MinorTickMark.Interval.
            double major = a.Interval > 0 ? a.Interval : a.MajorTickMark.Interval;
            if (major > 0)
            {
                double first = a.FullMinimum + a.IntervalOffset;
                z.Scale.MajorStep = major;
                z.Scale.BaseTic = first + Math.Ceiling((z.Scale.Min - first) / major - 1e-9) * major;
                if (isX) z.Scale.MajorUnit = DateUnit.Day;
            }
            if (a.MinorTickMark.Interval > 0)
            {
                z.Scale.MinorStep = a.MinorTickMark.Interval;
                if (isX) z.Scale.MinorUnit = DateUnit.Day;
            }
            SetUpTicks(z.MajorTic, a.MajorTickMark);
            SetUpTicks(z.MinorTic, a.MinorTickMark);
        }

        static void SetUpTicks(MinorTic z, TickMark t)
        {
            z.IsOutside = t.Enabled;
            z.IsInside = z.IsOpposite = z.IsCrossInside = z.IsCrossOutside = false;
            z.Size = 3 * t.Size;
            z.PenWidth = t.LineWidth;
        }

        void AddSeries(GraphPane pane, Series s)
        {
            if (s.Color.A == 0 && !s.Color.IsEmpty) return;
            Color color = s.Color.IsEmpty ? Color.SteelBlue : s.Color;
            bool y2 = s.YAxisType == AxisType.Secondary;
            var line = new LineItem(s.Name, new PointPairList(), color, SymbolType.None, s.BorderWidth) { IsY2Axis = y2 };
            foreach (DataPoint p in s.Points) line.AddPoint(p.XValue, p.YValues[0]);
            line.Line.IsAntiAlias = AntiAliasing != AntiAliasingStyles.None;
            line.Line.IsOptimizedDraw = true;
            SetUpMarker(line.Symbol, s.MarkerStyle, s.MarkerColor.IsEmpty ? color : s.MarkerColor, s.MarkerSize);
            pane.CurveList.Insert(0, line);

            // Points with their own marker are drawn as marker-only curves on top.
            foreach (DataPoint p in s.Points.Where(p => p.MarkerStyle != MarkerStyle.None))
            {
                var marker = new LineItem("", new[] { p.XValue }, new[] { p.YValues[0] }, color, SymbolType.None) { IsY2Axis = y2 };
                marker.Line.IsVisible = false;
                SetUpMarker(marker.Symbol, p.MarkerStyle, p.MarkerColor.IsEmpty ? color : p.MarkerColor, p.MarkerSize);
                pane.CurveList.Insert(0, marker);
            }
        }

        static void SetUpMarker(Symbol symbol, MarkerStyle style, Color color, int size)
        {
            symbol.Type = style == MarkerStyle.Circle ? SymbolType.Circle : style == MarkerStyle.Triangle ? SymbolType.Triangle
                : style == MarkerStyle.Cross ? SymbolType.XCross : SymbolType.None;
            symbol.IsVisible = style != MarkerStyle.None;
            symbol.Size = size;
            symbol.Border.Color = color;
            symbol.Fill = new Fill(color);
        }

        void AddAnnotation(GraphPane pane, Annotation a)
        {
            bool clip = a.ClipToChartArea != "NotSet" && a.ClipToChartArea != "";
            Color color = a.LineColor;
            DashStyle dash = a.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;
            float w = pane.Rect.Width, h = pane.Rect.Height;
            if (a is LineAnnotation)
            {
                LineObj line;
                if (a is VerticalLineAnnotation)
                    line = new LineObj(color, a.LocationX, 0, a.LocationX, 1) { Location = { CoordinateFrame = CoordType.XScaleYChartFraction } };
                else
                    line = new LineObj(color, 0, a.LocationY, 1, a.LocationY) { Location = { CoordinateFrame = a.YAxis.AxisName == AxisName.Y2 ? CoordType.XChartFractionY2Scale : CoordType.XChartFractionYScale } };
                line.Line.Width = a.LineWidth;
                line.Line.Style = dash;
                line.IsClippedToChartRect = clip;
                pane.GraphObjList.Insert(0, line);
            }
            else if (a is RectangleAnnotation r)
            {
                RectangleF rect = r.PixelRectangle();
                var box = new BoxObj(rect.X / w, rect.Y / h, rect.Width / w, rect.Height / h, color, a.BackColor)
                {
                    Location = { CoordinateFrame = CoordType.PaneFraction },
                    IsClippedToChartRect = clip,
                };
                box.Border.IsVisible = color.A != 0;
                box.Border.Width = a.LineWidth;
                box.Border.Style = dash;
                box.Fill.IsVisible = a.BackColor.A != 0;
                pane.GraphObjList.Insert(0, box);

                // The text sits in the box as Alignment says.
                string align = a.Alignment.ToString();
                AlignH alignH = align.EndsWith("Left") ? AlignH.Left : align.EndsWith("Right") ? AlignH.Right : AlignH.Center;
                AlignV alignV = align.StartsWith("Top") ? AlignV.Top : align.StartsWith("Bottom") ? AlignV.Bottom : AlignV.Center;
                float tx = alignH == AlignH.Left ? rect.Left + 3 : alignH == AlignH.Right ? rect.Right - 3 : rect.Left + rect.Width / 2;
                float ty = alignV == AlignV.Top ? rect.Top + 2 : alignV == AlignV.Bottom ? rect.Bottom - 2 : rect.Top + rect.Height / 2;
                pane.GraphObjList.Insert(0, new TextObj(a.Text, tx / w, ty / h, CoordType.PaneFraction, alignH, alignV)
                {
                    FontSpec = Text(a.Font, a.ForeColor),
                    IsClippedToChartRect = clip,
                });

                // A selected annotation shows small squares at its corners.
                if (a.IsSelected)
                    foreach (PointF c in new[] { rect.Location, new PointF(rect.Right, rect.Top), new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Bottom) })
                        pane.GraphObjList.Insert(0, new BoxObj((c.X - 3) / w, (c.Y - 3) / h, 6 / w, 6 / h, Color.Black, Color.White) { Location = { CoordinateFrame = CoordType.PaneFraction } });
            }
        }

        // Sizes in pixels, as the pane does not scale fonts: points * 96 / 72.
        static FontSpec Text(Font font, Color color)
        {
            var spec = new FontSpec(font.FontFamily.Name, font.SizeInPoints * 96f / 72f, color, font.Bold, font.Italic, font.Underline);
            spec.Border.IsVisible = false;
            spec.Fill.IsVisible = false;
            return spec;
        }
    }
}
