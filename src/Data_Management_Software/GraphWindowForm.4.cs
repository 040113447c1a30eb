using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Serial_Port_Example;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using Hydro_Test_Software;

namespace Data_Management_Software
{
    public partial class GraphWindowForm : System.Windows.Forms.Form
    {
        private void setSpanOfTemperatureAxis()
        {
            double minimumForTemperatureAxis;
            double maximumForTemperatureAxis;
            double spanOfTemperatureAxis;
            // Temperature goes on the primary Y axis when it is the first measured quantity,
            // otherwise on the secondary Y axis (AxisY2) beside pressure.
            if (loggingRun.FirstMeasuredQuantityIsTemperature)
            {
                try
                {
                    // If TempValues is empty, Max() throws and the catch below leaves the axis on
                    // its automatic scale.
                    findMaximumMinimumAndSpanForTemperatureAxis(out maximumForTemperatureAxis, out minimumForTemperatureAxis, out spanOfTemperatureAxis);

                    // Example: readings from 18 to 26 give a middle of 22, an axis maximum of
                    // Floor(36/10)*10 = 30 and a minimum of Floor(8/10)*10 = 0.
                    double scaleMiddle = minimumForTemperatureAxis + (maximumForTemperatureAxis - minimumForTemperatureAxis) / 2;

                    //set Maximum such that the graph center is the center of the min and max temperatures
                    pressureTemperatureChartArea.AxisY.Maximum = maximumForTemperatureAxis + 10.0;
                    // Floor rounds toward negative infinity, so negative temperatures also snap to
                    // a multiple of 10 at or below the padded value.
                    pressureTemperatureChartArea.AxisY.Maximum = Math.Floor(pressureTemperatureChartArea.AxisY.Maximum / 10) * 10;
                    //make sure that the graph looks like something and isn't just a line on the bottom of the screen
                    while ((pressureTemperatureChartArea.AxisY.Maximum - scaleMiddle) < 5)
                    {
                        // Each pass adds a whole 10, so the maximum stays on a multiple of 10.
                        pressureTemperatureChartArea.AxisY.Maximum += 10;
                    }

                    //set Minimum such that the graph center is the center of the min and max temperatures
                    pressureTemperatureChartArea.AxisY.Minimum = minimumForTemperatureAxis - 10.0;
                    // Padding by 10 and then flooring always leaves the minimum at least 10 below
                    // the lowest reading.
                    pressureTemperatureChartArea.AxisY.Minimum = Math.Floor(pressureTemperatureChartArea.AxisY.Minimum / 10) * 10;
                    //make sure that the graph looks like something and isn't just a line on the bottom of the screen
                    while ((scaleMiddle - pressureTemperatureChartArea.AxisY.Minimum) < 5)
                    {
                        pressureTemperatureChartArea.AxisY.Minimum -= 10;
                    }

                }
                catch
                {
                    ; // default min and max are automatic
                }
            }
            else
            {
                // An empty TempValues makes Max() throw. The catch then leaves AxisY2 on its
                // default scale and skips the minor tick setup.
                try //We don't want an exception of the temperature has zero range
                {
                    findMaximumMinimumAndSpanForTemperatureAxis(out maximumForTemperatureAxis, out minimumForTemperatureAxis, out spanOfTemperatureAxis);

                    double scaleMiddle = minimumForTemperatureAxis + (maximumForTemperatureAxis - minimumForTemperatureAxis) / 2;
                    //set Maximum such that the graph center is the center of the min and max pressures
                    pressureTemperatureChartArea.AxisY2.Maximum = maximumForTemperatureAxis + 10.0;
                    // Example: a highest reading of 23.4 pads to 33.4 and floors to 30.
                    pressureTemperatureChartArea.AxisY2.Maximum = Math.Floor(pressureTemperatureChartArea.AxisY2.Maximum / 10) * 10;
                    //make sure that the graph looks like something and isn't just a line on the bottom of the screen
                    while ((pressureTemperatureChartArea.AxisY2.Maximum - TempValues.Max()) < 5)
                    {
                        pressureTemperatureChartArea.AxisY2.Maximum += 10;
                    }

                    //set Minimum such that the graph center is the center of the min and max pressures
                    pressureTemperatureChartArea.AxisY2.Minimum = minimumForTemperatureAxis - 10.0;
                    pressureTemperatureChartArea.AxisY2.Minimum = Math.Floor(pressureTemperatureChartArea.AxisY2.Minimum / 10) * 10;
                    //make sure that the graph looks like something and isn't just a line on the bottom of the screen
                    while ((TempValues.Min() - pressureTemperatureChartArea.AxisY2.Minimum) < 5)
                    {
                        // Stepping by 10 keeps the minimum on a multiple of 10, so the span passed
                        // on below is also a multiple of 10.
                        pressureTemperatureChartArea.AxisY2.Minimum -= 10;
                    }
                    // This runs only after both limits are final, so the tick interval matches the
                    // span actually shown. Example: 0 to 30 passes 30.
                    setMinorTickIntervalForTemp(pressureTemperatureChartArea.AxisY2.Maximum - pressureTemperatureChartArea.AxisY2.Minimum);
                }
                catch // If the temperature has zero range, go with default min and max
                {
                    ;
                }
            }

        }   //Scale temperature axis

