/*
 * Builds chart series for a logging run's pressure and temperature readings and for flat alarm
 * lines. GraphableParameterClass reads the run's word buffer, which mixes time-stamp packets with
 * sample rows, and adds points that fall in the time window to its own Series. Building the
 * primary pressure series resets shared static state: the time window, the unit string, the
 * Fahrenheit flag, primaryPressureValuesList and the series counter. Later series use that state.
 * GraphableAlarmClass reads primaryPressureValuesList for its no-alarm fallback and copies the
 * primary series' X values, so the primary pressure series has to be built before the other series
 * and the alarms.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Hydro_Test_Software
{
    /// <summary>
    /// Class representing a graphable alarm, rendered as a series in the exposure logger software's chart objects.
    /// </summary>
    public class GraphableAlarmClass
    {
        /// <summary>
        /// Each alarm owns its own series. Points, set at the end of the constructor, is this
        /// series' own point collection.
        /// </summary>
        public Series dataSeries = new Series();
        public DataPointCollection Points;
        public double alarmValue;

        /// <summary>
        /// Sets the alarm level in display units, rounds it to the unit's resolution, then adds one
        /// point at that level for each point of the primary pressure series. The result is a flat
        /// line that lines up in time with the pressure trace.
        /// </summary>
        public GraphableAlarmClass(Series primaryPressureSeries, double inputAlarmValue, double conversionFactor, int ResolutionInChosenUnit, bool IsHiAlarmNotLowAlarm)
        {
            alarmValue = inputAlarmValue;
            // For a high alarm, 99999 or 0 both mean the line sits at the largest primary
            // pressure. The value -99999 is checked for high and low alarms alike, while a low
            // alarm of 0 falls through and is scaled, which still gives 0. Max and Min throw
            // InvalidOperationException on an empty list, so the primary pressure series must have
            // filled primaryPressureValuesList first. The list already holds converted values, so
            // these branches skip conversionFactor.
            if((alarmValue == 99999 || alarmValue == 0) &(IsHiAlarmNotLowAlarm))
            {
                //99999 psi (G) is used to show no alarm.
                //the unfortunate fact is that 0 is used so that a new pressuregg can keep the old default high alarm unless it is user changed.
                alarmValue = GraphableParameterClass.primaryPressureValuesList.Max();
                
            }
            else if (alarmValue == -99999)
            {
                //-99999 psi (G) is used to show no alarm.
                alarmValue = GraphableParameterClass.primaryPressureValuesList.Min();
            }
            else
            {
                // Converts the stored alarm into the chosen unit, for example 150 with a
                // conversionFactor of 2 becomes 300.
                alarmValue *= conversionFactor;
            }

            //round alarm value to appropriate resolution of unit
            try
            {
                // Rounding is away from zero, so with 0 digits 2.5 becomes 3 and -2.5 becomes -3.
                // A digit count outside 0 to 15 makes Math.Round throw; the empty catch then keeps
                // the unrounded value.
                alarmValue = Math.Round(alarmValue, ResolutionInChosenUnit, MidpointRounding.AwayFromZero);
            }
            catch { }
            

            // If the primary series has no points, the alarm series gets no points either.
            foreach (DataPoint p in primaryPressureSeries.Points)
            {
                DataPoint q = new DataPoint();
                q.YValues[0] = alarmValue;
                q.XValue = p.XValue;
                dataSeries.Points.Add(q);
                // Set on every pass through the loop. With no points the series keeps its default
                // color.
                dataSeries.Color = Color.Transparent;
            }
            Points = dataSeries.Points;
        }
    }

    /// <summary>
    /// Class representing a graphable parameter, such as pressure (in one of several units), temperature, or logger temperature, rendered as a series in the exposure logger software's chart objects.
    /// </summary>
    public class GraphableParameterClass
    {
        //properties of pressure logging run used to initialize values of primaryPressureValuesList.
        private static DateTime timeOfInterestStartTimeStamp;
        private static DateTime timeOfInterestEndTimeStamp;
        private static bool TempMeasuredInFarenheit;
        private static string finalpressureunitstring;
        /// <summary>
        /// Cleared and refilled only when the primary pressure series is built. GraphableAlarmClass
        /// reads it for its maximum and minimum.
        /// </summary>
        public static List<double> primaryPressureValuesList = new List<double>();

        /// <summary>
        /// Indexes colors and suffixes local legend text. It is reset to 0 by the primary pressure
        /// series and incremented after each series. Without a reset, the seventh series indexes
        /// past the six colors and throws IndexOutOfRangeException.
        /// </summary>
        public static int dataSeriesNumber = 0;


        public Series dataSeries;
        //this is the resolution of the string displayed in the graph legend, in the pressure/temperature units of whichever graph series called the second constructor.
        public int ResolutionInChosenUnit;
        /// <summary>
        /// True only when the local legend text equals "Pressure" exactly, which happens only in
        /// the primaryPressure case.
        /// </summary>
        public bool thisIsThePressureForThePrimaryLoggingRun;

        //this signifies that the import succeeded
        public bool ImportSucceeded = true;

        public DataPointCollection Points;
        public double DeviceFullScale;
        public int DeviceResolution;
        public Serial_Port_Example.GaugeId GaugeIdObject;
        public Color[] colors = { Color.Blue, Color.Green, Color.Purple, Color.Magenta, Color.BlueViolet, Color.LawnGreen};
        public Color color;
        /// <summary>
        /// The local variable of the same name in the constructor hides this field. The local may
        /// carry a number suffix and becomes the series name, while this field keeps the plain
        /// text.
        /// </summary>
        public string legendText;
        public string Name;
        public string LoggerSerialNumber;
        public string UnitsString;
        public Data_Management_Software.GraphWindowForm.dataSeriesTypes dataSeriesType;

        /// <summary>
        /// Constructor for a graphable parameter class constructed from a logging run object, suitable for a main exposure evaluation graph.
        /// </summary>
        public GraphableParameterClass(Logging_Run inputLoggingRun, Data_Management_Software.GraphWindowForm.dataSeriesTypes inputDataSeriesType, int variableOrderInData, string inputUnitString)
        {
            UnitsString = inputUnitString;
            int variableOrderMinusOne = variableOrderInData - 1;
            string legendText = "";
            this.dataSeriesType = inputDataSeriesType;
            this.GaugeIdObject = inputLoggingRun.GaugeIdObject;
            //Is external ambient
            string firstTempString = "Ambient";
            string secondTempString = "RTD";
            if (inputLoggingRun.Header.ExternalAmbient)
            {
                firstTempString = "RTD A";
                secondTempString = "RTD B";
            }
            if (inputLoggingRun.FirstMeasuredQuantityIsTemperature)
            {
                firstTempString = "Temp";
            }

            switch (inputDataSeriesType)
            {
                case Data_Management_Software.GraphWindowForm.dataSeriesTypes.primaryPressure:
                    Name = "Pressure";
                    legendText = "Pressure";
                    // The field shows "Temperature", but the local stays "Pressure", so the static
                    // reset below still runs for a temperature-first primary run.
                    if (inputLoggingRun.FirstMeasuredQuantityIsTemperature)
                    {
                        this.legendText = "Temperature";
                    }
                    else
                    {
                        this.legendText = legendText;
                    }
                    break;
                case Data_Management_Software.GraphWindowForm.dataSeriesTypes.primaryTemp1:
                    Name = firstTempString;
                    legendText = firstTempString;
                    this.legendText = legendText;
                    break;
                case Data_Management_Software.GraphWindowForm.dataSeriesTypes.primaryTemp2:
                    Name = secondTempString;
                    legendText = secondTempString;
                    this.legendText = legendText;
                    break;
                case Data_Management_Software.GraphWindowForm.dataSeriesTypes.importedPressure:
                    Name = "Pressure";
                    // The suffix means the local never equals "Pressure", for example "Pressure2".
                    // Imported series therefore never reset the shared state.
                    legendText = "Pressure" + dataSeriesNumber.ToString();
                    this.legendText = "Pressure";
                    break;
                case Data_Management_Software.GraphWindowForm.dataSeriesTypes.importedTemperature:

                    // Orders 1 and 2 both take the first temperature name. Any other order leaves
                    // Name unset and the local empty, which later becomes the series name.
                    if (variableOrderInData == 1)
                    {
                        Name = firstTempString.ToString();
                        legendText = firstTempString + dataSeriesNumber.ToString();
                        this.legendText = firstTempString;
                    }
                    else if (variableOrderInData == 2)
                    {
                        Name = firstTempString.ToString();
                        legendText = firstTempString + dataSeriesNumber.ToString();
                        this.legendText = firstTempString;
                    }
                    else if (variableOrderInData == 3)
                    {
                        Name = secondTempString.ToString();
                        legendText = secondTempString + dataSeriesNumber.ToString();
                        this.legendText = secondTempString;
                    }

                    break;
                case Data_Management_Software.GraphWindowForm.dataSeriesTypes.importedOther:
                    Name = "Other";
                    legendText = "Other" + dataSeriesNumber.ToString();
                    this.legendText = "Other";
                    break;
            }


            // Only the primary series sets the window, unit and Fahrenheit flag. Every other
            // series filters and converts its data with the values the last primary series left
            // behind.
            if (legendText == "Pressure")
            {
                dataSeriesNumber = 0;
                timeOfInterestStartTimeStamp = inputLoggingRun.Header.RunStartTimeStamp;
                timeOfInterestEndTimeStamp = inputLoggingRun.RunEndTimeStamp;
                TempMeasuredInFarenheit = inputLoggingRun.Header.TempMeasuredInFarenheit;
                finalpressureunitstring = Serial_Port_Example.DataLoggingHomePage.PressureIndexToStringDictionary[inputLoggingRun.FinalPressureUnits];

                primaryPressureValuesList.Clear();
                this.thisIsThePressureForThePrimaryLoggingRun = true;
            }
            DeviceResolution = inputLoggingRun.DeviceResolution;
            DeviceFullScale = inputLoggingRun.DeviceFullScale;

            // Uses the shared unit string, so imported series are rounded to the primary run's
            // pressure unit together with their own full scale and resolution.
            this.ResolutionInChosenUnit = Serial_Port_Example.DataLoggingHomePage.Get_Resolution(finalpressureunitstring, DeviceFullScale, DeviceResolution);


            DateTime unitTimeStamp = inputLoggingRun.Header.RunStartTimeStamp;
            int count = 0;
            int tempcount = 0;
            Int64 TimeDifferenceBetweenEntriesInSeconds = 0;
            Time_Stamp_Packet unitTimeStampPacket = new Time_Stamp_Packet();
            double currentPressure;
            double currentTemp;

            bool TempTempABadData = false;
            bool TempTempBBadData = false;

            dataSeries = new Series();
            dataSeries.ChartArea = "ChartArea1";
            dataSeries.ChartType = SeriesChartType.Line;
            dataSeries.BorderWidth = 2;
            //Set series chart type
            dataSeries.ChartType = SeriesChartType.Line;
            // Picked before the increment at the end, so series 0 is blue, series 1 green, and so
            // on.
            color = colors[dataSeriesNumber];
            dataSeries.Color = color;
            dataSeries.MarkerColor = Color.Black;

            dataSeries.XValueType = ChartValueType.DateTime;
            // A count of 0 is treated as three words per row: pressure, first temperature and
            // second temperature.
            int numOfVariables = inputLoggingRun.DeviceNumberOfVarariables;
            if (numOfVariables == 0)
            {
                numOfVariables = 3;
            }


            // A word equal to TimeStampSignature starts a three-word packet that sets the base
            // time. Each row after it is timed at base plus tempcount times the sample period. For
            // example, with the base 10 s after run start and a period of 5 s, the third row
            // (tempcount 2) lands at 20 s.
            while (count < inputLoggingRun.SizeOfRunInDoubleWordWithHeaderRemoved)
            {
                if (inputLoggingRun.Float32Buffer[count] == inputLoggingRun.TimeStampSignature)
                {
                    // Words are 4 bytes, so word index count starts at byte count*4, and the
                    // packet's three words fill 12 bytes.
                    Buffer.BlockCopy(inputLoggingRun.DataByteBuffer, (count) * 4, unitTimeStampPacket.ByteBuffer, 0, 12);
                    unitTimeStampPacket.ProcessByteBuffer();
                    unitTimeStamp = unitTimeStampPacket.TimeStamp;
                    count = count + 3;
                    // Sample times restart from the new stamp.
                    tempcount = 0;
                }
                // This is checked again because skipping the three time stamp words can reach the
                // end of the buffer, so the bound comes before the read. It is also checked because
                // the words after a time stamp may begin another time stamp.
                if (count < inputLoggingRun.SizeOfRunInDoubleWordWithHeaderRemoved && inputLoggingRun.Float32Buffer[count] != inputLoggingRun.TimeStampSignature)
                {
                    if (inputLoggingRun.FirstMeasuredQuantityIsTemperature)
                    {
                        // The cast drops fractions, so offsets are whole seconds.
                        TimeDifferenceBetweenEntriesInSeconds = (Int64)(unitTimeStamp - inputLoggingRun.Header.RunStartTimeStamp).TotalSeconds;
                        TimeDifferenceBetweenEntriesInSeconds += (tempcount * inputLoggingRun.Header.SamplePeriodInSeconds);
                        currentTemp = inputLoggingRun.Float32Buffer[count];
                        if (TempMeasuredInFarenheit)
                        {
                            currentTemp = Data_Management_Software.GraphWindowForm.convertCelToFar(currentTemp);
                        }

                        DateTime x = inputLoggingRun.Header.RunStartTimeStamp;
                        x = x.AddSeconds(TimeDifferenceBetweenEntriesInSeconds);
                        // In temperature-first mode only the first column can be plotted, so
                        // orders other than 1 produce no points.
                        if (x >= timeOfInterestStartTimeStamp && x <= timeOfInterestEndTimeStamp && variableOrderMinusOne == 0)
                        {
                            // An override value from 0 to 4 rounds to that many decimals, as in
                            // the checks further down.
                            if ((Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution >=0)&&(Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution <= 4))
                            {
                                currentTemp = Math.Round(currentTemp, Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution, MidpointRounding.AwayFromZero);
                            }
                            dataSeries.Points.AddXY(x, currentTemp);
                            Data_Management_Software.GraphWindowForm.TempValues.Add(currentTemp);
                        }

                        tempcount++;
                        // Skips the rest of the row; the other columns are not read in this mode.
                        count += numOfVariables;
                    }
                    else
                    {
                        TimeDifferenceBetweenEntriesInSeconds = (Int64)(unitTimeStamp - inputLoggingRun.Header.RunStartTimeStamp).TotalSeconds;
                        TimeDifferenceBetweenEntriesInSeconds += (tempcount * inputLoggingRun.Header.SamplePeriodInSeconds);
                        // Stored pressures are multiplied by the factor for the primary unit, then
                        // rounded to its resolution.
                        currentPressure = inputLoggingRun.Float32Buffer[count] * Serial_Port_Example.DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];
                        currentPressure = Math.Round(currentPressure, ResolutionInChosenUnit, MidpointRounding.AwayFromZero);
                        // This adds every pressure sample, whether or not it is in the window.
                        Data_Management_Software.GraphWindowForm.PressureValues.Add(currentPressure);

                        //if this is the primary pressure logging run, update the primaryPressureValuesList
                        if (thisIsThePressureForThePrimaryLoggingRun)
                        {
                            // Unlike the plotted points, this list takes every sample, so alarm
                            // fallbacks use the whole run's extremes.
                            primaryPressureValuesList.Add(currentPressure);
                        }

                        DateTime x = inputLoggingRun.Header.RunStartTimeStamp;
                        x = x.AddSeconds(TimeDifferenceBetweenEntriesInSeconds);
                        // Order 1 plots the pressure column.
                        if (x >= timeOfInterestStartTimeStamp && x <= timeOfInterestEndTimeStamp && variableOrderMinusOne == 0)
                        {
                            dataSeries.Points.AddXY(x, currentPressure);
                        }

                        //now, read and add temperature values if available
                        if (numOfVariables > 1)
                        {
                            currentTemp = inputLoggingRun.Float32Buffer[count + 1];
                            // The range check runs on the raw value before the Fahrenheit
                            // conversion, so ValidTempLo and ValidTempHi are compared in the
                            // stored scale. The flag is never cleared, so after one out-of-range
                            // reading no later second-column points are added.
                            if ((currentTemp > Data_Management_Software.GraphWindowForm.ValidTempLo)
                                & (currentTemp < Data_Management_Software.GraphWindowForm.ValidTempHi))
                            {
                                //good measurement
                            }
                            else TempTempABadData = true;

                            if (TempMeasuredInFarenheit)
                            {
                                currentTemp = Data_Management_Software.GraphWindowForm.convertCelToFar(currentTemp);
                            }

                            if (TempTempABadData == false)
                            {
                                // Order 2 plots the second word of each row.
                                if (x >= timeOfInterestStartTimeStamp && x <= timeOfInterestEndTimeStamp && variableOrderMinusOne == 1)
                                {
                                    if ((Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution >=0)&&((Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution <= 4)))
                                    {
                                        currentTemp = Math.Round(currentTemp, Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution, MidpointRounding.AwayFromZero);
                                    }
                                    dataSeries.Points.AddXY(x, currentTemp);
                                    Data_Management_Software.GraphWindowForm.TempValues.Add(currentTemp);
                                }
                            }
                            // The third word exists only in three-variable rows and follows the
                            // same range and latch rules as the second, under its own flag.
                            if (numOfVariables == 3)
                            {
                                //now, read and add temperature values if available
                                currentTemp = inputLoggingRun.Float32Buffer[count + 2];
                                if ((currentTemp > Data_Management_Software.GraphWindowForm.ValidTempLo)
                                    & (currentTemp < Data_Management_Software.GraphWindowForm.ValidTempHi))
                                {
                                }
                                else TempTempBBadData = true;

                                if (TempMeasuredInFarenheit)
                                {
                                    currentTemp = Data_Management_Software.GraphWindowForm.convertCelToFar(currentTemp);
                                }
                                if (TempTempBBadData == false)
                                {
                                    // Order 3 plots the third word of each row.
                                    if (x >= timeOfInterestStartTimeStamp && x <= timeOfInterestEndTimeStamp && variableOrderMinusOne == 2)
                                    {
                                        if ((Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution >= 0)&&(Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution <= 4))
                                        {
                                            currentTemp = Math.Round(currentTemp, Serial_Port_Example.DataLoggingHomePage.overrideTemperatureResolution, MidpointRounding.AwayFromZero);
                                        }
                                        dataSeries.Points.AddXY(x, currentTemp);
                                        Data_Management_Software.GraphWindowForm.TempValues.Add(currentTemp);
                                    }
                                }
                            }
                        }
                        tempcount++;
                        count += numOfVariables;
                    }
                }
            }
            // An empty series is reported as a time mismatch only when no temperature reading was
            // rejected. A series emptied by bad readings stays marked as succeeded.
            if(dataSeries.Points.Count == 0 && TempTempABadData == false && TempTempBBadData == false)
            {
                ImportSucceeded = false;
                MessageBox.Show("Import Failed, attempted to import a measurement that was taken at a different time than the primary measurement");
            }
            Points = dataSeries.Points;
            // Moves the next series on to the next color and suffix.
            dataSeriesNumber = dataSeriesNumber + 1;
            // Takes the local text, such as "Pressure" or "RTD1", not the display field.
            dataSeries.Name = legendText;
            LoggerSerialNumber = inputLoggingRun.GaugeIdObject.SerialNumber;
        }
    }
}
