/*
 * Tests GraphWindowForm opened directly on generated runs: what it shows on open, edge cases of
 * the axis and the logger memory, dragging the test and alarm lines, wheel zoom, the hover
 * tooltip, menu toggles, and a temperature-only file opened through the home page. Mouse input
 * reaches the chart by reflection on Control's protected OnMouse methods, at pixels converted from
 * axis values, so the window's own handlers see it as pointer input. Windows whose lines or menus
 * were changed clear fileMayHaveChanged before Close, so that the save prompt does not block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Data_Management_Software;
using Serial_Port_Example;
using Xunit;

namespace Hydro_Test_Software.Tests
{
    public class GraphWindowTests
    {
        static readonly DateTime Start = new DateTime(2026, 3, 4, 10, 0, 0);

        // 10 samples (pressure 100..109 psi and two temperatures) 10 s apart; alarms 90 and 130 psi.
        static Logging_Run PressureRun() =>
            GaugeMemory.Run(GaugeMemory.Session(Start, 10, 90f, 130f, 0, GaugeMemory.Ramp(10, 3)), 3);

        /// <summary>
        /// The session label shows this file name without its extension, "run1"; Show and DoEvents
        /// let the layout settle so that pixel conversions are valid.
        /// </summary>
        static GraphWindowForm Open(Logging_Run run)
        {
            var form = new GraphWindowForm(run, Path.Combine(Path.GetTempPath(), "run1.dat"));
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Single throws when the name matches no control or more than one.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// The test window and alarm lines are chart annotations named Start, End, High and Low.
        /// </summary>
        static Annotation Line(GraphWindowForm form, string name) =>
            form.pressureTemperatureChart.Annotations.Single(a => a.Name == name);

        // The chart's mouse, as the pointer drives it: press, move, release, hover or wheel at a pixel.
        static void Mouse(Chart chart, string what, int x, int y, int delta = 0) =>
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, delta) });

        /// <summary>
        /// The pixel is rounded to a whole number, so a drag lands only near the requested value,
        /// which is why the drag tests check ranges rather than exact values.
        /// </summary>
        static int PixelX(GraphWindowForm form, double x) => (int)Math.Round(form.pressureTemperatureChartArea.AxisX.ValueToPixelPosition(x));
        static int PixelY(GraphWindowForm form, double y) => (int)Math.Round(form.pressureTemperatureChartArea.AxisY.ValueToPixelPosition(y));

        // Drags a line with the mouse to the pixel of the value given (X for a vertical line, Y
        // for a horizontal one); the chart raises AnnotationPositionChanging and Changed. held
        // runs while the line is still held there.
        static void Drag(GraphWindowForm form, Annotation line, double to, Action held = null)
        {
            Chart chart = form.pressureTemperatureChart;
            bool vertical = line is VerticalLineAnnotation;
            // A vertical line is pressed at its own X, at the height of 110 psi; a horizontal one
            // is pressed at the time of sample 4, at its Y, or, when Y is NaN because the line is
            // anchored to a point, at that point's value.
            int x = vertical ? PixelX(form, line.X) : PixelX(form, SampleTime(4)), y = vertical ? PixelY(form, 110) : PixelY(form, double.IsNaN(line.Y) ? line.AnchorDataPoint.YValues[0] : line.Y);
            Mouse(chart, "Down", x, y);
            Mouse(chart, "Move", vertical ? PixelX(form, to) : x, vertical ? y : PixelY(form, to));
            held?.Invoke();
            Mouse(chart, "Up", vertical ? PixelX(form, to) : x, vertical ? y : PixelY(form, to));
        }

        static string Time(double x) => DateTime.FromOADate(x).ToLongTimeString();

        /// <summary>
        /// Sample i is i × 10 s after Start, as an OLE date in days, so 3 / 86400.0 below adds 3
        /// seconds.
        /// </summary>
        static double SampleTime(int i) => Start.AddSeconds(10 * i).ToOADate();

        [Fact]
        public void OpeningAPressureRunShowsTracesKeysLinesAndLabels()
        {
            using (GraphWindowForm form = Open(PressureRun()))
            {
                Assert.Equal(new[] { "Pressure", "Ambient", "RTD" }, form.pressureTemperatureChart.Series.Take(3).Select(s => s.Name));
                var keys = Find<Panel>(form, "graphKeyPanel").Controls.OfType<graphKeyControlNormal>().ToList();
                Assert.Equal(new[] { "Pressure", "Ambient", "RTD" }, keys.Select(k => k.keyLabel.Text));
                Assert.Equal(form.primaryPressureSeries.Color, keys[0].keyLine.BackColor);
                Assert.True(keys.All(k => k.Visible && k.keyLine.Visible));

                Assert.All(new[] { "Start", "End", "High", "Low" }, name => Assert.True(Line(form, name).Visible));
                // The End line opens on the last sample, index 9 at 90 s, which also gives the
                // elapsed time of 0:01:30.
                Assert.Equal(SampleTime(9), Line(form, "End").X);

                Assert.Equal("Test Date: " + Start.ToLongDateString(), form.dateOfTestLabel.Text);
                Assert.Equal("Start: " + Start.ToLongTimeString(), form.startTimeOfTestLabel.Text);
                Assert.Equal("End: " + Start.AddSeconds(90).ToLongTimeString(), form.endTimeOfTestLabel.Text);
                Assert.Equal("Elapsed Time: 0:01:30", form.testElapsedTimeLabel.Text);
                Assert.Equal("Maximum: 109.0 PSI", form.maxTestPressureLabel.Text);
                Assert.Equal("Minimum: 100.0 PSI", form.minTestPressureLabel.Text);
                Assert.Equal("High: 130.0 PSI", form.highAlarmLabel.Text);
                Assert.Equal("Low: 90.0 PSI", form.lowAlarmLabel.Text);
                Assert.Equal("Range: 1000.0 PSI", form.rangeLabel.Text);
                Assert.Equal("Logger: Maker HT-100    S/N 1651856300", form.makeModelSerialNumberLabel.Text);
                Assert.Equal("Session: run1", form.sourceFileLabel.Text);
                Assert.True(form.testWindowPanel.Visible && form.minMaxPanel.Visible && form.alarmsPanel.Visible && form.rangeLabel.Visible);
                form.Close();
            }
        }

        [Fact]
        public void ARunWhosePressureAxisStartsAtZeroOpensAndDraws()
        {
            // A 50 psi low alarm and readings from 101.5 to 812 psi put the axis minimum at 0.
            var run = GaugeMemory.Run(GaugeMemory.Session(Start, 10, 50f, 900f, 0, GaugeMemory.Ramp(10, 3, 101.5f, 78.95f)), 3);
            using (GraphWindowForm form = Open(run))
            {
                Assert.Equal(0, form.pressureTemperatureChartArea.AxisY.Minimum);
                // Saving the chart to a PNG forces a full render, so any failure in drawing from a
                // zero axis minimum shows up here.
                form.pressureTemperatureChart.SaveImage(new MemoryStream(), System.Drawing.Imaging.ImageFormat.Png);
                form.Close();
            }
        }

        [Fact]
        public void ARunThatFillsTheWholeMemoryEndingInATimeStampIsGraphed()
        {
            // 65533 one-word samples and a three-word time stamp fill all 65536 words.
            var samples = GaugeMemory.Ramp(65533, 1).Concat(new float[][] { null });
            Logging_Run run = GaugeMemory.Run(GaugeMemory.Session(Start, 1, 90f, 130f, 0, samples), 1);
            // The series is built straight from the run without a window; the trailing time stamp
            // adds no point, so the count equals the number of samples.
            var pressure = new GraphableParameterClass(run, GraphWindowForm.dataSeriesTypes.primaryPressure, 1, "PSI");
            Assert.Equal(65533, pressure.Points.Count);
        }

        [Fact]
        public void DraggingTheTestLinesAndAlarmsUpdatesTheLabelsWithinTheirBounds()
        {
            using (GraphWindowForm form = Open(PressureRun()))
            {
                Annotation start = Line(form, "Start"), end = Line(form, "End");

                // The end goes to 53 s, so the window holds samples 0 through 5 and their maximum
                // is 105 psi.
                Drag(form, end, SampleTime(5) + 3 / 86400.0);
                Assert.InRange(end.X, SampleTime(5), SampleTime(6));
                Assert.Equal("End: " + Time(end.X), form.endTimeOfTestLabel.Text);
                Assert.StartsWith("Elapsed Time: 0:00:5", form.testElapsedTimeLabel.Text);
                Assert.Equal("Maximum: 105.0 PSI", form.maxTestPressureLabel.Text);

                // An end dragged past the right of the plot snaps to the last sample.
                Drag(form, end, SampleTime(12));
                Assert.Equal(SampleTime(9), end.X);
                Assert.Equal("End: " + Time(SampleTime(9)), form.endTimeOfTestLabel.Text);
                Assert.Equal("Maximum: 109.0 PSI", form.maxTestPressureLabel.Text);
                // The end is moved back near sample 5 so that the start drags below have a window
                // to stay within.
                Drag(form, end, SampleTime(5) + 3 / 86400.0);

                // The start goes to 17 s, so the first sample inside the window is sample 2 and
                // the minimum becomes 102 psi.
                Drag(form, start, SampleTime(2) - 3 / 86400.0);
                double startX = start.X;
                Assert.InRange(startX, SampleTime(1), SampleTime(2));
                Assert.Equal("Start: " + Time(startX), form.startTimeOfTestLabel.Text);
                Assert.Equal("Minimum: 102.0 PSI", form.minTestPressureLabel.Text);

                // A start dragged past the end snaps back to where it was, and so do its labels,
                // already while it is held there.
                Drag(form, start, SampleTime(8), () => Assert.Equal("Start: " + Time(startX), form.startTimeOfTestLabel.Text));
                Assert.Equal(startX, start.X);
                Assert.True(start.Visible);
                Assert.Equal("Start: " + Time(startX), form.startTimeOfTestLabel.Text);
                // From a start near 17 s to an end near 53 s the elapsed time is in the thirties
                // of seconds.
                Assert.StartsWith("Elapsed Time: 0:00:3", form.testElapsedTimeLabel.Text);
                Assert.Equal("Minimum: 102.0 PSI", form.minTestPressureLabel.Text);

                // So does an end dragged before the start.
                double endX = end.X;
                Drag(form, end, SampleTime(0), () => Assert.Equal("End: " + Time(endX), form.endTimeOfTestLabel.Text));
                Assert.Equal(endX, end.X);
                Assert.Equal("End: " + Time(endX), form.endTimeOfTestLabel.Text);
                Assert.StartsWith("Elapsed Time: 0:00:3", form.testElapsedTimeLabel.Text);

                Annotation high = Line(form, "High");
                Drag(form, high, 120);
                // Pixel rounding puts the dragged alarm within half a psi of 120.
                Assert.InRange(form.HiAlarmValue, 119.5, 120.5);
                Assert.Equal("High: " + form.HiAlarmValue.ToString("F1") + " PSI", form.highAlarmLabel.Text);

                // The high alarm cannot pass below the low one, not even while it is held there.
                Drag(form, high, 80, () => Assert.InRange(form.HiAlarmValue, 119.5, 120.5));
                // The line itself returns to the stored alarm value after the refused drag, not
                // only the label.
                Assert.Equal(form.HiAlarmValue, high.Y);
                Assert.InRange(high.Y, 119.5, 120.5);
                Assert.Equal("High: " + form.HiAlarmValue.ToString("F1") + " PSI", form.highAlarmLabel.Text);
                // Closing a changed window asks whether to save first (not under test here).
                form.fileMayHaveChanged = false;
                form.Close();
            }
        }

        [Fact]
        public void TheWheelZoomsAtThePointerAndHoveringAPointShowsItsTimeAndValue()
        {
            using (GraphWindowForm form = Open(PressureRun()))
            {
                Chart chart = form.pressureTemperatureChart;
                Axis x = form.pressureTemperatureChartArea.AxisX, y = form.pressureTemperatureChartArea.AxisY;
                // The view bounds before zooming, kept so that the wheel back out can be checked
                // against them exactly.
                double xMin = x.ScaleView.ViewMinimum, xMax = x.ScaleView.ViewMaximum, yMin = y.ScaleView.ViewMinimum, yMax = y.ScaleView.ViewMaximum;
                int px = PixelX(form, SampleTime(4)), py = PixelY(form, 104);
                double atX = x.PixelPositionToValue(px), atY = y.PixelPositionToValue(py);

                // A delta of +120 halves both spans around the value under the pointer: for an X
                // span of 90 s at 40 s, the view becomes 17.5 s to 62.5 s.
                Mouse(chart, "Wheel", px, py, 120);
                Assert.Equal(atX - (xMax - xMin) / 4, x.ScaleView.ViewMinimum, 9);
                Assert.Equal(atX + (xMax - xMin) / 4, x.ScaleView.ViewMaximum, 9);
                Assert.Equal(atY - (yMax - yMin) / 4, y.ScaleView.ViewMinimum, 9);
                Mouse(chart, "Wheel", px, py, -120);
                Assert.Equal(new[] { xMin, xMax, yMin, yMax }, new[] { x.ScaleView.ViewMinimum, x.ScaleView.ViewMaximum, y.ScaleView.ViewMinimum, y.ScaleView.ViewMaximum });

                // The tooltip is Mono's: its window carries the text shown.
                Mouse(chart, "Move", PixelX(form, SampleTime(4)), PixelY(form, 104));
                // Reflection reads the private window inside Mono's ToolTip, since the shown text
                // is only visible there.
                Control tip = Field<Control>(Field<ToolTip>(form, "tooltip"), "tooltip_window");
                Assert.True(tip.Visible);
                Assert.Equal(Time(SampleTime(4)) + " 104 PSI", tip.Text);
                form.Close();
            }
        }

        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        [Fact]
        public void MenusShowAndHidePointsTickMarksTestWindowAndAlarms()
        {
            using (GraphWindowForm form = Open(PressureRun()))
            {
                // Each click toggles markers on every series and flips the menu text between Show
                // and Hide Points.
                form.showPointsToolStripMenuItem.PerformClick();
                Assert.Equal("Hide Points", form.showPointsToolStripMenuItem.Text);
                Assert.All(form.pressureTemperatureChart.Series, s => Assert.Equal(MarkerStyle.Circle, s.MarkerStyle));
                form.showPointsToolStripMenuItem.PerformClick();
                Assert.Equal("Show Points", form.showPointsToolStripMenuItem.Text);
                Assert.All(form.pressureTemperatureChart.Series, s => Assert.Equal(MarkerStyle.None, s.MarkerStyle));

                var tickMarks = (ToolStripMenuItem)form.graphToolStripMenuItem.DropDownItems["enableMinorTickMarksToolStripMenuItem"];
                Assert.Equal("Show tick marks", tickMarks.Text);
                Assert.False(form.pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled);
                tickMarks.PerformClick();
                Assert.Equal("Hide tick marks", tickMarks.Text);
                Assert.True(form.pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled);

                // With the end near 43 s the window's maximum is 104 psi; hiding the test window
                // makes the labels cover the whole run, where the maximum is 109 psi.
                Drag(form, Line(form, "End"), SampleTime(4) + 3 / 86400.0);
                form.showTestWindowToolStripMenuItem.PerformClick();
                Assert.Equal("Show", form.showTestWindowToolStripMenuItem.Text);
                Assert.False(form.testWindowPanel.Visible || Line(form, "Start").Visible || Line(form, "End").Visible);
                Assert.Equal("Maximum: 109.0 PSI", form.maxTestPressureLabel.Text);
                form.showTestWindowToolStripMenuItem.PerformClick();
                Assert.True(form.testWindowPanel.Visible && Line(form, "Start").Visible && Line(form, "End").Visible);
                Assert.Equal("Maximum: 104.0 PSI", form.maxTestPressureLabel.Text);

                // Hiding the alarms hides the panel and both alarm lines together, and showing
                // them brings all three back.
                form.showAlarmsToolStripMenuItem.PerformClick();
                Assert.Equal("Show", form.showAlarmsToolStripMenuItem.Text);
                Assert.False(form.alarmsPanel.Visible || Line(form, "High").Visible || Line(form, "Low").Visible);
                form.showAlarmsToolStripMenuItem.PerformClick();
                Assert.True(form.alarmsPanel.Visible && Line(form, "High").Visible && Line(form, "Low").Visible);
                form.fileMayHaveChanged = false;
                form.Close();
            }
        }

        [Fact]
        public void ATemperatureOnlyDatOpensAsAPreviewWithoutTheReportMenusAndPanels()
        {
            string path = Path.Combine(Path.GetTempPath(), "graphWindowTempOnly.dat");
            // Zero alarms and temperatureFirst give a single-channel temperature run, which the
            // window opens as a preview.
            var run = GaugeMemory.Run(GaugeMemory.Session(Start, 10, 0f, 0f, 0, GaugeMemory.Ramp(5, 1, 20f)), 1, temperatureFirst: true);
            using (var homePage = new DataLoggingHomePage())
            {
                Program.dataLoggingHomePageObject = homePage;
                homePage.SerializeObject<Logging_Run>(run, path);
                bool messageShown = false;
                List<string> shown = null;
                var timer = new Timer { Interval = 200 };
                // The timer runs while RetrieveBinaryFile is still inside its call: for the graph
                // window it records the available top menus, the visible panels and labels and the
                // key texts, and any other form apart from the home page is counted as the message
                // and closed.
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open is GraphWindowForm graph)
                        {
                            shown = graph.menuStrip1.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text)
                                .Concat(new Control[] { graph.testWindowPanel, graph.minMaxPanel, graph.alarmsPanel, graph.sourceFileLabel }.Where(c => c.Visible).Select(c => c.Name))
                                .Concat(Find<Panel>(graph, "graphKeyPanel").Controls.OfType<graphKeyControlNormal>().Select(k => k.keyLabel.Text)).ToList();
                            graph.Close();
                        }
                        else if (open != homePage)
                        {
                            messageShown = true;
                            open.Close();
                        }
                    }
                };
                timer.Start();
                bool opened = homePage.RetrieveBinaryFile(path);
                // The timer is disposed as soon as the call returns, before the temp file is
                // deleted and before the assertions run.
                timer.Dispose();
                File.Delete(path);

                Assert.True(opened);
                Assert.True(messageShown);
                // A preview keeps only the View Data menu and the source label, and its key lists
                // only Temperature.
                Assert.Equal(new[] { "View Data", "sourceFileLabel", "Temperature" }, shown);
            }
        }
    }
}