        private void drawGraphKey()
        {
            //-----------------Draw graph legend------------------------
            Point keyControlRelativeLocation = new Point(6, 5);
            int graphableParameterIndex = 0;
            bool isRFDataLogger = false;
            // First() throws on an empty collection, so the catch leaves isRFDataLogger false. Any
            // non-null first run sets it true.
            try
            {
                if (importedLoggingRuns.First() != null)
                {
                    isRFDataLogger = true;
                }
            }
            catch
            {
            }
            // Example: 4 parameters in a session with no imported runs get the normal key. A 5th
            // parameter, or any imported run, switches every entry to the small key.
            if (((graphableParameters.Count < 5) && (!isRFDataLogger)))  //For a nonRF session with few parameters, we use the normal graph key controls
            {
                foreach (GraphableParameterClass graphableParameter in graphableParameters)
                {
                    graphKeyControlNormal graphKeyControl = new graphKeyControlNormal();
                    graphKeyControl.Parent = graphKeyPanel;
                    // Entries stack downward one control height apart, starting at (6, 5) in
                    // graphKeyPanel.
                    graphKeyControl.Location = new Point(keyControlRelativeLocation.X, keyControlRelativeLocation.Y + graphableParameterIndex * graphKeyControl.Size.Height);
                    graphKeyControl.keyLine.BackColor = graphableParameter.color;
                    graphKeyControl.keyLabel.Text = graphableParameter.legendText;
                    graphableParameterIndex++;
                }
            }
            else      // Otherwise, we will use the graph key that is smaller and has space for a serial number
            {
                foreach (GraphableParameterClass graphableParameter in graphableParameters)
                {
                    graphKeyControlSmall graphKeyControl = new graphKeyControlSmall();
                    graphKeyControl.Parent = graphKeyPanel;
                    graphKeyControl.Location = new Point(keyControlRelativeLocation.X, keyControlRelativeLocation.Y + graphableParameterIndex * graphKeyControl.Size.Height);
                    graphKeyControl.keyLine.BackColor = graphableParameter.color;
                    graphKeyControl.keyLabel.Text = graphableParameter.legendText;
                    // Only the small key shows a serial number, so each parameter here must have a
                    // GaugeIdObject.
                    graphKeyControl.serialNumberLabel.Text = graphableParameter.GaugeIdObject.SerialNumber.ToString();
                    graphableParameterIndex++;
                }
            }
        }   //Graph legend on right side of screen

        /// <summary>
        /// Builds gaugeIdsList with the main run's gauge first, then one entry for each new serial
        /// number among the imported runs.
        /// </summary>
        private void populateListOfLoggers()
        {
            gaugeIdsList.Clear();
            gaugeIdsList.Add(loggingRun.GaugeIdObject);
            foreach (Logging_Run aRun in importedLoggingRuns)
            {
                bool serialNumberAlreadyOnList = false;
                //check to see if this logger is already on the list
                foreach (GaugeId aGaugeId in gaugeIdsList)
                {
                    // The match is on exact serial number only, with no trimming, so a serial with
                    // extra spaces counts as a different logger here.
                    if (aGaugeId.SerialNumber == aRun.GaugeIdObject.SerialNumber)
                    {
                        serialNumberAlreadyOnList = true;
                    }
                }
                if (serialNumberAlreadyOnList == false)
                {
                    gaugeIdsList.Add(aRun.GaugeIdObject);
                }
            }

        }


