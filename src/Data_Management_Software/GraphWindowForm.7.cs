/*
 * Builds the PDF pieces of a test report from what the graph window currently shows: a table of
 * data points, a notes page, a sign-off sheet and a page with the chart image. Each builder
 * follows the same steps. It clears the data sources on a report viewer, selects an embedded RDLC
 * layout, binds tables from testReportDataSetObject and sets report parameters read from the
 * form's labels, menus and chart. It then passes the viewer and an output path field to CreatePDF.
 * The points, notes and sign-off reports all use reportViewer1 and the graph report uses
 * reportViewer2. Two small handlers supply the ColumnHeadings and Loggers tables to subreports,
 * because subreports get their data only through the SubreportProcessing event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Hydro_Test_Software;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Reporting.WinForms;
using System.IO;

//the tag "createPDF_ForX" means that the purpose of the method is to create a PDF out of data
//that is contained on the gui of this form (the content for the PDF is obtained by scraping the GUI
//for data and then putting that data into a report.
namespace Data_Management_Software
    {
    public partial class GraphWindowForm : Form
        {
        //creates report that contains points data
        private void createPDF_ForData ()
            {
            // The method branches on whether any logging runs were imported. With none, a
            // single-trace points report is bound directly to PrimaryPoints. Otherwise a
            // multi-logger report is built by merging the traces, up to six of them, second by
            // second into the Points table. Either branch ends with the viewer in print layout at
            // page width and a call to CreatePDF with dataTempPDF. Any exception that escapes the
            // inner handling is shown in a message box and does not reach the caller.
            try
                {
                if (importedLoggingRuns.Count == 0)
                    {
                    try //This is for traditional hydrotesting reports that do not have a graph window
                        {
                        // Clearing first matters because reportViewer1 is shared by the data,
                        // notes and sign-off reports, and sources added by an earlier call would
                        // otherwise stay attached next to the new ones.
                        reportViewer1.LocalReport.DataSources.Clear();
                        reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.PointsReport.rdlc";
                        reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
                        reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.PrimaryPoints));
                        reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));
                        // The array length has to match the number of parameters filled in: three
                        // here, two in the multi-logger branch, which passes no ExternalAmbient.
                        ReportParameter[] mrParameters = new ReportParameter[3];
                        // ExternalAmbient is read from the header of loggingRun, so loggingRun
                        // must already be loaded when this branch runs.
                        mrParameters[0] = new ReportParameter("ExternalAmbient", loggingRun.Header.ExternalAmbient.ToString());
                        mrParameters[1] = new ReportParameter("SourceName", sourceFileLabel.Text);
                        mrParameters[2] = new ReportParameter("HidePageNumbers", "true");
                        reportViewer1.LocalReport.SetParameters(mrParameters);
                        reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                        reportViewer1.ZoomMode = ZoomMode.PageWidth;
                        CreatePDF(dataTempPDF, reportViewer1);
                        }
                    catch (Exception exception)
                        {
                        // An exception in this branch is shown here, and execution then continues
                        // past the if/else to the shared display settings.
                        MessageBox.Show(exception.ToString());
                        }
                    }
                else
                    {
                    // The multi-logger layout needs five data sources and a subreport handler,
                    // which are all attached after the Points table is filled below.
                    reportViewer1.LocalReport.DataSources.Clear();
                    reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.MultiLoggerPointsReport.rdlc";
                    #region Loop through each of the imported traces and create a Points Table for each
                    // One heading row is appended for each graphable parameter, in the order of
                    // graphableParameters, so the first heading describes ColumnOneData, the
                    // second ColumnTwoData, and so on. The rows are appended to the existing
                    // ColumnHeadings table; the table is not cleared first.
                    foreach (GraphableParameterClass graphableParameterObject in graphableParameters)
                        {
                        testReportDataSet.ColumnHeadingsRow cHeadingRow = testReportDataSetObject.ColumnHeadings.NewColumnHeadingsRow();
                        cHeadingRow.Name = graphableParameterObject.Name;
                        cHeadingRow.SerialNumber = graphableParameterObject.GaugeIdObject.SerialNumber;
                        cHeadingRow.Units = graphableParameterObject.UnitsString;
                        testReportDataSetObject.ColumnHeadings.AddColumnHeadingsRow(cHeadingRow);
                        }
                    #endregion
                    // The merge walks a clock from the run start to loggingRun.RunEndTimeStamp,
                    // inclusive, in one-second steps. Each trace has its own cursor: n, m, p, t, q
                    // and r for traces 0 to 5. At each step, the point under a cursor is used only
                    // if its time equals the clock exactly, so matching depends on point times
                    // falling on whole-second steps from the run start. Example: trace 0 has
                    // points at 10:00:00 and 10:00:01, and trace 1 starts at 10:00:01. The first
                    // row holds only column one, and the second row holds both columns.
                    DateTime currentDateTime = loggingRun.Header.RunStartTimeStamp;
                    int n = 0;  //n is the index of any particular data point and will will be incremented each time a new point is read in
                    int m = 0;  //has the same function as n except that it is for data points obtained from other traces
                    int p = 0;  //has the same function as n and m except that it is for data points obtained from other traces
                    int t = 0;  //has the same function as n, m and p, except that it is for data points obtained from other traces
                    int q = 0;  //has the same function as n, m, p and t, except that it is for data points obtained from other traces.
                    int r = 0;  //has the same function as n, m, p, t and q except that it is for data points obtained from other traces
                    bool doneReading0 = false;  //once all the points have been ingested for a particular column, this boolean will be
                    //set to true, and the program will skip over the part of the loop where it tries to figure
                        //out which points to import next.
                    bool doneReading1 = false;
                    bool doneReading2 = false;
                    bool doneReading3 = false;
                    bool doneReading4 = false;
                    bool doneReading5 = false;  //so that we don't have to go through the expense of trying to index off the
                    //end of these arrays
                    while (currentDateTime <= loggingRun.RunEndTimeStamp)
                        {
                        bool dataPointImported = false; //if the date/times of none of the selected traces match the date/times of the
                        //unimported data points that were not included on the graph, then dataPointImported will be
                        //set to false, and no table will be added for the date time being looked at.
                        testReportDataSet.PointsRow pRowObject = testReportDataSetObject.Points.NewPointsRow();
                        // A trace is marked done when reading it throws. This happens when its
                        // cursor has passed its last point, and also when graphableParameters has
                        // no entry at that index. With three parameters, traces 3 to 5 are flagged
                        // done on the first pass and skipped after that.
                        if (!doneReading0)
                            {
                            try
                                {
                                GraphableParameterClass firstPrimaryDataObject = graphableParameters[0];
                                //if at least one point from any trace matches the currentDateTime,
                                //then add a point to the report table
                                DateTime fromDateTime2 = DateTime.FromOADate(firstPrimaryDataObject.Points[n].XValue);

                                // When the times differ, the cursor stays where it is. A trace
                                // that starts later than the clock therefore waits until the clock
                                // reaches its first point.
                                if (fromDateTime2 == currentDateTime)
                                    {
                                    dataPointImported = true;
                                    // Pressure series, primary or imported, are formatted with the
                                    // primary Y axis label format, and every other series type
                                    // uses the secondary Y axis format. The table therefore shows
                                    // values with the same format as the matching axis labels on
                                    // the chart.
                                    if (firstPrimaryDataObject.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || firstPrimaryDataObject.dataSeriesType == (GraphWindowForm.dataSeriesTypes.importedPressure))
                                        {
                                        pRowObject.ColumnOneData = firstPrimaryDataObject.Points[n].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                        }
                                    else
                                        {
                                        pRowObject.ColumnOneData = firstPrimaryDataObject.Points[n].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                        }
                                    // The cursor advances only after a match, so each point is
                                    // written into at most one row.
                                    n++;
                                    }
                                }
                            catch
                                {
                                // Any exception inside the try, not only reading past the last
                                // point, stops this trace for the rest of the loop.
                                doneReading0 = true;
                                }
                            }
                        // Column two follows the same matching steps as column one, using
                        // graphableParameters[1], cursor m and flag doneReading1.
                        if (!doneReading1)
                            {
                            try
                                {
                                GraphableParameterClass secondForeignDataObject = graphableParameters[1];
                                //if at least one point from any trace matches the currentDateTime,
                                //then add a point to the report table
                                DateTime fromDateTime2 = DateTime.FromOADate(secondForeignDataObject.Points[m].XValue);
                                if (fromDateTime2 == currentDateTime)
                                    {
                                    dataPointImported = true;
                                    if (secondForeignDataObject.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || secondForeignDataObject.dataSeriesType == (GraphWindowForm.dataSeriesTypes.importedPressure))
                                        {
                                        pRowObject.ColumnTwoData = secondForeignDataObject.Points[m].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                        }
                                    else
                                        {
                                        pRowObject.ColumnTwoData = secondForeignDataObject.Points[m].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                        }
                                    m++;
                                    }
                                }
                            catch
                                {
                                doneReading1 = true;
                                }
                            }
                        // Column three follows the same steps, using graphableParameters[2] and
                        // cursor p.
                        if (!doneReading2)
                            {
                            try
                                {
                                GraphableParameterClass thirdForeignDataObject = graphableParameters[2];
                                //if at least one point from any trace matches the currentDateTime,
                                //then add a point to the report table
                                DateTime fromDateTime2 = DateTime.FromOADate(thirdForeignDataObject.Points[p].XValue);
                                if (fromDateTime2 == currentDateTime)
                                    {
                                    dataPointImported = true;
                                    if (thirdForeignDataObject.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || thirdForeignDataObject.dataSeriesType == (GraphWindowForm.dataSeriesTypes.importedPressure))
                                        {
                                        pRowObject.ColumnThreeData = thirdForeignDataObject.Points[p].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                        }
                                    else
                                        {
                                        pRowObject.ColumnThreeData = thirdForeignDataObject.Points[p].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                        }
                                    p++;
                                    }
                                }
                            catch
                                {
                                doneReading2 = true;
                                }
                            }
                        // Column four follows the same steps, using graphableParameters[3] and
                        // cursor t.
                        if (!doneReading3)
                            {
                            try
                                {
                                GraphableParameterClass fourthForeignDataObject = graphableParameters[3];
                                //if at least one point from any trace matches the currentDateTime,
                                //then add a point to the report table
                                DateTime fromDateTime2 = DateTime.FromOADate(fourthForeignDataObject.Points[t].XValue);
                                if (fromDateTime2 == currentDateTime)
                                    {
                                    dataPointImported = true;
                                    if (fourthForeignDataObject.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || fourthForeignDataObject.dataSeriesType == (GraphWindowForm.dataSeriesTypes.importedPressure))
                                        {
                                        pRowObject.ColumnFourData = fourthForeignDataObject.Points[t].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                        }
                                    else
                                        {
                                        pRowObject.ColumnFourData = fourthForeignDataObject.Points[t].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                        }
                                    t++;
                                    }
                                }
                            catch
                                {
                                doneReading3 = true;
                                }
                            }
                        // Column five follows the same steps, using graphableParameters[4] and
                        // cursor q.
                        if (!doneReading4)
                            {
                            try
                                {
                                GraphableParameterClass fifthForeignDataObject = graphableParameters[4];
                                //if at least one point from any trace matches the currentDateTime,
                                //then add a point to the report table
                                DateTime fromDateTime2 = DateTime.FromOADate(fifthForeignDataObject.Points[q].XValue);
                                if (fromDateTime2 == currentDateTime)
                                    {
                                    dataPointImported = true;
                                    if (fifthForeignDataObject.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || fifthForeignDataObject.dataSeriesType == (GraphWindowForm.dataSeriesTypes.importedPressure))
                                        {
                                        pRowObject.ColumnFiveData = fifthForeignDataObject.Points[q].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                        }
                                    else
                                        {
                                        pRowObject.ColumnFiveData = fifthForeignDataObject.Points[q].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                        }
                                    q++;
                                    }
                                }
                            catch
                                {
                                doneReading4 = true;
                                }
                            }
                        // Column six follows the same steps, using graphableParameters[5] and
                        // cursor r. Any parameters after the sixth never appear in the table.
                        if (!doneReading5)
                            {
                            try
                                {
                                GraphableParameterClass sixthForeignDataObject = graphableParameters[5];
                                //if at least one point from any trace matches the currentDateTime,
                                //then add a point to the report table
                                DateTime fromDateTime2 = DateTime.FromOADate(sixthForeignDataObject.Points[r].XValue);
                                if (fromDateTime2 == currentDateTime)
                                    {
                                    dataPointImported = true;
                                    if (sixthForeignDataObject.dataSeriesType == GraphWindowForm.dataSeriesTypes.primaryPressure || sixthForeignDataObject.dataSeriesType == (GraphWindowForm.dataSeriesTypes.importedPressure))
                                        {
                                        pRowObject.ColumnSixData = sixthForeignDataObject.Points[r].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                                        }
                                    else
                                        {
                                        pRowObject.ColumnSixData = sixthForeignDataObject.Points[r].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                        }
                                    r++;
                                    }
                                }
                            catch
                                {
                                doneReading5 = true;
                                }
                            }
                        // A row is added only if at least one trace matched this second, so a
                        // second where no cursor matched produces no row. Columns with no match in
                        // a row that is kept are left unset.
                        if (dataPointImported)
                            {
                            // The time label uses the current culture's long time format followed
                            // by its short date format, with the time first.
                            pRowObject.dateTime = currentDateTime.ToLongTimeString() + " " + currentDateTime.ToShortDateString();
                            testReportDataSetObject.Points.AddPointsRow(pRowObject);
                            }
                        currentDateTime = currentDateTime.AddSeconds(1);    //The date/time are incremented at the end
                            //of the while loop. This is done even when no points are added because the data points on all
                            //the imported traces might begin at a later time than the data points on the kept
                            //traces
                        }
                    // Points here is the merged table built above, not PrimaryPoints as in the
                    // single-trace branch. Loggers and ColumnHeadings are also bound for the
                    // multi-logger layout.
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.Points));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Loggers", testReportDataSetObject.Loggers));
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ColumnHeadings", testReportDataSetObject.ColumnHeadings));
                    // The column headings appear in a subreport, which gets its data only through
                    // this event. The handler is detached first, so it is attached only once.
                    reportViewer1.LocalReport.SubreportProcessing -= ColumnHeadingsSubreportProcessor;
                    reportViewer1.LocalReport.SubreportProcessing += ColumnHeadingsSubreportProcessor;

                    // Only two parameters are passed here; ExternalAmbient is set only in the
                    // single-trace branch.
                    ReportParameter[] mrParameters = new ReportParameter[2];
                    mrParameters[0] = new ReportParameter("SourceName", sourceFileLabel.Text);
                    mrParameters[1] = new ReportParameter("HidePageNumbers", "true");

                    reportViewer1.LocalReport.SetParameters(mrParameters);
                    }
                // Both branches reach this shared print-layout setup and the CreatePDF call with
                // dataTempPDF.
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.ZoomMode = ZoomMode.PageWidth;
                CreatePDF(dataTempPDF, reportViewer1);
                }
            catch (Exception exception)
                {
                MessageBox.Show(exception.ToString());
                }
            }

        /// <summary>
        /// The handler adds ColumnHeadings to every subreport it is asked about, without checking
        /// which subreport raised the event. The name "ColumnHeadings" must match the data set name
        /// the subreport expects.
        /// </summary>
        private void ColumnHeadingsSubreportProcessor(object sender, SubreportProcessingEventArgs e)
            {
            e.DataSources.Add(new ReportDataSource("ColumnHeadings", testReportDataSetObject.ColumnHeadings));
            }

        /// <summary>
        /// Builds the notes report on reportViewer1 from PrimaryPoints, JobInfo, Notes and
        /// HeaderInfo and writes it through CreatePDF to notesTempPDF. There is no try/catch here,
        /// so exceptions reach the caller.
        /// </summary>
        private void createPDF_ForNotes ()
            {
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.NoteReport.rdlc";
            // The report may reference images by path or URL rather than embedding them, and the
            // viewer renders such images only with this flag set.
            reportViewer1.LocalReport.EnableExternalImages = true;
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.PrimaryPoints));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Notes", testReportDataSetObject.Notes));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));

            // SourceName shows the text of the source file label, and HidePageNumbers is passed as
            // the string "true".
            ReportParameter[] mrParameters = new ReportParameter[2];
            mrParameters[0] = new ReportParameter("SourceName", sourceFileLabel.Text);
            mrParameters[1] = new ReportParameter("HidePageNumbers", "true");
            reportViewer1.LocalReport.SetParameters(mrParameters);
            reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer1.ZoomMode = ZoomMode.PageWidth;
            CreatePDF(notesTempPDF, reportViewer1);
            }

        /// <summary>
        /// Uses the same bindings as the notes report plus Technicians, and writes to
        /// signOffTempPDF. No report parameters are set here.
        /// </summary>
        private void createPDF_ForSignOffSheet ()
            {
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.SignOffSheetReport.rdlc";
            reportViewer1.LocalReport.EnableExternalImages = true;
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.PrimaryPoints));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Notes", testReportDataSetObject.Notes));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Technicians", testReportDataSetObject.Technicians));

            reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer1.ZoomMode = ZoomMode.PageWidth;
            CreatePDF(signOffTempPDF, reportViewer1);
            }

        /// <summary>
        /// Renders the chart to a PNG at a fixed size chosen by page format and stores it in a new
        /// Charts row. It then binds the graph layout on reportViewer2 with 37 parameters read from
        /// the form and calls CreatePDF with graphTempPDF.
        /// </summary>
        private void createPDF_ForGraph ()
            {
            //image is required to be saved in a different image format, otherwise, the image
            //loses data as it is sent to a memory stream
            testReportDataSet.ChartsRow cRow = testReportDataSetObject.Charts.NewChartsRow();
            byte[] imageByteArray = new byte[1000000];
            // The chart is changed only for the capture: titles are cleared, scroll bars and
            // anti-aliasing are switched off, and the size is forced. Everything is set back right
            // after SaveImage, so the on-screen chart looks the same afterwards. The axis titles
            // go to the report as separate parameters instead.
            using (MemoryStream ms = new MemoryStream())
                {
                //remove axis titles
                string axisYText = pressureTemperatureChart.ChartAreas[0].AxisY.Title;
                pressureTemperatureChart.ChartAreas[0].AxisY.Title = "";
                string axisY2Text = pressureTemperatureChart.ChartAreas[0].AxisY2.Title;
                pressureTemperatureChart.ChartAreas[0].AxisY2.Title = "";

                pressureTemperatureChart.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
                pressureTemperatureChart.ChartAreas[0].AxisX.ScrollBar.Enabled = false;
                pressureTemperatureChart.AntiAliasing = AntiAliasingStyles.None;
                // The current on-screen size is saved here so it can be put back once the image
                // has been written.
                int imageHeight = pressureTemperatureChart.Size.Height;
                int imageWidth = pressureTemperatureChart.Size.Width;

                int graphImageHeight, graphImageWidth;

                // An A3 capture is 1600 by 800 pixels, and any other page format gives 1050 by
                // 580. The same radio button later chooses GraphA3 or GraphA4, which keeps the
                // image size and the layout matched.
                if (graphOptionsFormObject.A3RadioButton.Checked)
                    {
                    graphImageHeight = 800;
                    graphImageWidth = 1600;
                    }
                else
                    {
                    graphImageHeight = 580;
                    graphImageWidth = 1050;
                    }

                pressureTemperatureChart.Size = new Size(graphImageWidth, graphImageHeight);
                 // The image is saved while the chart has its temporary size and settings, so the
                 // PNG shows the report-sized chart without titles, scroll bars or anti-aliasing.
                 pressureTemperatureChart.SaveImage(ms, System.Drawing.Imaging.ImageFormat.Png);

                // Putting back the saved size, titles, scroll bars and anti-aliasing returns the
                // window chart to its interactive state.
                pressureTemperatureChart.Size = new Size(imageWidth, imageHeight);
                pressureTemperatureChart.ChartAreas[0].AxisY.Title = axisYText;
                pressureTemperatureChart.ChartAreas[0].AxisY2.Title = axisY2Text;
                pressureTemperatureChart.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
                pressureTemperatureChart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
                pressureTemperatureChart.AntiAliasing = AntiAliasingStyles.All;
                // ToArray copies the bytes out of the stream, so the array is still valid after
                // the using block disposes the stream.
                imageByteArray = ms.ToArray();
                }
            // Each call adds a new Charts row, so the Charts table gains one image every time this
            // method runs.
            cRow.PressureTemperatureChartImage = imageByteArray;
            testReportDataSetObject.Charts.AddChartsRow(cRow);
            // reportViewer2 is used only for the graph page, so its sources are cleared separately
            // from those of reportViewer1.
            reportViewer2.LocalReport.DataSources.Clear();

            if (graphOptionsFormObject.A3RadioButton.Checked)
                {
                reportViewer2.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.GraphA3.rdlc";
                }
            else
                {
                reportViewer2.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.GraphA4.rdlc";
                }
            reportViewer2.LocalReport.EnableExternalImages = true;
            reportViewer2.LocalReport.DataSources.Add(new ReportDataSource("Charts", testReportDataSetObject.Charts));
            reportViewer2.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
            reportViewer2.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));

            // Every index from 0 to 36 is filled below, and the names must match the parameters
            // defined in the chosen layout.
            ReportParameter[] mrParameters = new ReportParameter[37];
            mrParameters[0] = new ReportParameter("clientJobLabel", clientJobLabel.Text.Trim());
            mrParameters[1] = new ReportParameter("dateOfTestLabel", dateOfTestLabel.Text.Trim());
            mrParameters[2] = new ReportParameter("makeModelSerialNumberLabel", makeModelSerialNumberLabel.Text.Trim());
            // The source file name is limited with Truncate to 50, while the other label texts are
            // only trimmed.
            mrParameters[3] = new ReportParameter("sourceFileLabel", Truncate(sourceFileLabel.Text.Trim(), 50));
            mrParameters[4] = new ReportParameter("startOfLogLabel", startOfLogLabel.Text.Trim());
            mrParameters[5] = new ReportParameter("endOfLogLabel", endOfLogLabel.Text.Trim());
            mrParameters[6] = new ReportParameter("totalElapsedTimeLabel", totalElapsedTimeLabel.Text.Trim());
            mrParameters[7] = new ReportParameter("maxTestPressureLabel", maxTestPressureLabel.Text.Trim());
            mrParameters[8] = new ReportParameter("minTestPressureLabel", minTestPressureLabel.Text.Trim());
            mrParameters[9] = new ReportParameter("highAlarmLabel", highAlarmLabel.Text.Trim());
            mrParameters[10] = new ReportParameter("lowAlarmLabel", lowAlarmLabel.Text.Trim());
            mrParameters[11] = new ReportParameter("startTimeOfTestLabel", startTimeOfTestLabel.Text.Trim());
            mrParameters[12] = new ReportParameter("endTimeOfTestLabel", endTimeOfTestLabel.Text.Trim());
            mrParameters[13] = new ReportParameter("testElapsedTimeLabel", testElapsedTimeLabel.Text.Trim());
            // The two temperature values come from string fields rather than from label controls.
            mrParameters[14] = new ReportParameter("ambientTempLabel", ambientTempLabelText.Trim());
            mrParameters[15] = new ReportParameter("RTD_TempLabel", RTD_TempLabelText.Trim());
            mrParameters[16] = new ReportParameter("rangeLabel", rangeLabel.Text.Trim());
            mrParameters[17] = new ReportParameter("PressureAxisLabel", pressureTemperatureChartArea.AxisY.Title.Trim());
            mrParameters[18] = new ReportParameter("TemperatureAxisLabel", pressureTemperatureChartArea.AxisY2.Title.Trim());
            // The menu text names the toggle's next action. While the text contains "Hide", the
            // alarms are currently shown on the chart, so the report is told to show them too. The
            // test window flag below works the same way.
            if (showAlarmsToolStripMenuItem.Text.Contains("Hide"))
                {
                mrParameters[19] = new ReportParameter("showAlarms", "True");
                }
            else
                {
                mrParameters[19] = new ReportParameter("showAlarms", "False");
                }
            if (showTestWindowToolStripMenuItem.Text.Contains("Hide"))
                {
                mrParameters[20] = new ReportParameter("showTestWindow", "True");
                }
            else
                {
                mrParameters[20] = new ReportParameter("showTestWindow", "False");
                }


            // The list holds four entries before the loggersLine parameters read it. With exactly
            // one logger, those are a blank line and then the make/model/serial, range and source
            // file label texts.
            List<string> serialList = new List<string>();//these two should always be declared as new,
            //or else each time the method is called, and added to, there will be more and more data
            //entered into the Lists
            if (testReportDataSetObject.Loggers.Count() == 1)
                {
                serialList.Add(" ");
                serialList.Add(makeModelSerialNumberLabel.Text.Trim());
                serialList.Add(rangeLabel.Text.Trim());
                serialList.Add(sourceFileLabel.Text.Trim());
                }
            else
                {
                // With zero or several loggers, four blank lines are prepared and then overwritten
                // in logger order as "Logger1: Make,Model,Serial". With two loggers, lines three
                // and four stay blank, and with none all four stay blank.
                for (int n = 0; n < 4; n++)
                    {
                    serialList.Add(" ");
                    }
                int m = 0;
                foreach (testReportDataSet.LoggersRow row in testReportDataSetObject.Loggers)
                    {
                    // From the fifth logger on, the index passes the four slots, the assignment
                    // throws and the empty catch discards it.
                    try
                        {
                        serialList[m] = "Logger" +
                            (m + 1).ToString() + ": " + row.Make + "," + row.Model + "," +
                            row.SerialNumber;
                        }
                    catch
                        {
                        }
                    m++;
                    }
                }
            mrParameters[21] = new ReportParameter("loggersLine1", serialList[0]);
            mrParameters[22] = new ReportParameter("loggersLine2", serialList[1]);
            mrParameters[23] = new ReportParameter("loggersLine3", serialList[2]);
            mrParameters[24] = new ReportParameter("loggersLine4", serialList[3]);
            // With more than four loggers, all four lines are replaced with blanks, so the report
            // shows no logger lines at all rather than only the first four.
            if (testReportDataSetObject.Loggers.Count > 4)
                {
                mrParameters[21] = new ReportParameter("loggersLine1", " ");
                mrParameters[22] = new ReportParameter("loggersLine2", " ");
                mrParameters[23] = new ReportParameter("loggersLine3", " ");
                mrParameters[24] = new ReportParameter("loggersLine4", " ");
                }

            // Six key slots, one for each possible trace column, start as a single space. The loop
            // below fills them in the order of graphableParameters, so the key order matches the
            // column order of the points table.
            List<string> parameterNames = new List<string>();
            List<string> parameterSerialNumbers = new List<string>();
            for (int n = 0; n < 6; n++)
                {
                parameterNames.Add(" ");
                parameterSerialNumbers.Add(" ");
                }
            int listIndex = 0;

            foreach (GraphableParameterClass graphableParameterObject in graphableParameters)
                {
                parameterNames[listIndex] = graphableParameterObject.Name;
                parameterSerialNumbers[listIndex] = " ";
                // Logger serial numbers appear in the key only when imported runs exist. For a
                // graph of one run, every serial slot stays blank.
                if (importedLoggingRuns.Count > 0)
                    {
                    parameterSerialNumbers[listIndex] = graphableParameterObject.LoggerSerialNumber;
                    }
                listIndex++;
                }
            mrParameters[25] = new ReportParameter("parameterNameForKey1", parameterNames[0]);
            mrParameters[26] = new ReportParameter("serialNumberForKey1", parameterSerialNumbers[0]);
            mrParameters[27] = new ReportParameter("parameterNameForKey2", parameterNames[1]);
            mrParameters[28] = new ReportParameter("serialNumberForKey2", parameterSerialNumbers[1]);
            mrParameters[29] = new ReportParameter("parameterNameForKey3", parameterNames[2]);
            mrParameters[30] = new ReportParameter("serialNumberForKey3", parameterSerialNumbers[2]);
            mrParameters[31] = new ReportParameter("parameterNameForKey4", parameterNames[3]);
            mrParameters[32] = new ReportParameter("serialNumberForKey4", parameterSerialNumbers[3]);
            mrParameters[33] = new ReportParameter("parameterNameForKey5", parameterNames[4]);
            mrParameters[34] = new ReportParameter("serialNumberForKey5", parameterSerialNumbers[4]);
            mrParameters[35] = new ReportParameter("parameterNameForKey6", parameterNames[5]);
            mrParameters[36] = new ReportParameter("serialNumberForKey6", parameterSerialNumbers[5]);

            // The parameters are set before the handler is attached and before CreatePDF runs, so
            // the rendered page sees all 37 values.
            reportViewer2.LocalReport.SetParameters(mrParameters);
            // The Loggers table reaches the graph report only through this subreport event. The
            // handler is detached first, so it is attached only once.
            reportViewer2.LocalReport.SubreportProcessing -= LoggersSubreportProcessor;
            reportViewer2.LocalReport.SubreportProcessing += LoggersSubreportProcessor;
            // CreatePDF receives reportViewer2 with the graph layout, its three data sources, the
            // parameters and the Loggers subreport handler all in place.
            CreatePDF(graphTempPDF, reportViewer2);
            }

        /// <summary>
        /// The handler adds the Loggers table to every subreport event on reportViewer2, under the
        /// data set name "Loggers".
        /// </summary>
        private void LoggersSubreportProcessor (object sender, SubreportProcessingEventArgs e)
            {
            e.DataSources.Add(new ReportDataSource("Loggers", testReportDataSetObject.Loggers));
            }

        }
    }
