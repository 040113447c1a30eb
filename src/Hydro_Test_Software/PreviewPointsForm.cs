/*
 * Fills the shared report dataset with logged readings and shows them as a print-layout local
 * report. When no runs are imported, each pressure point of the primary run becomes one
 * PrimaryPoints row, paired by index with the two sensor series. In that case the report file is
 * switched to a temperature-only layout when the first measured quantity is temperature. When runs
 * are imported, the multi-logger report is used: one column heading is written per graphable
 * parameter, then the run is walked second by second and up to six parameter series are merged
 * into Points rows by exact time match. Any exception in Load is shown in a message box, and the
 * report is refreshed afterwards either way.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.Data.OleDb;
using Data_Management_Software;

namespace Hydro_Test_Software
{
    public partial class PreviewPointsForm : Form
    {
        /// <summary>
        /// Source of the number formats: the primary Y axis label format is used for pressures and
        /// the secondary Y2 format for everything else.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart pressureTemperatureChart;
        /// <summary>
        /// Shared dataset whose PrimaryPoints, Points and ColumnHeadings tables are filled in Load
        /// and handed to the report and its subreports.
        /// </summary>
        private testReportDataSet testReportDataSetObject;
        /// <summary>
        /// Supplies the logging run, the series to print, the graphable parameters and the source
        /// file label.
        /// </summary>
        private GraphWindowForm graphWindowFormObject;
        public PreviewPointsForm(System.Windows.Forms.DataVisualization.Charting.Chart inputPressureTemperatureChart, testReportDataSet inputTestReportDataSetObject, GraphWindowForm inputGraphWindowFormObject)
        {
            InitializeComponent();
            pressureTemperatureChart = inputPressureTemperatureChart;
            testReportDataSetObject = inputTestReportDataSetObject;
            graphWindowFormObject = inputGraphWindowFormObject;
        }

        /// <summary>
        /// Rows are appended to the dataset tables without clearing them first.
        /// </summary>
        private void pointsPreviewForm_Load_1(object sender, EventArgs e)
        {
            try
            {
                // A single index serves the pressure points and both sensor series, so readings
                // are matched by position, not by time. Sample numbers are 1-based: the first
                // point gets "1".
                int i = 0;
                // Once a sensor read throws, its flag turns false and that sensor's column stays
                // unset for every later row instead of being retried.
                bool readSensorA = true;
                bool readSensorB = true;

                // The temperature-only layout applies only in the single-logger branch, because
                // the multi-logger branch below replaces the report file again.
                if (graphWindowFormObject.loggingRun.FirstMeasuredQuantityIsTemperature == true)
                {
                    reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.TempOnlyPointsReport.rdlc";
                }

                //single logger code
                if (graphWindowFormObject.importedLoggingRuns.Count == 0)
                {
                    foreach (System.Windows.Forms.DataVisualization.Charting.DataPoint point in graphWindowFormObject.pressureForPrimaryLoggingRun.Points)
                    {
                        testReportDataSet.PrimaryPointsRow localPointsRow = testReportDataSetObject.PrimaryPoints.NewPrimaryPointsRow();
                        localPointsRow.sampleNumber = (i + 1).ToString();
                        // X values are OLE Automation dates. The row stores them as text: long
                        // time, a space, then short date.
                        DateTime timeOfDataPoint = DateTime.FromOADate(point.XValue);
                        localPointsRow.dateTime = timeOfDataPoint.ToLongTimeString() + " " + timeOfDataPoint.ToShortDateString();
                        // Uses the primary Y axis label format. For example, with "0.00" a reading
                        // of 1500 is written as "1500.00".
                        localPointsRow.pressure = point.YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                        if (readSensorA == true)
                        {
                            try
                            {
                                // Any exception here, such as index i running past the end of a
                                // shorter sensor series, disables sensor A for the rest of the
                                // loop. Rows already written keep their values.
                                localPointsRow.RTD_Temp = graphWindowFormObject.sensorA_ForPrimaryLoggingRun.Points[i].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                            }
                            catch
                            {
                                readSensorA = false;
                            }
                        }
                        if (readSensorB == true)
                        {
                            try
                            {
                                // Same rule as sensor A, applied independently. One sensor can
                                // stop while the other continues.
                                localPointsRow.ambientTemp = graphWindowFormObject.sensorB_ForPrimaryLoggingRun.Points[i].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                            }
                            catch
                            {
                                readSensorB = false;
                            }
                        }
                        testReportDataSetObject.PrimaryPoints.AddPrimaryPointsRow(localPointsRow);
                        i++;
                    }
                    // The names given to the data sources must match the dataset names used in the
                    // report file.
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.PrimaryPoints));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));
                    ReportParameter[] arguments = new ReportParameter[3];
                    // The single-logger report takes three parameters, including the external
                    // ambient value from the run header. The multi-logger report below takes only
                    // two.
                    arguments[0] = new ReportParameter("ExternalAmbient", graphWindowFormObject.loggingRun.Header.ExternalAmbient.ToString());
                    // An empty source label is replaced by one space on the graph window's own
                    // label, so the change stays visible there after this form loads.
                    if (graphWindowFormObject.sourceFileLabel.Text == "")
                    {
                        graphWindowFormObject.sourceFileLabel.Text= " ";
                    }
                    arguments[1] = new ReportParameter("SourceName", graphWindowFormObject.sourceFileLabel.Text);
                    arguments[2] = new ReportParameter("HidePageNumbers", "false");
                    reportViewer1.LocalReport.SetParameters(arguments);
                }
                else //multi logger code
                {
                    // Replaces any layout chosen above, including the temperature-only one,
                    // whenever imported runs exist.
                    reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.MultiLoggerPointsReport.rdlc";
                    // Headings are written in list order, so heading n describes ColumnNData
                    // below. Only the first six parameters get data columns.
                    foreach (GraphableParameterClass graphableParameter in graphWindowFormObject.graphableParameters)
                    {
                        testReportDataSet.ColumnHeadingsRow localColumnHeadingsRow = testReportDataSetObject.ColumnHeadings.NewColumnHeadingsRow();
                        localColumnHeadingsRow.Name = graphableParameter.Name;
                        localColumnHeadingsRow.SerialNumber = graphableParameter.GaugeIdObject.SerialNumber;
                        localColumnHeadingsRow.Units = graphableParameter.UnitsString;
                        testReportDataSetObject.ColumnHeadings.AddColumnHeadingsRow(localColumnHeadingsRow);
                    }
                    // The walk starts at the run start time and steps one second at a time up to
                    // and including the run end time. One candidate row is made per second.
                    DateTime elapsedTime = graphWindowFormObject.loggingRun.Header.RunStartTimeStamp;
                    // Each index points at the next unconsumed point of one parameter. It advances
                    // only when that point's time equals the current second.
                    int firstParameterPointsIndex = 0;
                    int secondParameterPointsIndex = 0;
                    int thirdParameterPointsIndex = 0;
                    int fourthParameterPointsIndex = 0;
                    int fifthParameterPointsIndex = 0;
                    int sixthParameterPointsIndex = 0;
                    // Each flag becomes true once reading its parameter throws, after which that
                    // parameter is skipped for the rest of the walk. This happens when fewer
                    // parameters exist than its position, or when its points run out.
                    bool firstParameterApplicable = false;
                    bool secondParameterApplicable = false;
                    bool thirdParameterApplicable = false;
                    bool fourthParameterApplicable = false;
                    bool fifthParameterApplicable = false;
                    bool sixthParameterApplicable = false;
                    while (elapsedTime <= graphWindowFormObject.loggingRun.RunEndTimeStamp)
                    {
                        // A row is kept only if at least one parameter had a point at this exact
                        // second, so seconds with no readings produce no row.
                        Boolean newPointRowNeeded = false;
                        DateTime localDateTime; 
                        testReportDataSet.PointsRow localRow = testReportDataSetObject.Points.NewPointsRow();
                        // Worked case: start 10:00:00, parameter 0 has points at :00 and :02, and
                        // parameter 1 has one point at :01. At :00 only column one is filled; at
                        // :01 only column two. At :02 column one is filled, parameter 1's index
                        // runs past its end, and its flag is set.
                        if (firstParameterApplicable == false)
                        {
                            try
                            {
                                GraphableParameterClass localGraphableParameter = graphWindowFormObject.graphableParameters[0];
                                // The time is converted from an OLE Automation date, which is
                                // rounded to milliseconds. It must equal the whole-second
                                // elapsedTime exactly to match.
                                localDateTime = DateTime.FromOADate(localGraphableParameter.Points[firstParameterPointsIndex].XValue);
                                if (localDateTime == elapsedTime)
                                {
                                    newPointRowNeeded = true;
                                    // Primary and imported pressure series use the primary axis
                                    // format. All other series types use the secondary axis
                                    // format.
                                    if (localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.importedPressure)
                                    {
                                        localRow.ColumnOneData = localGraphableParameter.Points[firstParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                    }
                                    else
                                    {
                                        localRow.ColumnOneData = localGraphableParameter.Points[firstParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                    }
                                    // Advancing only after a match keeps each point used once and
                                    // in order. The next iteration compares the following point.
                                    firstParameterPointsIndex++;
                                }
                            }
                            catch
                            {
                                // Catches both a missing parameter and an index past its last
                                // point.
                                firstParameterApplicable = true;
                            }
                        }
                        // Same matching rules as the first parameter, applied to the second
                        // parameter and column two. With fewer than two parameters, this throws on
                        // the first second and the column is turned off.
                        if (secondParameterApplicable == false)
                        {
                            try
                            {
                                GraphableParameterClass localGraphableParameter = graphWindowFormObject.graphableParameters[1];
                                localDateTime = DateTime.FromOADate(localGraphableParameter.Points[secondParameterPointsIndex].XValue);
                                if (localDateTime == elapsedTime)
                                {
                                    newPointRowNeeded = true;
                                    if (localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.importedPressure)
                                    {
                                        localRow.ColumnTwoData = localGraphableParameter.Points[secondParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                    }
                                    else
                                    {
                                        localRow.ColumnTwoData = localGraphableParameter.Points[secondParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                    }
                                    secondParameterPointsIndex++;
                                }
                            }
                            catch
                            {
                                secondParameterApplicable = true;
                            }
                        }
                        // Third parameter into column three, with the same matching and shutdown
                        // rules.
                        if (thirdParameterApplicable == false)
                        {
                            try
                            {
                                GraphableParameterClass localGraphableParameter = graphWindowFormObject.graphableParameters[2];
                                localDateTime = DateTime.FromOADate(localGraphableParameter.Points[thirdParameterPointsIndex].XValue);
                                if (localDateTime == elapsedTime)
                                {
                                    newPointRowNeeded = true;
                                    if (localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.importedPressure)
                                    {
                                        localRow.ColumnThreeData = localGraphableParameter.Points[thirdParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                    }
                                    else
                                    {
                                        localRow.ColumnThreeData = localGraphableParameter.Points[thirdParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                    }
                                    thirdParameterPointsIndex++;
                                }
                            }
                            catch
                            {
                                thirdParameterApplicable = true;
                            }
                        }
                        // Fourth parameter into column four, with the same matching and shutdown
                        // rules.
                        if (fourthParameterApplicable == false)
                        {
                            try
                            {
                                GraphableParameterClass localGraphableParameter = graphWindowFormObject.graphableParameters[3];
                                localDateTime = DateTime.FromOADate(localGraphableParameter.Points[fourthParameterPointsIndex].XValue);
                                if (localDateTime == elapsedTime)
                                {
                                    newPointRowNeeded = true;
                                    if (localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.importedPressure)
                                    {
                                        localRow.ColumnFourData = localGraphableParameter.Points[fourthParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                    }
                                    else
                                    {
                                        localRow.ColumnFourData = localGraphableParameter.Points[fourthParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                    }
                                    fourthParameterPointsIndex++;
                                }
                            }
                            catch
                            {
                                fourthParameterApplicable = true;
                            }
                        }
                        // Fifth parameter into column five, with the same matching and shutdown
                        // rules.
                        if (fifthParameterApplicable == false)
                        {
                            try
                            {
                                GraphableParameterClass localGraphableParameter = graphWindowFormObject.graphableParameters[4];
                                localDateTime = DateTime.FromOADate(localGraphableParameter.Points[fifthParameterPointsIndex].XValue);
                                if (localDateTime == elapsedTime)
                                {
                                    newPointRowNeeded = true;
                                    if (localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.importedPressure)
                                    {
                                        localRow.ColumnFiveData = localGraphableParameter.Points[fifthParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                    }
                                    else
                                    {
                                        localRow.ColumnFiveData = localGraphableParameter.Points[fifthParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                    }
                                    fifthParameterPointsIndex++;
                                }
                            }
                            catch
                            {
                                fifthParameterApplicable = true;
                            }
                        }
                        // Sixth and last handled parameter into column six. Any parameters beyond
                        // this get a heading but no data.
                        if (sixthParameterApplicable == false)
                        {
                            try
                            {
                                GraphableParameterClass localGraphableParameter = graphWindowFormObject.graphableParameters[5];
                                localDateTime = DateTime.FromOADate(localGraphableParameter.Points[sixthParameterPointsIndex].XValue);
                                if (localDateTime == elapsedTime)
                                {
                                    newPointRowNeeded = true;
                                    if (localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || localGraphableParameter.dataSeriesType == GraphWindowForm.dataSeriesTypes.importedPressure)
                                    {
                                        localRow.ColumnSixData = localGraphableParameter.Points[sixthParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                    }
                                    else
                                    {
                                        localRow.ColumnSixData = localGraphableParameter.Points[sixthParameterPointsIndex].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                    }
                                    sixthParameterPointsIndex++;
                                }
                            }
                            catch
                            {
                                sixthParameterApplicable = true;
                            }
                        }
                        // The time stamp is written only on kept rows. Columns for parameters
                        // without a point at this second stay unset.
                        if (newPointRowNeeded == true)
                        {
                            localRow.dateTime = elapsedTime.ToLongTimeString() + " " + elapsedTime.ToShortDateString();
                            testReportDataSetObject.Points.AddPointsRow(localRow);
                        }
                        // The loop ends once this passes the run end time. A run of N whole
                        // seconds gives N + 1 iterations.
                        elapsedTime = elapsedTime.AddSeconds(1);
                    }
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.Points));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));
                    // The Loggers table is attached as it stands; it is not filled in this method.
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Loggers", testReportDataSetObject.Loggers));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ColumnHeadings", testReportDataSetObject.ColumnHeadings));
                    // The handler runs each time a subreport is processed and gives it the
                    // ColumnHeadings table. A local subreport's data sources are supplied only
                    // through this event.
                    reportViewer1.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(ColumnHeadingsSubreportProcessor);
                    // Unlike the single-logger case, there is no ExternalAmbient parameter here.
                    ReportParameter[] arguments = new ReportParameter[2];
                    if (graphWindowFormObject.sourceFileLabel.Text == "")
                    {
                        graphWindowFormObject.sourceFileLabel.Text = " ";
                    }
                    arguments[0] = new ReportParameter("SourceName", graphWindowFormObject.sourceFileLabel.Text);
                    arguments[1] = new ReportParameter("HidePageNumbers", "false");
                    reportViewer1.LocalReport.SetParameters(arguments);
                }
                // Shared by both branches: show paginated print layout at a percentage zoom, then
                // render.
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.ZoomMode = ZoomMode.Percent;
                reportViewer1.RefreshReport();
            }
            catch (Exception exception)
            {
                // Shows the full exception text, including the stack trace. Loading continues
                // afterwards.
                MessageBox.Show(exception.ToString());
            }
            // Runs after both success and failure, so the viewer renders whatever data sources and
            // parameters were set before any exception.
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Attached in the multi-logger branch and called once per subreport instance. Each call
        /// adds the same ColumnHeadings table under the name the subreport expects.
        /// </summary>
        private void ColumnHeadingsSubreportProcessor(object sender, SubreportProcessingEventArgs e)
        {
            e.DataSources.Add(new ReportDataSource("ColumnHeadings", testReportDataSetObject.ColumnHeadings));
        }
    }
}