        /// <summary>
        /// With no imported runs, only the fixed labels are shown. Otherwise one info control is
        /// made for each distinct trimmed serial number, the main run always being Logger 1.
        /// </summary>
        private void drawLoggerInformation()
        {
            Point infoControlTopRelativeLocation = new Point(761, 24);  // If there are four or fewer loggers, this goes above the graph legend
            Point infoControlBottomRelativeLocation = new Point(900, 24);  // If there are more than four, then this goes under the graph legend

            int loggerInfoControlTopIndex = 0;  // This is where the pane of logger info goes below the logger graph legend.  It has the widest spread, so starts on the left.
            List<string> loggerSerials = new List<string>();
            if (importedLoggingRuns.Count == 0)
            {
                makeModelSerialNumberLabel.Visible = true;
                rangeLabel.Visible = true;
                sourceFileLabel.Visible = true;
            }
            else
            {
                makeModelSerialNumberLabel.Visible = false;
                rangeLabel.Visible = false;
                sourceFileLabel.Visible = false;

                // The count comes from gaugeIdsList, so populateListOfLoggers must run before this
                // method.
                if (gaugeIdsList.Count > 4)
                {
                    infoControlTopRelativeLocation = new Point(561, 24);  //If there are loggers above the graph legend, shorten the width to reduce overlap with the graph
                }

                string outString; //outString takes the number of loggers and is placed in the info control

                loggerInfoControlNormal loggerInfoControl = new loggerInfoControlNormal();

                loggerInfoControl.Parent = chartPanel;

                loggerInfoControl.Location = new Point(infoControlTopRelativeLocation.X, infoControlTopRelativeLocation.Y + loggerInfoControlTopIndex * loggerInfoControl.Size.Height);

                // The index is incremented before it is printed, so numbering starts at 1 while
                // the top row sits at offset 0.
                loggerInfoControlTopIndex++;
                outString = (loggerInfoControlTopIndex).ToString();
                loggerInfoControl.loggerSessionInfoLabel.Text = "Logger " + outString + ": " + loggingRun.GaugeIdObject.Make + " " + loggingRun.GaugeIdObject.Model;
                loggerInfoControl.loggerSessionInfoLabel.Text += " S/N: " + loggingRun.GaugeIdObject.SerialNumber;

                int loggerInfoControlBottomIndex = 0;
                loggerSerials.Clear();
                // Serials are trimmed here, so logger counts can differ from gaugeIdsList, which
                // compares untrimmed serials.
                loggerSerials.Add(loggingRun.GaugeIdObject.SerialNumber.Trim());
                foreach (Logging_Run aLog in importedLoggingRuns)
                {
                    if (loggerSerials.Contains(aLog.GaugeIdObject.SerialNumber.Trim()) == false)
                    {
                        loggerSerials.Add(aLog.GaugeIdObject.SerialNumber.Trim());
                        // Loggers 1 to 4 go in the top column. From the 5th on, each goes in the
                        // bottom column at X 900, which starts again at row 0.
                        if (loggerInfoControlTopIndex > 3)  // If there are more than four logger serial numbers, we'll put the extra loggers below the graph legend
                        {

                            loggerInfoControlNormal loggerInfoControlNext = new loggerInfoControlNormal();

                            loggerInfoControlNext.Parent = chartPanel;
                            loggerInfoControlNext.Location = new Point(infoControlBottomRelativeLocation.X, infoControlBottomRelativeLocation.Y + loggerInfoControlBottomIndex * loggerInfoControlNext.Size.Height);
                            loggerInfoControlNext.BringToFront();  //Over the notch
                            loggerInfoControlBottomIndex++;

                            loggerInfoControlTopIndex++;
                            outString = (loggerInfoControlTopIndex).ToString();
                            loggerInfoControlNext.loggerSessionInfoLabel.Text = "Logger " + outString + ": " + aLog.GaugeIdObject.Make + " " + aLog.GaugeIdObject.Model;
                            loggerInfoControlNext.loggerSessionInfoLabel.Text += " S/N: " + aLog.GaugeIdObject.SerialNumber;
                        }
                        else
                        {
                            loggerInfoControlNormal loggerInfoControlNext = new loggerInfoControlNormal();

                            loggerInfoControlNext.Parent = chartPanel;
                            // Row offset uses the index before the increment, so Logger 2 sits one
                            // control height below Logger 1.
                            loggerInfoControlNext.Location = new Point(infoControlTopRelativeLocation.X, infoControlTopRelativeLocation.Y + loggerInfoControlTopIndex * loggerInfoControlNext.Size.Height);

                            loggerInfoControlTopIndex++;
                            outString = (loggerInfoControlTopIndex).ToString();
                            loggerInfoControlNext.loggerSessionInfoLabel.Text = "Logger " + outString + ": " + aLog.GaugeIdObject.Make + " " + aLog.GaugeIdObject.Model;
                            loggerInfoControlNext.loggerSessionInfoLabel.Text += " S/N: " + aLog.GaugeIdObject.SerialNumber;
                        }
                    }
                }
            }
        }   //Logger info on left side


