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

        static GraphWindowForm Open(Logging_Run run)
        {
            var form = new GraphWindowForm(run, "run1.dat");
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static Annotation Line(GraphWindowForm form, string name) =>
            form.pressureTemperatureChart.Annotations.Single(a => a.Name == name);

        // Moves an annotation as the chart does on a drag: AnnotationPositionChanging with the
        // proposed place, the annotation moved to the place the handlers leave in the arguments,
        // then AnnotationPositionChanged; both raised by the annotation.
        static void Drag(GraphWindowForm form, Annotation annotation, double x, double y)
        {
            Chart chart = form.pressureTemperatureChart;
            var args = new AnnotationPositionChangingEventArgs { Annotation = annotation, NewLocationX = x, NewLocationY = y };
            Raise(chart, "AnnotationPositionChanging", annotation, args);
            annotation.X = args.NewLocationX;
            annotation.Y = args.NewLocationY;
            Raise(chart, "AnnotationPositionChanged", annotation, EventArgs.Empty);
        }

        static void Raise(Chart chart, string eventName, object sender, EventArgs args)
        {
            for (Type t = chart.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    ((Delegate)field.GetValue(chart))?.DynamicInvoke(sender, args);
                    return;
                }
            }
            throw new MissingFieldException(eventName);
        }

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
        public void DraggingTheTestLinesAndAlarmsUpdatesTheLabelsWithinTheirBounds()
        {
            using (GraphWindowForm form = Open(PressureRun()))
            {
                Annotation start = Line(form, "Start"), end = Line(form, "End");

                Drag(form, end, SampleTime(5), end.Y);
                Assert.Equal("End: " + Start.AddSeconds(50).ToLongTimeString(), form.endTimeOfTestLabel.Text);
                Assert.Equal("Elapsed Time: 0:00:50", form.testElapsedTimeLabel.Text);
                Assert.Equal("Maximum: 105.0 PSI", form.maxTestPressureLabel.Text);

                Drag(form, start, SampleTime(2), start.Y);
                Assert.Equal("Start: " + Start.AddSeconds(20).ToLongTimeString(), form.startTimeOfTestLabel.Text);
                Assert.Equal("Minimum: 102.0 PSI", form.minTestPressureLabel.Text);

                // A start dragged past the end snaps back to where it was.
                Drag(form, start, SampleTime(8), start.Y);
                Assert.Equal(SampleTime(2), start.X);
                Assert.True(start.Visible);
                Assert.Equal("Start: " + Start.AddSeconds(20).ToLongTimeString(), form.startTimeOfTestLabel.Text);
                Assert.Equal("Elapsed Time: 0:00:30", form.testElapsedTimeLabel.Text);
                Assert.Equal("Minimum: 102.0 PSI", form.minTestPressureLabel.Text);

                Annotation high = Line(form, "High");
                Drag(form, high, high.X, 120.04);
                Assert.Equal("High: 120.0 PSI", form.highAlarmLabel.Text);
                Assert.Equal(120.0, form.HiAlarmValue);

                // The high alarm cannot pass below the low one.
                Drag(form, high, high.X, 80);
                Assert.Equal(120.0, high.Y);
                Assert.Equal(120.0, form.HiAlarmValue);
                Assert.Equal("High: 120.0 PSI", form.highAlarmLabel.Text);
                // Closing a changed window asks whether to save first (not under test here).
                form.fileMayHaveChanged = false;
                form.Close();
            }
        }

        [Fact]
        public void MenusShowAndHidePointsTickMarksTestWindowAndAlarms()
        {
            using (GraphWindowForm form = Open(PressureRun()))
            {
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

                Drag(form, Line(form, "End"), SampleTime(4), 0);
                form.showTestWindowToolStripMenuItem.PerformClick();
                Assert.Equal("Show", form.showTestWindowToolStripMenuItem.Text);
                Assert.False(form.testWindowPanel.Visible || Line(form, "Start").Visible || Line(form, "End").Visible);
                Assert.Equal("Maximum: 109.0 PSI", form.maxTestPressureLabel.Text);
                form.showTestWindowToolStripMenuItem.PerformClick();
                Assert.True(form.testWindowPanel.Visible && Line(form, "Start").Visible && Line(form, "End").Visible);
                Assert.Equal("Maximum: 104.0 PSI", form.maxTestPressureLabel.Text);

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
            var run = GaugeMemory.Run(GaugeMemory.Session(Start, 10, 0f, 0f, 0, GaugeMemory.Ramp(5, 1, 20f)), 1, temperatureFirst: true);
            using (var homePage = new DataLoggingHomePage())
            {
                Program.dataLoggingHomePageObject = homePage;
                homePage.SerializeObject<Logging_Run>(run, path);
                bool messageShown = false;
                List<string> shown = null;
                var timer = new Timer { Interval = 200 };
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
                timer.Dispose();
                File.Delete(path);

                Assert.True(opened);
                Assert.True(messageShown);
                Assert.Equal(new[] { "View Data", "sourceFileLabel", "Temperature" }, shown);
            }
        }
    }
}
