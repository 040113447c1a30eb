/*
 * Rebuilds a graph window from a saved form-state object and one newly imported logging run. The
 * constructor first draws the primary pressure and temperature chart. It then merges the imported
 * runs onto it and reapplies the saved test-window lines, alarm lines, point markers, notes and
 * print/report options. The order matters: the primary graph must exist before the test points and
 * min/max labels read primaryPressureSeries.Points. A mouse-wheel handler zooms in around the
 * cursor or resets the zoom, and a helper rescales a pressure value from another form's units into
 * this form's units.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace Data_Management_Software
{
    public partial class GraphWindowForm : Form
    {
        public GraphWindowForm(Hydro_Test_Software.GraphWindowFormSerializableDataClass GraphWindowFormSerializableDataObject, Hydro_Test_Software.Logging_Run inputImportedLoggingRun, string sourceFileLabelText, string importFilnameWithPath)
        {
            InitializeComponent();

            // The first chart area is cached, and the wheel and annotation-drag handlers are
            // attached before any data is plotted.
            pressureTemperatureChartArea = pressureTemperatureChart.ChartAreas[0];
            pressureTemperatureChart.MouseWheel += new MouseEventHandler(pressureTemperatureChart_MouseWheel);
            pressureTemperatureChart.AnnotationPositionChanging += new EventHandler<AnnotationPositionChangingEventArgs>(this.chart1_AnnotationPositionChanging);
            pressureTemperatureChart.AnnotationPositionChanged += new EventHandler(this.chart1_AnnotationPositionChanged);
            loggingRun = GraphWindowFormSerializableDataObject.Logging_RunObject;
            importedLoggingRuns = GraphWindowFormSerializableDataObject.importedLoggingRuns;
            // A saved object may carry no imported-run list, so null is replaced with an empty
            // list; the Add call further down needs a list.
            if (importedLoggingRuns == null)
            {
                importedLoggingRuns = new List<Hydro_Test_Software.Logging_Run>();
            }
            // The saved unit index becomes the display unit string, which every pressure label
            // below appends and which convertPressureValueToNewUnits uses as this form's unit.
            finalpressureunitstring = Serial_Port_Example.DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
            jobInfoFormObject = new Hydro_Test_Software.SetJobInfoForm();
            jobInfoFormObject.LoadData(GraphWindowFormSerializableDataObject);
            // Both value lists are emptied so that the primary graph starts from empty lists.
            TempValues.Clear(); PressureValues.Clear();
            CreatePrimaryGraph(loggingRun);

            if (loggingRun.Header.TempMeasuredInFarenheit)
            {
                temperatureUnitsString = "°F";
            }
            else
            {
                temperatureUnitsString = "°C";
            }

            // The newly imported run is appended to the saved ones so that all of them are drawn
            // together. Spans and tick marks are set only after every series is on the chart.
            importedLoggingRuns.Add(inputImportedLoggingRun);
            addimportedDataToGraph(importedLoggingRuns);
            setSpanAndTickMarksOfPrimaryGraph();
            setSpanOfTemperatureAxis();
            drawGraphKey();
            populateListOfLoggers();
            drawLoggerInformation();

            // The chart takes focus on hover only when this form already contains focus, so wheel
            // events reach the chart without pulling focus away from another window.
            pressureTemperatureChart.MouseEnter += (sender, args) =>
            {
                if (!pressureTemperatureChart.Focused)
                {
                    if(pressureTemperatureChart.FindForm().ContainsFocus) pressureTemperatureChart.Focus();
                }
            };

            clientJobLabel.Text = jobInfoFormObject.clientNameComboBox.Text.Trim() + " " + jobInfoFormObject.projectTitleComboBox.Text.Trim();

            // Only an exact empty tag shows the source file label. A non-empty tag shows the tag
            // list and hides that label.
            if (loggingRun.Tag == "")
            {
                sourceFileLabel.Text = sourceFileLabelText;
                sourceFileLabel.Visible = true;
            }
            else
            {
                TagInfoLabel.Text = "Tag(s): " + loggingRun.Tag;
                sourceFileLabel.Text = "Tagged Data";
                sourceFileLabel.Visible = false;
            }

            // The chained assignment stores the restored X both on the line and as the last valid
            // value. The marker point sits at that X with the Y of the last pressure sample.
            StartTestLine.line.X = lastValidStartOfTestLineValue = GraphWindowFormSerializableDataObject.StartTestLineLineX;
            startOfTestPoint.SetValueXY(StartTestLine.line.X, primaryPressureSeries.Points.Last().YValues[0]);

            EndTestLine.line.X = lastValidEndOfTestLineValue = GraphWindowFormSerializableDataObject.EndTestLineLineX;
            endOfTestPoint.SetValueXY(EndTestLine.line.X, primaryPressureSeries.Points.Last().YValues[0]);

            showTestWindowToolStripMenuItem.Text = GraphWindowFormSerializableDataObject.showTestWindowToolStripMenuItem;
            // Menu text containing "Show" means the test window is hidden. In that case the start
            // and end points are moved to the first and last samples, so the min/max search covers
            // the whole log. With a resolution of 2, the format string becomes "{0:F2}", so
            // 12.3456 displays as "12.35".
            if (showTestWindowToolStripMenuItem.Text.Contains("Show"))
            {
                testWindowPanel.Visible = false;
                EndTestLine.line.Visible = false;
                endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.Last().YValues[0]);
                StartTestLine.line.Visible = false;
                startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);
                DataPoint tempDataPoint = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
                minMaxLabel.Text = "Min Max During Log";
                maxTestPressureLabel.Text = "Maximum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", tempDataPoint.YValues[0]) + " " + finalpressureunitstring;
                tempDataPoint = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
                minTestPressureLabel.Text = "Minimum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", tempDataPoint.YValues[0]) + " " + finalpressureunitstring;
            }
            else
            {
                // When the window is visible, the saved start and end lines define the test window
                // that redrawTestWindow uses.
                redrawTestWindow();
            }

            // Each alarm value is written to the line, the last-valid copy and the current value
            // in one chained assignment. The labels below format it at the run's resolution.
            HiAlarmLine.Y = lastValidHiAlarmLineValue = HiAlarmValue = GraphWindowFormSerializableDataObject.HiAlarmValue;
            LoAlarmLine.Y = lastValidLoAlarmLineValue = LoAlarmValue = GraphWindowFormSerializableDataObject.LoAlarmValue;
            lowAlarmLabel.Text = "Low: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", LoAlarmValue) + " " + finalpressureunitstring;
            highAlarmLabel.Text = "High: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", HiAlarmValue) + " " + finalpressureunitstring;

            showAlarmsToolStripMenuItem.Text = GraphWindowFormSerializableDataObject.showAlarmsToolStripMenuItemText; 
            // This check needs an exact match with "Hide", unlike the Contains checks used for the
            // other two menu texts; "Hide" means the alarms are currently shown.
            if (showAlarmsToolStripMenuItem.Text == "Hide")
            {
                alarmsPanel.Visible = true;
                HiAlarmLine.Visible = true;
                LoAlarmLine.Visible = true;
            }
            else
            {
                alarmsPanel.Visible = false;
                HiAlarmLine.Visible = false;
                LoAlarmLine.Visible = false;
            }
            showPointsToolStripMenuItem.Text = GraphWindowFormSerializableDataObject.showPointMarkersText;
            // When the menu offers "Hide", markers are shown, so every series on the chart gets
            // circle markers. Otherwise the series keep the marker style the graph was built with.
            if(showPointsToolStripMenuItem.Text.Contains("Hide"))
            {
                MarkerStyle markerStyle = MarkerStyle.Circle;
                foreach (System.Windows.Forms.DataVisualization.Charting.Series series in pressureTemperatureChart.Series)
                {
                    series.MarkerStyle = markerStyle;
                }
            }

            // Notes are numbered 1, 2, 3… in list order. Each note annotation is first anchored at
            // the first pressure point, then moved to its saved X and Y. The number shown on the
            // chart is this counter, not the saved noteNumber.
            int x = 1;
            foreach (Hydro_Test_Software.NoteInformationClass temp in GraphWindowFormSerializableDataObject.noteInformationList)
            {
                RectangleAnnotation stay = AddTextAnnotation(primaryPressureSeries.Points.First());
                stay.AllowSelecting = true;

                noteEntryForm tempnote = new noteEntryForm(stay, x, temp.noteNumber.ToString());

                tempnote.note.Y = temp.y;
                tempnote.note.X = temp.x;
                tempnote.text = tempnote.noteTextBox.Text = temp.noteText;
                tempnote.noteNumber = x;
                tempnote.note.Text = tempnote.noteNumber.ToString();
                tempnote.note.ToolTip = tempnote.text;
                tempnote.includeTimeStampCheckBox.Checked = temp.IncludeTimeStampCheckBoxChecked;
                noteEntryFormsList.Add(tempnote);
                x = x + 1;
            }
            graphOptionsFormObject = new Hydro_Test_Software.SetGraphOptionsForm();
            // The A3 setting is always the opposite of the saved A4 setting.
            graphOptionsFormObject.A4RadioButton.Checked = GraphWindowFormSerializableDataObject.graphOptionsFormObjectA4RadioButtonChecked;
            graphOptionsFormObject.A3RadioButton.Checked = !GraphWindowFormSerializableDataObject.graphOptionsFormObjectA4RadioButtonChecked;
            reportOptionsFormObject = new Hydro_Test_Software.SetReportOptionsForm(this);
            reportOptionsFormObject.printAllDataRadioButton.Checked = GraphWindowFormSerializableDataObject.printAllDataRadioButtonChecked;
            reportOptionsFormObject.printReducedDataRadioButton.Checked = GraphWindowFormSerializableDataObject.printReducedDataRadioButtonChecked;
            reportOptionsFormObject.dataReductionComboBox.SelectedIndex = GraphWindowFormSerializableDataObject.dataReductionComboBoxSelectedIndex;
            try
            {
                myGuid = GraphWindowFormSerializableDataObject.reportGuid;
            }
            catch
            {
                myGuid = Guid.Empty; //if the object deserialization fails, it must not exist in the file
            }

            loadVersionText();
        }

        /// <summary>
        /// The value is divided by the conversion factor of the other form's unit and multiplied by
        /// the factor of this form's unit. For example, with factors 1 and 14.5, an input of 2
        /// gives 29. Identical units return the input unchanged. A unit string that is missing from
        /// the dictionary throws.
        /// </summary>
        private double convertPressureValueToNewUnits(double inputValue, GraphWindowForm GraphWindowFormObject)
        {
            double dataOutput;
            double previousPressureUnitsConversion = Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary[GraphWindowFormObject.finalpressureunitstring];
            double newPressureUnitsConversion = Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];
            dataOutput = inputValue / previousPressureUnitsConversion * newPressureUnitsConversion;
            return dataOutput;
        }

        /// <summary>
        /// Scrolling the wheel down resets both axes to full scale. Scrolling up zooms both axes to
        /// half the current view, centred on the cursor.
        /// </summary>
        private void pressureTemperatureChart_MouseWheel(object sender, MouseEventArgs e)
        {
            var chart = (System.Windows.Forms.DataVisualization.Charting.Chart)sender;
            var xAxis = chart.ChartAreas[0].AxisX;
            var yAxis = chart.ChartAreas[0].AxisY;

            try
            {
                if (e.Delta < 0)
                {
                    xAxis.ScaleView.ZoomReset();
                    yAxis.ScaleView.ZoomReset();
                }
                else if (e.Delta > 0)
                {
                    var xMin = xAxis.ScaleView.ViewMinimum;
                    var xMax = xAxis.ScaleView.ViewMaximum;
                    var yMin = yAxis.ScaleView.ViewMinimum;
                    var yMax = yAxis.ScaleView.ViewMaximum;

                    // A quarter of the view span is taken on each side of the cursor value. For
                    // example, a view of 0 to 100 with the cursor at 40 zooms to 15 to 65.
                    var posXStart = xAxis.PixelPositionToValue(e.Location.X) - (xMax - xMin) / 4;
                    var posXFinish = xAxis.PixelPositionToValue(e.Location.X) + (xMax - xMin) / 4;
                    var posYStart = yAxis.PixelPositionToValue(e.Location.Y) - (yMax - yMin) / 4;
                    var posYFinish = yAxis.PixelPositionToValue(e.Location.Y) + (yMax - yMin) / 4;

                    xAxis.ScaleView.Zoom(posXStart, posXFinish);
                    yAxis.ScaleView.Zoom(posYStart, posYFinish);
                }
            }
            catch
            {

            }
        }
    }
}