        /// <summary>
        /// The maximum here is 10% above the larger of the highest reading and the high alarm,
        /// measured from zero.
        /// </summary>
        private void setPrimaryAxisScaleOld(double maxPoint, double minPoint)
        {
            double maxScale = maxPoint;
            double minScale = minPoint;

            //Add some space on the top -- more if there's a high alarm
            if (maxScale < HiAlarmValue)
            {
                maxScale = HiAlarmValue; //make sure the high alarm fits on the graph and leave white space to cover the high alarm line
            }
            pressureTemperatureChartArea.AxisY.Maximum = maxScale * 1.1;

            //pressure axis bottom at either minimum reading (overrange, for example) or low alarm
            if (LoAlarmValue < minScale)
            {
                minScale = LoAlarmValue;
            }
            // The (Int32) cast truncates toward zero, so for negative values the result lands one
            // tick above the floor before the extra tick is taken off. A zero tick interval
            // divides by zero.
            pressureTemperatureChartArea.AxisY.Minimum =
                (Int32)(minScale / pressureTemperatureChartArea.AxisY.MinorTickMark.Interval) * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval //round to tick increment
                - pressureTemperatureChartArea.AxisY.MinorTickMark.Interval; //and go one below that to get the lowest tick visible
        }
        /// <summary>
        /// Sets the pressure axis so both alarm lines fit, and the bottom sits at least one minor
        /// tick below the lowest value.
        /// </summary>
        private void setPrimaryAxisScale(double maxPoint, double minPoint)
        {
            double maxScale = maxPoint;
            double minScale = minPoint;


            //pressure axis bottom at either minimum reading (overrange, for example) or low alarm
            if (LoAlarmValue < minScale)
            {
                minScale = LoAlarmValue;
            }

            if (HiAlarmValue > maxScale)
            {
                //Leave space for the high alarm line
                maxScale = HiAlarmValue;
            }

            // Example: a minimum of 47 with a tick interval of 10 gives (Int32)4.7 = 4, so 40 - 10
            // = 30.
            pressureTemperatureChartArea.AxisY.Minimum =
                (Int32)(minScale / pressureTemperatureChartArea.AxisY.MinorTickMark.Interval) * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval //round to tick increment
                - pressureTemperatureChartArea.AxisY.MinorTickMark.Interval; //and go one below that to get the lowest tick visible

            //Add some space on the top -- more if there's a high alarm
            pressureTemperatureChartArea.AxisY.Maximum = minScale + (maxScale - minScale) * 1.1;

        }



        /// <summary>
        /// Throws InvalidOperationException when TempValues is empty. The temperature axis code
        /// relies on that to fall back to automatic scaling.
        /// </summary>
        private void findMaximumMinimumAndSpanForTemperatureAxis(out double maximumForTemperatureAxis, out double minimumForTemperatureAxis, out double spanOfTemperatureAxis)
        {
            maximumForTemperatureAxis = TempValues.Max();
            minimumForTemperatureAxis = TempValues.Min();
            spanOfTemperatureAxis = maximumForTemperatureAxis - minimumForTemperatureAxis;
        }

        private void findMaximumMinimumAndSpanForPressureAxis(out double maximumForPressureAxis, out double minimumForPressureAxis, out double spanOfPressureAxis)
        {

            // FindMaxByValue and FindMinByValue compare the first Y value by default, and the code
            // reads YValues[0] to match.
            DataPoint maxPoint = primaryPressureSeries.Points.FindMaxByValue();
            maximumForPressureAxis = maxPoint.YValues[0];

            DataPoint minPoint = primaryPressureSeries.Points.FindMinByValue();
            minimumForPressureAxis = minPoint.YValues[0];

            spanOfPressureAxis = maximumForPressureAxis - minimumForPressureAxis;
        }




        private RectangleAnnotation AddTextAnnotation(DataPoint AnchorDataPoint)
        {
            RectangleAnnotation textBoxAnnotation = new RectangleAnnotation();
            textBoxAnnotation.AnchorDataPoint = AnchorDataPoint;
            textBoxAnnotation.ForeColor = Color.Black;
            textBoxAnnotation.Font = new Font("Arial", 8.0f);
            textBoxAnnotation.LineWidth = 2;
            textBoxAnnotation.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            textBoxAnnotation.BackColor = Color.White;

            textBoxAnnotation.LineDashStyle = ChartDashStyle.Solid;
            textBoxAnnotation.AllowMoving = true;
            pressureTemperatureChart.Annotations.Add(textBoxAnnotation);
            return textBoxAnnotation;
        }


