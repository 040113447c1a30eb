/*
 * Builds the main pressure and temperature chart for one logging run and sets the scale of its
 * pressure axis. CreatePrimaryGraph fills the header labels and adds series built by
 * GraphableParameterClass to the chart, recording each in graphableParameters; for pressure runs
 * it also adds alarm lines, start and end annotation lines, and maximum, minimum and range labels.
 * setSpanAndTickMarksOfPrimaryGraph toggles tick marks and recomputes the Y axis from
 * PressureValues and the stored alarm values, calling setMinorTickInterval, setYmax and
 * setPrimaryAxisScale in that order. handleCustomUnits rewrites the last entries of the static
 * unit dictionaries on DataLoggingHomePage, and this must happen before the pressure branch looks
 * units up in them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Threading;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using static Serial_Port_Example.DataLoggingHomePage;

namespace Data_Management_Software
{
    public partial class GraphWindowForm : Form
    {
        /// <summary>
        /// The result is true on every path shown, so failures surface only as exceptions, such as
        /// First() on a primary series with no points. The method writes many form fields (times,
        /// alarm values, series references, annotation lines) that later tick and axis code reads.
        /// </summary>
        private bool CreatePrimaryGraph(Hydro_Test_Software.Logging_Run inputLoggingRun)
        {
            bool successStatus = true;

            // The current thread's culture makes the X axis time labels use the local long time
            // pattern instead of a fixed format.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;

            pressureTemperatureChartArea.AxisX.LabelStyle.Format = currentCulture.DateTimeFormat.LongTimePattern;

            // A temperature-first run plots one series with temperature on the primary Y axis and
            // adds no alarms or annotation lines. Every other run plots pressure on the primary
            // axis, adds up to two temperature series on the secondary axis, and adds alarm and
            // start/end lines.
            if (inputLoggingRun.FirstMeasuredQuantityIsTemperature)
            {
                // With ExternalAmbient set, both temperature sensors are labelled as RTDs A and B
                // rather than ambient and RTD.
                if (inputLoggingRun.Header.ExternalAmbient)
                {
                    ambientTempLabelText = "RTD A";
                    RTD_TempLabelText = "RTD B";
                }
                else
                {
                    ambientTempLabelText = "Ambient";
                    RTD_TempLabelText = "RTD";
                }

                // The log window and the test window both start out covering the whole run, from
                // its header start stamp to its end stamp.
                startOfLogDateTime = startOfTestDateTime = inputLoggingRun.Header.RunStartTimeStamp;
                dateOfTestLabel.Text = "Test Date: " + (this.startOfTestDateTime.ToLongDateString());
                startTimeOfTestLabel.Text = "Start: " + (this.startOfTestDateTime.ToLongTimeString());
                startOfLogLabel.Text = "Start: " + (this.startOfTestDateTime.ToLongTimeString());
                endOfLogDateTime = endOfTestDateTime = inputLoggingRun.RunEndTimeStamp;
                endTimeOfTestLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();
                // Only the day of the year is compared, so the end label gains the date only when
                // the run ends on a different calendar day than it started.
                if (startOfLogDateTime.DayOfYear != endOfTestDateTime.DayOfYear)
                {
                    endOfLogLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString() + " " + endOfTestDateTime.ToString("dd MMM yyyy");
                }
                else
                {
                    endOfLogLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();
                }

                TimeSpan diff = inputLoggingRun.RunEndTimeStamp - inputLoggingRun.Header.RunStartTimeStamp;
                // Hours come from the truncated TotalHours so runs longer than a day keep counting
                // hours. For example, 1 day 3 h 5 min 9 s gives TotalHours 27.08, so the label
                // shows "27" plus ":05:09", that is 27:05:09.
                totalElapsedTimeLabel.Text = "Total Elapsed Time: " + ((int)(diff.TotalHours)).ToString() + diff.ToString(@"\:mm\:ss");
                testElapsedTimeLabel.Text = "Elapsed Time: " + ((int)(diff.TotalHours)).ToString() + diff.ToString(@"\:mm\:ss");

                // The Y label format uses the run's resolution as its decimal count, so a
                // resolution of 2 gives "F2", for example 12.35.
                pressureTemperatureChartArea.AxisY.LabelStyle.Format = "F" + inputLoggingRun.ResolutionInChosenUnit.ToString();
                pressureTemperatureChartArea.AxisY.TitleFont = new Font("Arial", 12);

                if (inputLoggingRun.Header.TempMeasuredInFarenheit)
                {
                    temperatureUnitsString = "°F";
                    pressureTemperatureChartArea.AxisY.Title = "Temperature (°F)";
                }
                else
                {
                    temperatureUnitsString = "°C";
                    pressureTemperatureChartArea.AxisY.Title = "Temperature (°C)";
                }

                makeModelSerialNumberLabel.Text = "Logger: " + inputLoggingRun.GaugeIdObject.Make + " " + inputLoggingRun.GaugeIdObject.Model + "    S/N " + inputLoggingRun.GaugeIdObject.SerialNumber;

                // The temperature reading travels through the primaryPressure series slot with
                // index 1, but it carries the temperature unit string.
                pressureForPrimaryLoggingRun = new Hydro_Test_Software.GraphableParameterClass(inputLoggingRun, dataSeriesTypes.primaryPressure, 1, temperatureUnitsString);
                pressureTemperatureChart.Series[pressureForPrimaryLoggingRun.dataSeries.Name] = pressureForPrimaryLoggingRun.dataSeries;
                // The series reference is kept so the start and end points below, and later axis
                // code, can read its first and last points.
                primaryPressureSeries = pressureForPrimaryLoggingRun.dataSeries;

                graphableParameters.Add(pressureForPrimaryLoggingRun);

                startOfTestPoint = new DataPoint();
                // Start and end points are copies of the first and last plotted points, and they
                // bound the test window.
                startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);
                endOfTestPoint = new DataPoint();
                endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.Last().YValues[0]);
            }
            else
            {
                // This must run before the lookup at the FinalPressureUnits index, because it
                // renames the last unit entry and replaces its conversion factor with the run's
                // custom values.
                handleCustomUnits(inputLoggingRun);

                if (inputLoggingRun.Header.ExternalAmbient)
                {
                    ambientTempLabelText = "RTD A";
                    RTD_TempLabelText = "RTD B";
                }
                else
                {
                    ambientTempLabelText = "Ambient";
                    RTD_TempLabelText = "RTD";
                }

                startOfLogDateTime = startOfTestDateTime = inputLoggingRun.Header.RunStartTimeStamp;
                dateOfTestLabel.Text = "Test Date: " + (this.startOfTestDateTime.ToLongDateString());
                startTimeOfTestLabel.Text = "Start: " + (this.startOfTestDateTime.ToLongTimeString());
                startOfLogLabel.Text = "Start: " + (this.startOfTestDateTime.ToLongTimeString());
                endOfLogDateTime = endOfTestDateTime = inputLoggingRun.RunEndTimeStamp;
                endTimeOfTestLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();
                if (startOfLogDateTime.DayOfYear != endOfTestDateTime.DayOfYear)
                {
                    endOfLogLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString() + " " + endOfTestDateTime.ToString("dd MMM yyyy");
                }
                else
                {
                    endOfLogLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();
                }

                TimeSpan diff = inputLoggingRun.RunEndTimeStamp - inputLoggingRun.Header.RunStartTimeStamp;
                totalElapsedTimeLabel.Text = "Total Elapsed Time: " + ((int)(diff.TotalHours)).ToString() + diff.ToString(@"\:mm\:ss");
                testElapsedTimeLabel.Text = "Elapsed Time: " + ((int)(diff.TotalHours)).ToString() + diff.ToString(@"\:mm\:ss");

                // The unit name found here is also the key into PressureConversionDictionary for
                // the alarm lines and the range label further down.
                finalpressureunitstring = Serial_Port_Example.DataLoggingHomePage.PressureIndexToStringDictionary[inputLoggingRun.FinalPressureUnits];
                pressureTemperatureChartArea.AxisY.LabelStyle.Format = "F" + inputLoggingRun.ResolutionInChosenUnit.ToString();
                pressureTemperatureChartArea.AxisY.TitleFont = new Font("Arial", 12);
                pressureTemperatureChartArea.AxisY.Title = "Pressure (" + finalpressureunitstring + ")";

                try
                {
                    // A temperature resolution override outside 0 to 4 falls back to one decimal.
                    // Any exception raised while building the format also falls back to "F1".
                    if (Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution < 0 || Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution > 4)
                    {
                        pressureTemperatureChartArea.AxisY2.LabelStyle.Format = "F1";
                    }
                    else
                    {
                        pressureTemperatureChartArea.AxisY2.LabelStyle.Format = "F" + Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution.ToString();
                    }
                }
                catch
                {
                    pressureTemperatureChartArea.AxisY2.LabelStyle.Format = "F1";
                }

                makeModelSerialNumberLabel.Text = "Logger: " + inputLoggingRun.GaugeIdObject.Make + " " + inputLoggingRun.GaugeIdObject.Model + "    S/N " + inputLoggingRun.GaugeIdObject.SerialNumber;

                // Pressure always goes in as index 1. The temperature series below use indexes 2
                // and 3.
                pressureForPrimaryLoggingRun = new Hydro_Test_Software.GraphableParameterClass(inputLoggingRun, dataSeriesTypes.primaryPressure, 1, finalpressureunitstring);
                pressureTemperatureChart.Series[pressureForPrimaryLoggingRun.dataSeries.Name] = pressureForPrimaryLoggingRun.dataSeries;
                primaryPressureSeries = pressureForPrimaryLoggingRun.dataSeries;

                graphableParameters.Add(pressureForPrimaryLoggingRun);

                // The variable count decides which series are added, and 0 is treated as 3. A
                // count of 1 plots pressure only, 2 adds sensor A, and 3 or more also adds sensor
                // B.
                int deviceNum = inputLoggingRun.DeviceNumberOfVarariables;
                if (deviceNum == 0)
                {
                    deviceNum = 3;
                }
                if (deviceNum > 1)
                {
                    // temperatureUnitsString must be set here, before the sensor series are built,
                    // because their constructors receive it.
                    if (inputLoggingRun.Header.TempMeasuredInFarenheit)
                    {
                        temperatureUnitsString = "°F";
                        pressureTemperatureChartArea.AxisY2.Title = "Temperature (°F)";
                    }
                    else
                    {
                        temperatureUnitsString = "°C";
                        pressureTemperatureChartArea.AxisY2.Title = "Temperature (°C)";
                    }
                }
                else
                {
                    pressureTemperatureChartArea.AxisY2.Title = "";
                }
                if (deviceNum > 1)
                {
                    sensorA_ForPrimaryLoggingRun = new Hydro_Test_Software.GraphableParameterClass(inputLoggingRun, dataSeriesTypes.primaryTemp1, 2, temperatureUnitsString);
                    pressureTemperatureChart.Series[sensorA_ForPrimaryLoggingRun.dataSeries.Name] = sensorA_ForPrimaryLoggingRun.dataSeries;
                    // Marking the series Secondary draws it against AxisY2, whose format and title
                    // were set above, rather than the pressure axis.
                    sensorA_ForPrimaryLoggingRun.dataSeries.YAxisType = AxisType.Secondary;
                    graphableParameters.Add(sensorA_ForPrimaryLoggingRun);
                }
                if (deviceNum > 2)
                {
                    sensorB_ForPrimaryLoggingRun = new Hydro_Test_Software.GraphableParameterClass(inputLoggingRun, dataSeriesTypes.primaryTemp2, 3, temperatureUnitsString);
                    pressureTemperatureChart.Series[sensorB_ForPrimaryLoggingRun.dataSeries.Name] = sensorB_ForPrimaryLoggingRun.dataSeries;
                    sensorB_ForPrimaryLoggingRun.dataSeries.YAxisType = AxisType.Secondary;
                    graphableParameters.Add(sensorB_ForPrimaryLoggingRun);
                }
                // The alarm line is built against the primary pressure series using the raw header
                // alarm, the conversion factor for the chosen unit, and the resolution, with true
                // marking it as the high line. The form keeps the class's alarmValue rather than
                // the raw header value.
                Hydro_Test_Software.GraphableAlarmClass HiAlarmLineSeries = new Hydro_Test_Software.GraphableAlarmClass(primaryPressureSeries, inputLoggingRun.Header.HiAlarmValue, Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring], inputLoggingRun.ResolutionInChosenUnit, true);
                pressureTemperatureChart.Series["High Alarm"] = HiAlarmLineSeries.dataSeries;
                this.HiAlarmValue = HiAlarmLineSeries.alarmValue;
                double chosenLoAlarmValue;
                // A low alarm above the high alarm, or equal to -99999, is replaced by 0. For
                // example, a high of 100 with a low of 150 draws the low line at 0.
                if (inputLoggingRun.Header.HiAlarmValue < inputLoggingRun.Header.LoAlarmValue || inputLoggingRun.Header.LoAlarmValue == -99999)
                {
                    chosenLoAlarmValue = 0;
                }
                else
                {
                    chosenLoAlarmValue = inputLoggingRun.Header.LoAlarmValue;
                }
                Hydro_Test_Software.GraphableAlarmClass LoAlarmLineSeries = new Hydro_Test_Software.GraphableAlarmClass(primaryPressureSeries, chosenLoAlarmValue, Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring], inputLoggingRun.ResolutionInChosenUnit, false);
                pressureTemperatureChart.Series["Low Alarm"] = LoAlarmLineSeries.dataSeries;
                this.LoAlarmValue = LoAlarmLineSeries.alarmValue;

                // These copies record the alarm positions as built, separately from HiAlarmValue
                // and LoAlarmValue.
                lastValidHiAlarmLineValue = HiAlarmValue;
                lastValidLoAlarmLineValue = LoAlarmValue;

                // Handle annotations
                startOfTestPoint = new DataPoint();
                startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);
                // The start line is anchored at the first pressure point, and its X is then set
                // explicitly to that point's X value.
                AddVerticalAnnotationLine(out StartTestLine, primaryPressureSeries.Points.First(), "Start", primaryPressureSeries.Points.First(), Color.Black, false, ChartDashStyle.Dash);
                StartTestLine.line.X = primaryPressureSeries.Points.First().XValue;
                // The start and end X values are stored as the last valid line positions,
                // alongside the alarm copies above.
                lastValidStartOfTestLineValue = primaryPressureSeries.Points.First().XValue;

                endOfTestPoint = new DataPoint();
                endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.Last().YValues[0]);
                AddVerticalAnnotationLine(out EndTestLine, primaryPressureSeries.Points.Last(), "End", primaryPressureSeries.Points.Last(), Color.Black, false, ChartDashStyle.Dash);
                EndTestLine.line.X = primaryPressureSeries.Points.Last().XValue;
                lastValidEndOfTestLineValue = primaryPressureSeries.Points.Last().XValue;

                DataPoint pointForHiAlarm = HiAlarmLineSeries.Points.First();

                // When the alarm line's first Y differs from the stored alarm value, the label
                // anchor moves to the plotted point equal to the maximum of
                // GraphableParameterClass.primaryPressureValuesList. Where(...).First() needs a
                // point whose Y is exactly that maximum.
                if (pointForHiAlarm.YValues[0] != HiAlarmValue)
                {
                    pointForHiAlarm = primaryPressureSeries.Points.Where(x => x.YValues[0] == Hydro_Test_Software.GraphableParameterClass.primaryPressureValuesList.Max()).First();
                }

                alarmSettingsLabel.Text = "Alarm Settings";

                HiAlarmLine = AddHorizontalAnnotationLine(pointForHiAlarm, "High", pointForHiAlarm, Color.Red, false, ChartDashStyle.Dash);
                // Values use the resolution as their decimal count. For example, resolution 1 and
                // a high alarm of 250 give "High: 250.0" followed by the unit name.
                highAlarmLabel.Text = "High: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", HiAlarmValue) + " " + finalpressureunitstring;

                DataPoint pointForLoAlarm = LoAlarmLineSeries.Points.First();

                // Mirrors the high alarm anchor, falling back to the point equal to the list
                // minimum.
                if (pointForLoAlarm.YValues[0] != LoAlarmValue)
                {
                    pointForLoAlarm = primaryPressureSeries.Points.Where(x => x.YValues[0] == Hydro_Test_Software.GraphableParameterClass.primaryPressureValuesList.Min()).First();
                }

                LoAlarmLine = AddHorizontalAnnotationLine(pointForLoAlarm, "Low", pointForLoAlarm, Color.Red, false, ChartDashStyle.Dash);
                lowAlarmLabel.Text = "Low: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", LoAlarmValue) + " " + finalpressureunitstring;

                // Maximum and minimum are searched between the start and end test points, so they
                // cover the full run at this stage.
                DataPoint maxPressurePoint = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
                maxTestPressureLabel.Text = "Maximum: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", maxPressurePoint.YValues[0]) + " " + finalpressureunitstring;

                DataPoint minPressurePoint = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
                minTestPressureLabel.Text = "Minimum: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", minPressurePoint.YValues[0]) + " " + finalpressureunitstring;

                // The range is the device full scale times the chosen unit's factor. For example,
                // full scale 100 with factor 2 shows 200.
                double deviceRange = inputLoggingRun.DeviceFullScale * Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];

                rangeLabel.Text = "Range: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", deviceRange) + " " + finalpressureunitstring;
            }

            return successStatus;
        }

        /// <summary>
        /// The type parameter is named Double, so inside this method that name is the generic type,
        /// not System.Double. The method returns the smallest element that does not compare equal
        /// to ignore, or default (0 for doubles) when the array is empty or every element equals
        /// ignore.
        /// </summary>
        public Double myMin<Double>(Double[] arr, Double ignore) where Double : System.IComparable
        {
            bool isValidSet = false;
            Double min = default(Double);
            for (int i = 0; i < arr.Count(); i++)
            {
                // Boxed double.CompareTo treats NaN as equal to NaN, so passing double.NaN skips
                // NaN readings. For example, {NaN, 5, 3} gives 3, whereas Enumerable.Min on
                // doubles returns NaN if any element is NaN.
                if (arr[i].CompareTo(ignore) != 0)
                {
                    if (!isValidSet)
                    {
                        min = arr[i];
                        isValidSet = true;
                    }
                    else
                    {
                        if (arr[i].CompareTo(min) < 0)
                            min = arr[i];
                    }
                }
            }
            return min;
        }

        /// <summary>
        /// Acts as a toggle. The current state is read from AxisY.MinorTickMark.Enabled, and both
        /// branches switch it, rescale the pressure axis and set the menu text to the next action.
        /// </summary>
        private void setSpanAndTickMarksOfPrimaryGraph()
        {
            double maxValue = PressureValues.Max();
            double minValue = myMin(PressureValues.ToArray(), double.NaN);

            if (pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled == true)  // if current setting is show tick marks, change to hide tick marks
            {
                pressureTemperatureChartArea.AxisY.MajorTickMark.Size = 1;
                pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled = false;
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Enabled = false;

                // The plotted range is widened to include the alarm lines: the top is the larger
                // of the data maximum and the high alarm, and the bottom is the smaller of the
                // data minimum and the low alarm.
                double proposedMax = maxValue;
                if (this.HiAlarmValue > maxValue)
                {
                    proposedMax = HiAlarmValue;
                }
                double proposedMin = minValue;
                if (this.LoAlarmValue < minValue)
                {
                    proposedMin = LoAlarmValue;
                }
                double proposedSpan = proposedMax - proposedMin;

                // One display unit is 1 at resolution 0, otherwise 1/(10 × resolution). Resolution
                // 1 gives 0.1, and resolution 2 gives 0.05.
                double onePressureDisplayUnit = 0;
                if (loggingRun.ResolutionInChosenUnit == 0)
                {
                    onePressureDisplayUnit = 1;
                }
                else
                {
                    onePressureDisplayUnit = 1.0 / (10.0 * loggingRun.ResolutionInChosenUnit);
                }
                // A span under ten display units is padded by five units on each side. For
                // example, at unit 0.1, data from 10.0 to 10.2 (span 0.2) becomes 9.5 to 10.7, a
                // span of 1.2.
                if (proposedSpan < 10 * onePressureDisplayUnit)
                {
                    proposedMax = proposedMax + 5 * onePressureDisplayUnit;
                    proposedMin = proposedMin - 5 * onePressureDisplayUnit;
                    proposedSpan = proposedMax - proposedMin;
                }
                // The minor interval must be chosen first, because the major interval, the label
                // interval and setYmax are all five or two multiples of it. A span of 1.2 gives a
                // minor interval of 0.05 and a major interval of 0.25.
                setMinorTickInterval(proposedSpan);
                pressureTemperatureChartArea.AxisY.MajorTickMark.Interval = 5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;

                pressureTemperatureChartArea.AxisY.Interval = 5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;

                // setYmax divides by the minor interval set just above, so it must follow
                // setMinorTickInterval.
                setYmax(proposedMax);

                setPrimaryAxisScale(proposedMax, proposedMin);

                // IntervalOffset is chosen from the axis minimum that setPrimaryAxisScale just
                // set, so it must run after that call. A minimum of 0 takes the branch below,
                // which gives an offset of 0 rather than a remainder of a division by 0.
                if (pressureTemperatureChartArea.AxisY.Minimum > 0)
                {
                    // With a positive minimum, the offset is the minor interval modulo the
                    // minimum. For example, minor 0.05 with a minimum of 9.5 gives 0.05.
                    pressureTemperatureChartArea.AxisY.IntervalOffset = pressureTemperatureChartArea.AxisY.MinorTickMark.Interval % pressureTemperatureChartArea.AxisY.Minimum;
                }
                else
                {
                    // With a non-positive minimum, a range that reaches further below zero than
                    // above offsets by one minor interval. Otherwise the offset is |minimum|
                    // modulo the major interval, so a minimum of -20 with a major interval of 25
                    // gives 20.
                    if (Math.Abs(proposedMin) > Math.Abs(proposedMax))
                    {
                        pressureTemperatureChartArea.AxisY.IntervalOffset = pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;
                    }
                    else
                    {
                        pressureTemperatureChartArea.AxisY.IntervalOffset = Math.Abs(pressureTemperatureChartArea.AxisY.Minimum) % pressureTemperatureChartArea.AxisY.MajorTickMark.Interval;
                    }
                }

                // The X axis loses its minor ticks too, and its major ticks shrink to match the Y
                // axis.
                pressureTemperatureChartArea.AxisX.MajorTickMark.Size = 1;
                pressureTemperatureChartArea.AxisX.MinorTickMark.Enabled = false;

                // The menu text names the action the next click will perform, so it is the
                // opposite of the state just set.
                enableMinorTickMarksToolStripMenuItem.Text = "Show tick marks";
            }
            else
            {
                // This branch re-enables minor ticks on all three axes and sizes minor ticks at 1
                // and major ticks at 2. Unlike the hide branch, it does not pad small spans.
                pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled = true;
                pressureTemperatureChartArea.AxisY.MinorTickMark.LineWidth = 1;
                pressureTemperatureChartArea.AxisY.MinorTickMark.Size = 1;
                pressureTemperatureChartArea.AxisY.MajorTickMark.LineWidth = 1;
                pressureTemperatureChartArea.AxisY.MajorTickMark.Size = 2;

                pressureTemperatureChartArea.AxisY2.MinorTickMark.Enabled = true;
                pressureTemperatureChartArea.AxisX.MinorTickMark.Enabled = true;
                pressureTemperatureChartArea.AxisX.MinorTickMark.LineWidth = 1;
                pressureTemperatureChartArea.AxisX.MinorTickMark.Size = 1;
                pressureTemperatureChartArea.AxisX.MajorTickMark.LineWidth = 1;
                pressureTemperatureChartArea.AxisX.MajorTickMark.Size = 2;

                double proposedMax = maxValue;
                if (this.HiAlarmValue > maxValue)
                {
                    proposedMax = HiAlarmValue;
                }
                double proposedMin = minValue;
                if (this.LoAlarmValue < minValue)
                {
                    proposedMin = LoAlarmValue;
                }
                double proposedSpan = proposedMax - proposedMin;

                setMinorTickInterval(proposedSpan);

                pressureTemperatureChartArea.AxisY.MajorTickMark.Interval = 5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;

                pressureTemperatureChartArea.AxisY.Interval = 5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;

                // As in the hide branch, the axis maximum and scale follow the alarm-widened
                // range.
                setYmax(proposedMax);

                setPrimaryAxisScale(proposedMax, proposedMin);

                if (pressureTemperatureChartArea.AxisY.Minimum > 0)
                {
                    pressureTemperatureChartArea.AxisY.IntervalOffset = pressureTemperatureChartArea.AxisY.MinorTickMark.Interval % pressureTemperatureChartArea.AxisY.Minimum;
                }
                else
                {
                    if (Math.Abs(proposedMin) > Math.Abs(proposedMax))
                    {
                        pressureTemperatureChartArea.AxisY.IntervalOffset = pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;
                    }
                    else
                    {
                        pressureTemperatureChartArea.AxisY.IntervalOffset = Math.Abs(pressureTemperatureChartArea.AxisY.Minimum) % pressureTemperatureChartArea.AxisY.MajorTickMark.Interval;
                    }
                }

                enableMinorTickMarksToolStripMenuItem.Text = "Hide tick marks";
            }
        }

        /// <summary>
        /// Rounds the setpoint up to the next multiple of the major interval (five minor intervals)
        /// and adds one more major step if the headroom is under two minor intervals. For example,
        /// minor 0.05 and setpoint 10.7 give ceil(42.8) × 0.25 = 10.75; the gap of 0.05 is below
        /// 0.1, so the maximum becomes 11.0. The minor interval must already be set and nonzero.
        /// </summary>
        private void setYmax(double setpoint)
        {
            double Ymax = Math.Ceiling(setpoint / (5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval)) * (5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval);
            if (Ymax - setpoint < 2 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval)
            {
                Ymax = Ymax + 5 * pressureTemperatureChartArea.AxisY.MinorTickMark.Interval;
            }
            pressureTemperatureChartArea.AxisY.Maximum = Ymax;
        }

        /// <summary>
        /// Picks the secondary (temperature) axis minor interval from a step ladder in which each
        /// bound is inclusive. For example, 20 gives 1.0, 100 gives 2.0 and 20000 gives 1000.
        /// </summary>
        private void setMinorTickIntervalForTemp(double setpoint)
        {
            if (setpoint <= 20.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 1.0;
            }
            else if (setpoint <= 150.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 2.0;
            }
            else if (setpoint <= 300.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 5.0;
            }
            else if (setpoint <= 600.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 10.0;
            }
            else if (setpoint <= 1200.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 20.0;
            }
            else if (setpoint <= 2400.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 50.0;
            }
            else if (setpoint <= 4800.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 100.0;
            }
            else if (setpoint <= 9600.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 200.0;
            }
            else if (setpoint <= 19200.0)
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 500.0;
            }
            else
            {
                pressureTemperatureChartArea.AxisY2.MinorTickMark.Interval = 1000.0;
            }
        }

        /// <summary>
        /// Picks the pressure axis minor interval from a 5/10 ladder with inclusive bounds. For
        /// spans from 0.0003 to 300000, the span covers between about 12 and 60 minor intervals: a
        /// span of 3 gives 0.05 (60 intervals), and a span of 6.01 gives 0.5 (about 12).
        /// </summary>
        private void setMinorTickInterval(double scale)
        {
            if (scale <= 0.0003)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 5e-6;
            }
            else if (scale <= 0.0006)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 1e-5;
            }
            else if (scale <= 0.003)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 5e-5;
            }
            else if (scale <= 0.006)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 1e-4;
            }
            else if (scale <= 0.03)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 5e-4;
            }
            else if (scale <= 0.06)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 1e-3;
            }
            else if (scale <= 0.3)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 5e-3;
            }
            else if (scale <= 0.6)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 1e-2;
            }
            else if (scale <= 3.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 0.05;
            }
            else if (scale <= 6.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 0.1;
            }
            else if (scale <= 30.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 0.5;
            }
            else if (scale <= 60.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 1.0;
            }
            else if (scale <= 300.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 5.0;
            }
            else if (scale <= 600.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 10.0;
            }
            else if (scale <= 3000.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 50.0;
            }
            else if (scale <= 6000.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 100.0;
            }
            else if (scale <= 30000.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 500.0;
            }
            else if (scale <= 60000.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 1000.0;
            }
            else if (scale <= 300000.0)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 5000.0;
            }
            else
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = 10000.0;
            }

            double onePressureDisplayUnit = 0;
            if (loggingRun.ResolutionInChosenUnit == 0)
            {
                onePressureDisplayUnit = 1;
            }
            else
            {
                onePressureDisplayUnit = 1.0 / (10.0 * loggingRun.ResolutionInChosenUnit);
            }
            // An interval finer than one display unit is replaced by a fifth of that unit. For
            // example, at resolution 2 (unit 0.05), a span of 0.25 first picks 5e-3 and then
            // becomes 0.01.
            if (pressureTemperatureChartArea.AxisY.MinorTickMark.Interval < onePressureDisplayUnit)
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Interval = onePressureDisplayUnit / 5;
            }

            return;
        }

        /// <summary>
        /// Changes both the run object and the static unit dictionaries on DataLoggingHomePage, so
        /// the custom name and factor stay in place for any later lookups.
        /// </summary>
        private void handleCustomUnits(Hydro_Test_Software.Logging_Run inputLoggingRun)
        {
            /* Handle Custom Units assignment, as they are assigned to the old position of Custom from the settings,
             * but we still show them in the same drop down position which may not be the same position as they originally were at. */
            if (inputLoggingRun.DeviceCustomUnitsFactor == 0)
            {
                // A zero factor becomes 1 so that conversions multiplying by it, such as the range
                // label, do not collapse to zero.
                inputLoggingRun.DeviceCustomUnitsFactor = 1;
            }
            if (inputLoggingRun.DeviceCustomUnitsName == null)
            {
                // A null name becomes "CUST" because a null dictionary key would make the Add
                // below throw.
                inputLoggingRun.DeviceCustomUnitsName = "CUST";
            }

            // The last entry of the index-to-name dictionary is taken as the custom slot and
            // renamed to the run's custom unit name.
            int key = Serial_Port_Example.DataLoggingHomePage.PressureIndexToStringDictionary.Last().Key;
            Serial_Port_Example.DataLoggingHomePage.PressureIndexToStringDictionary[key] = inputLoggingRun.DeviceCustomUnitsName;

            string lastKey = Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary.Last().Key;
            // The last conversion entry is removed before the custom one is added, so the
            // conversion dictionary keeps the same number of entries.
            Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary.Remove(lastKey);
            try
            {
                // Dictionary.Add throws when the key already exists. In that case the catch adds
                // the name with "1" appended, so "XYZ" becomes "XYZ1".
                Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary.Add(inputLoggingRun.DeviceCustomUnitsName, (double)inputLoggingRun.DeviceCustomUnitsFactor);
            } catch {
                Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary.Add(inputLoggingRun.DeviceCustomUnitsName + "1", (double)inputLoggingRun.DeviceCustomUnitsFactor);
                // The custom slot is named the same, so its lookups find the custom factor.
                Serial_Port_Example.DataLoggingHomePage.PressureIndexToStringDictionary[key] = inputLoggingRun.DeviceCustomUnitsName + "1";
            }
        }
    }
}