        /// <summary>
        /// Rebuilds pressureSeriesInTestWindow from the points whose X lies in [start, end], both
        /// ends included, then marks the peak on the original series.
        /// </summary>
        private DataPoint findMaxPressureValue(Series pressureSeries, DataPoint startPoint, DataPoint endPoint)
        {

            // findMinPressureValue also replaces this field, so after both run it holds the copy
            // from whichever ran last.
            pressureSeriesInTestWindow = new Series();

            foreach (DataPoint dp in pressureSeries.Points)
            {
                if ((dp.XValue >= startPoint.XValue) && (dp.XValue <= endPoint.XValue))
                {
                    DataPoint newpoint = new DataPoint();
                    newpoint.SetValueXY(dp.XValue, dp.YValues[0]);
                    pressureSeriesInTestWindow.Points.Add(newpoint);
                }
            }

            DataPoint maxPoint;
            // When start and end are the same instant, the start point itself is returned as the
            // peak.
            if (startPoint.XValue == endPoint.XValue)
            {
                maxPoint = startPoint;
                markMaxPoint(startPoint.XValue, pressureSeries);
            }
            else
            {
                // If no point lies in the window, FindMaxByValue returns null and reading
                // maxPoint.XValue throws.
                maxPoint = pressureSeriesInTestWindow.Points.FindMaxByValue();
                markMaxPoint(maxPoint.XValue, pressureSeries);
            }

            return maxPoint;
        }

        /// <summary>
        /// Marks every point at the given time with a red triangle and clears earlier red-triangle
        /// markers. Low markers use red crosses, so the two markings never clear each other.
        /// </summary>
        private void markMaxPoint(double time, Series series)

        {
            foreach (DataPoint dp in series.Points)
            {
                // The match is exact double equality on X, so every point sharing that timestamp
                // gets marked.
                if (dp.XValue == time)
                {
                    dp.MarkerColor = Color.Red;
                    dp.MarkerSize = 15;
                    dp.MarkerStyle = MarkerStyle.Triangle;
                }
                else
                {
                    if ((dp.MarkerColor == Color.Red) && (dp.MarkerStyle == MarkerStyle.Triangle))
                    {
                        dp.MarkerColor = Color.Black;
                        dp.MarkerSize = 5;
                        dp.MarkerStyle = MarkerStyle.None;
                    }
                }
            }
        }

        /// <summary>
        /// Same window logic as findMaxPressureValue, returning the lowest point in the window.
        /// </summary>
        private DataPoint findMinPressureValue(Series pressureSeries, DataPoint startPoint, DataPoint endPoint)
        {

            pressureSeriesInTestWindow = new Series();

            foreach (DataPoint dp in pressureSeries.Points)
            {
                if ((dp.XValue >= startPoint.XValue) && (dp.XValue <= endPoint.XValue))
                {
                    DataPoint newpoint = new DataPoint();
                    newpoint.SetValueXY(dp.XValue, dp.YValues[0]);
                    pressureSeriesInTestWindow.Points.Add(newpoint);
                }
            }

            DataPoint minPoint;

            if (startPoint.XValue == endPoint.XValue)
            {
                minPoint = startPoint;
                markMinPoint(startPoint.XValue, pressureSeries);
            }
            else
            {
                // If the window holds no points, minPoint is null and the next line throws.
                minPoint = pressureSeriesInTestWindow.Points.FindMinByValue();
                markMinPoint(minPoint.XValue, pressureSeries);
            }

            return minPoint;
        }

        /// <summary>
        /// Only red crosses are cleared, so the red triangle for the peak survives this pass.
        /// </summary>
        private void markMinPoint(double time, Series series)

        {
            foreach (DataPoint dp in series.Points)
            {
                if (dp.XValue == time)
                {
                    dp.MarkerColor = Color.Red;
                    dp.MarkerSize = 20;
                    dp.MarkerStyle = MarkerStyle.Cross;
                }
                else
                {
                    if ((dp.MarkerColor == Color.Red) && (dp.MarkerStyle == MarkerStyle.Cross))
                    {
                        dp.MarkerColor = Color.Black;
                        dp.MarkerSize = 5;
                        dp.MarkerStyle = MarkerStyle.None;
                    }
                }
            }
        }

        /// <summary>
        /// If an annotation with this name already exists, the method returns early with a line and
        /// label that are never added to the chart.
        /// </summary>
        public void AddVerticalAnnotationLine(out VerticalLineAnnotationWithLabel verticalLineAnnotationWithLabel, DataPoint startPoint, string name, DataPoint labelAnchorPoint, Color colr, bool bLabel, ChartDashStyle linestyle)
        {
            verticalLineAnnotationWithLabel = new VerticalLineAnnotationWithLabel();
            verticalLineAnnotationWithLabel.line = new VerticalLineAnnotation();
            verticalLineAnnotationWithLabel.label = new RectangleAnnotation();

            foreach (Annotation anAnnotation in pressureTemperatureChart.Annotations)
            {
                if (anAnnotation.Name == name) return;
            }

            verticalLineAnnotationWithLabel.line.AxisX = pressureTemperatureChartArea.AxisX;
            verticalLineAnnotationWithLabel.line.AxisY = pressureTemperatureChartArea.AxisY;
            verticalLineAnnotationWithLabel.line.IsInfinitive = true;
            verticalLineAnnotationWithLabel.line.AllowMoving = true;
            // Clipping keeps the infinite line drawn only inside the plot area.
            verticalLineAnnotationWithLabel.line.ClipToChartArea = pressureTemperatureChartArea.Name;
            verticalLineAnnotationWithLabel.line.LineWidth = 2;
            verticalLineAnnotationWithLabel.line.LineColor = colr;

            verticalLineAnnotationWithLabel.line.LineDashStyle = linestyle;
            // The name doubles as the tooltip and as the key used for the duplicate check above.
            verticalLineAnnotationWithLabel.line.Name = verticalLineAnnotationWithLabel.line.ToolTip = name;
            verticalLineAnnotationWithLabel.line.SetAnchor(startPoint);
            pressureTemperatureChart.Annotations.Add(verticalLineAnnotationWithLabel.line);
            // label for the vertical line annotation
            if (bLabel)
            {
                verticalLineAnnotationWithLabel.label.AxisX = verticalLineAnnotationWithLabel.line.AxisX;
                verticalLineAnnotationWithLabel.label.AxisY = verticalLineAnnotationWithLabel.line.AxisY;
                verticalLineAnnotationWithLabel.label.SetAnchor(labelAnchorPoint);
                verticalLineAnnotationWithLabel.label.LineColor = Color.Transparent;
                verticalLineAnnotationWithLabel.label.BackColor = Color.Transparent;
                verticalLineAnnotationWithLabel.label.ForeColor = colr;
                verticalLineAnnotationWithLabel.label.Font = new Font("Microsoft Sans Serif", 12.0F);
                // X values are OLE Automation dates, so the label shows the time of the anchor
                // point.
                verticalLineAnnotationWithLabel.label.Text = DateTime.FromOADate(labelAnchorPoint.XValue).ToLongTimeString();

                double textw = TextRenderer.MeasureText(verticalLineAnnotationWithLabel.label.Text, verticalLineAnnotationWithLabel.label.Font).Width + 1;
                double texth = TextRenderer.MeasureText(verticalLineAnnotationWithLabel.label.Text, verticalLineAnnotationWithLabel.label.Font).Height + 1;
                // Annotation Width and Height are percentages of the chart size. Example: 80 px of
                // text on an 800 px chart gives 10.
                verticalLineAnnotationWithLabel.label.Width = textw / pressureTemperatureChart.Width * 100;
                verticalLineAnnotationWithLabel.label.Height = texth / pressureTemperatureChart.Height * 100;
                // Axes are recalculated first so Minimum and Maximum below are current before the
                // label is centred vertically.
                pressureTemperatureChartArea.RecalculateAxesScale();

                // vertical value of annotation is the middle of the Y axis at the time of the vertical line
                double yvalY = verticalLineAnnotationWithLabel.line.AxisY.Minimum + (verticalLineAnnotationWithLabel.line.AxisY.Maximum - verticalLineAnnotationWithLabel.line.AxisY.Minimum) / 2;
                verticalLineAnnotationWithLabel.label.Y = yvalY;
                pressureTemperatureChart.Annotations.Add(verticalLineAnnotationWithLabel.label);
            }
        }

        /// <summary>
        /// When the name is already in use, a new, unattached line is returned instead of the
        /// existing one.
        /// </summary>
        public HorizontalLineAnnotation AddHorizontalAnnotationLine(DataPoint startPoint, string name, DataPoint labelAnchorPoint, Color colr, bool bLabel, ChartDashStyle linestyle)
        {
            HorizontalLineAnnotation horizontalLineAnnotation = new HorizontalLineAnnotation();

            foreach (Annotation anAnnotation in pressureTemperatureChart.Annotations)
            {
                if (anAnnotation.Name == name) return horizontalLineAnnotation;
            }

            horizontalLineAnnotation.AxisX = pressureTemperatureChartArea.AxisX;
            horizontalLineAnnotation.AxisY = pressureTemperatureChartArea.AxisY;
            horizontalLineAnnotation.IsInfinitive = true;
            horizontalLineAnnotation.AllowMoving = true;
            horizontalLineAnnotation.ClipToChartArea = pressureTemperatureChartArea.Name;
            horizontalLineAnnotation.LineWidth = 2;
            horizontalLineAnnotation.LineColor = colr;

            horizontalLineAnnotation.LineDashStyle = linestyle;
            horizontalLineAnnotation.Name = horizontalLineAnnotation.ToolTip = name;
            horizontalLineAnnotation.SetAnchor(startPoint);
            pressureTemperatureChart.Annotations.Add(horizontalLineAnnotation);
            // label for the horizontal line annotation
            if (bLabel)
            {

                RectangleAnnotation label = new RectangleAnnotation();
                label.Text = name;
                label.AxisX = horizontalLineAnnotation.AxisX;
                label.AxisY = horizontalLineAnnotation.AxisY;
                label.SetAnchor(labelAnchorPoint);
                label.LineColor = Color.Transparent;
                label.BackColor = Color.Transparent;
                label.ForeColor = colr;
                label.Font = new Font("Microsoft Sans Serif", 12.0F);

                double textw = TextRenderer.MeasureText(name, label.Font).Width + 1;
                double texth = TextRenderer.MeasureText(name, label.Font).Height + 1;
                label.Width = textw / pressureTemperatureChart.Width * 100;
                label.Height = texth / pressureTemperatureChart.Height * 100;
                pressureTemperatureChartArea.RecalculateAxesScale();

                pressureTemperatureChart.Annotations.Add(label);

                // Sizes are percentages, so the label is rescaled on every resize to keep the same
                // pixel size.
                pressureTemperatureChart.Resize += (object sender, EventArgs e) =>
                {
                    label.Width = textw / pressureTemperatureChart.Width * 100;
                    label.Height = texth / pressureTemperatureChart.Height * 100;
                };
            }
            return horizontalLineAnnotation;
        }

        /// <summary>
        /// Raised during drags of the start and end lines and the alarm lines. Casting sender sorts
        /// out which kind is moving, and a wrong cast throws into the matching empty catch.
        /// </summary>
        private void chart1_AnnotationPositionChanging(object sender, AnnotationPositionChangingEventArgs e)
        {
            fileMayHaveChanged = true;
            // Any drag clears the GUID, together with marking the file as possibly changed.
            myGuid = Guid.Empty;
            //Set the text of the lable to show the time of the line
            try
            {
                VerticalLineAnnotation temp = (VerticalLineAnnotation)sender;

                VerticalLineAnnotationWithLabel verticalAnnotationLineWithLabel = new VerticalLineAnnotationWithLabel();
                // Another vertical line leaves a new empty holder whose line is null, so reading
                // .line.X throws into the catch.
                if (temp == StartTestLine.line)
                {
                    verticalAnnotationLineWithLabel = StartTestLine;
                }
                if (temp == EndTestLine.line)
                {
                    verticalAnnotationLineWithLabel = EndTestLine;
                }

                e.Annotation.BringToFront();

                //if the vertical line annotation is being moved outside the chart area, then snap it back into the side of the chart area
                if (verticalAnnotationLineWithLabel.line.X > verticalAnnotationLineWithLabel.line.AxisX.Maximum)
                {
                    // A line dragged past either edge snaps to the first or last pressure sample.
                    e.NewLocationX = primaryPressureSeries.Points.Last().XValue;
                }
                if (verticalAnnotationLineWithLabel.line.X < verticalAnnotationLineWithLabel.line.AxisX.Minimum)
                {
                    e.NewLocationX = primaryPressureSeries.Points.First().XValue;
                }

                DateTime textBoxTime;
                try
                {
                    textBoxTime = DateTime.FromOADate(e.NewLocationX);
                }
                catch //e.NewLocationX out of range
                {
                    textBoxTime = DateTime.FromOADate(temp.AnchorDataPoint.XValue);
                }

                // This runs again without the try, so an out-of-range NewLocationX throws here and
                // the outer catch skips the label updates.
                textBoxTime = DateTime.FromOADate(e.NewLocationX);

                if (temp == StartTestLine.line)
                {
                    // A new position past the end line is rejected before the labels are set: the
                    // line returns to its last accepted position, hidden, and the time is read
                    // from there.
                    if (e.NewLocationX > EndTestLine.line.X)
                    {  //Restore the start of test line
                        e.NewLocationX = lastValidStartOfTestLineValue;
                        temp.Visible = false;  // Hide the line intersection if they try to push past the end of test line
                        textBoxTime = DateTime.FromOADate(e.NewLocationX);
                    }

                    startOfTestDateTime = textBoxTime;
                    startTimeOfTestLabel.Text = "Start: " + startOfTestDateTime.ToLongTimeString();
                    TimeSpan elapsedTestTimeSpan = endOfTestDateTime - startOfTestDateTime;
                    // Hours are printed as a whole total, so a 26 h 5 m 3 s window reads 26:05:03
                    // rather than wrapping at 24 hours.
                    testElapsedTimeLabel.Text = "Elapsed Time: " + ((int)(elapsedTestTimeSpan.TotalHours)).ToString() + elapsedTestTimeSpan.ToString(@"\:mm\:ss");
                }
                if (temp == EndTestLine.line)
                {
                    if (e.NewLocationX < StartTestLine.line.X)
                    {  //Restore the end of test line
                        e.NewLocationX = lastValidEndOfTestLineValue;
                        temp.Visible = false;
                        textBoxTime = DateTime.FromOADate(e.NewLocationX);
                    }

                    endOfTestDateTime = textBoxTime;
                    endTimeOfTestLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();
                    TimeSpan elapsedTestTimeSpan = endOfTestDateTime - startOfTestDateTime;
                    testElapsedTimeLabel.Text = "Elapsed Time: " + ((int)(elapsedTestTimeSpan.TotalHours)).ToString() + elapsedTestTimeSpan.ToString(@"\:mm\:ss");
                }

                // The time label follows the line horizontally.
                if (verticalAnnotationLineWithLabel.label != null) verticalAnnotationLineWithLabel.label.X = verticalAnnotationLineWithLabel.line.X;
            }
            catch
            {
                ;//if
            }

            try
            {
                HorizontalLineAnnotation annotation = (HorizontalLineAnnotation)sender;
                double yMax = annotation.AxisY.Maximum;
                double yMin = annotation.AxisY.Minimum;
                // Each alarm line is bounded by the other, so high stays at or above low.
                if (annotation == HiAlarmLine) { yMin = LoAlarmValue; }   // don't allow the high alarm line to be dragged below the low alarm line
                if (annotation == LoAlarmLine) { yMax = HiAlarmValue; }   // don't allow the low alarm line to be dragged above the high alarm line
                double newY = e.NewLocationY;
                // These checks use the new Y, so a move past a bound is caught in the same event.
                if (newY > yMax)
                {
                    // The clamp to yMax is overwritten right away by the last valid value for
                    // whichever alarm line is moving.
                    e.NewLocationY = yMax;
                    newY = yMax;
                    if (annotation == HiAlarmLine)
                    {
                        e.NewLocationY = lastValidHiAlarmLineValue;
                        newY = lastValidHiAlarmLineValue;
                    }
                    else
                    {
                        e.NewLocationY = lastValidLoAlarmLineValue;
                        newY = lastValidLoAlarmLineValue;
                    }
                    annotation.Visible = false;
                }
                if (newY < yMin)
                {
                    if (annotation == HiAlarmLine)
                    {
                        e.NewLocationY = lastValidHiAlarmLineValue;
                        newY = lastValidHiAlarmLineValue;
                    }
                    else
                    {
                        e.NewLocationY = lastValidLoAlarmLineValue;
                        newY = lastValidLoAlarmLineValue;
                    }
                    annotation.Visible = false;
                }

                if (annotation == HiAlarmLine)
                {
                    // Rounded to the logger's resolution. Example: a resolution of 2 turns 101.235
                    // into 101.24, and the label prints with F2.
                    HiAlarmValue = Math.Round(newY, loggingRun.ResolutionInChosenUnit, MidpointRounding.AwayFromZero);
                    finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
                    highAlarmLabel.Text = "High: " + (string.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", HiAlarmValue)) + " " + finalpressureunitstring;
                }
                if (annotation == LoAlarmLine)
                {
                    LoAlarmValue = Math.Round(newY, loggingRun.ResolutionInChosenUnit, MidpointRounding.AwayFromZero);
                    finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
                    lowAlarmLabel.Text = "Low: " + (string.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", LoAlarmValue)) + " " + finalpressureunitstring;
                }
            }
            catch { ;} // if
            // Forces an immediate repaint so the labels and markers keep up during the drag.
            pressureTemperatureChart.Update();
        }

    }
}
