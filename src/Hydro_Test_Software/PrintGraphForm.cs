/*
 * Renders the graph window's chart as a printable report page. The caller passes a data set that
 * already holds the chart image, job info and header info. The Load handler appends one Loggers
 * row per gauge of the graph window and picks the A3 or A4 report from the graph options form. It
 * then sends the window's labels, axis titles, display toggles, four logger lines and six key
 * slots as report parameters. Logger rows reach the report only through the subreport callback,
 * which hands over the Loggers table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Data_Management_Software;
using Serial_Port_Example;

namespace Hydro_Test_Software
{
    public partial class PrintGraphForm : Form
    {
        /// <summary>
        /// Supplied by the caller: this form adds Loggers rows to it and reads its Charts, JobInfo
        /// and HeaderInfo tables.
        /// </summary>
        private testReportDataSet testReportDataSetObject;
        private GraphWindowForm graphWindowFormObject;

        /// <summary>
        /// The data set comes with the chart image, job info and header info; the loggers and the
        /// page's labels are taken from the graph window here.
        /// </summary>
        public PrintGraphForm(testReportDataSet inputTestReportDataSetObject, GraphWindowForm inputGraphWindowFormObject)
        {
            InitializeComponent();
            testReportDataSetObject = inputTestReportDataSetObject;
            graphWindowFormObject = inputGraphWindowFormObject;
        }

        /// <summary>
        /// Fills the graph page as the graph window's report export does: GraphA3 or GraphA4 by the
        /// graph options, the labels as parameters and the loggers through the subreport.
        /// </summary>
        private void printGraphForm_Load(object sender, EventArgs e)
        {
            try
            {
                GraphWindowForm g = graphWindowFormObject;
                // Rows are added in gauge list order, and that order sets the Logger1 to Logger4
                // numbering used for the logger lines below.
                foreach (GaugeId gaugeIdObject in g.gaugeIdsList)
                {
                    testReportDataSet.LoggersRow localLoggersRow = testReportDataSetObject.Loggers.NewLoggersRow();
                    localLoggersRow.Make = gaugeIdObject.Make;
                    localLoggersRow.Model = gaugeIdObject.Model;
                    localLoggersRow.SerialNumber = gaugeIdObject.SerialNumber;
                    testReportDataSetObject.Loggers.AddLoggersRow(localLoggersRow);
                }

                // The options form starts with A4 checked, so the A4 page is used unless A3 has
                // been picked there.
                if (g.graphOptionsFormObject.A3RadioButton.Checked)
                {
                    reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.GraphA3.rdlc";
                }
                else
                {
                    reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.GraphA4.rdlc";
                }
                // External images have to be enabled before rendering, or a report image that
                // points outside the report is not shown.
                reportViewer1.LocalReport.EnableExternalImages = true;
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Charts", testReportDataSetObject.Charts));
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));

                // Every label is trimmed; only the source file text is also cut by the graph
                // window's Truncate with a limit of 50. Ambient and RTD temperature come from
                // stored text fields rather than labels.
                List<ReportParameter> arguments = new List<ReportParameter>
                {
                    new ReportParameter("clientJobLabel", g.clientJobLabel.Text.Trim()),
                    new ReportParameter("dateOfTestLabel", g.dateOfTestLabel.Text.Trim()),
                    new ReportParameter("makeModelSerialNumberLabel", g.makeModelSerialNumberLabel.Text.Trim()),
                    new ReportParameter("sourceFileLabel", g.Truncate(g.sourceFileLabel.Text.Trim(), 50)),
                    new ReportParameter("startOfLogLabel", g.startOfLogLabel.Text.Trim()),
                    new ReportParameter("endOfLogLabel", g.endOfLogLabel.Text.Trim()),
                    new ReportParameter("totalElapsedTimeLabel", g.totalElapsedTimeLabel.Text.Trim()),
                    new ReportParameter("maxTestPressureLabel", g.maxTestPressureLabel.Text.Trim()),
                    new ReportParameter("minTestPressureLabel", g.minTestPressureLabel.Text.Trim()),
                    new ReportParameter("highAlarmLabel", g.highAlarmLabel.Text.Trim()),
                    new ReportParameter("lowAlarmLabel", g.lowAlarmLabel.Text.Trim()),
                    new ReportParameter("startTimeOfTestLabel", g.startTimeOfTestLabel.Text.Trim()),
                    new ReportParameter("endTimeOfTestLabel", g.endTimeOfTestLabel.Text.Trim()),
                    new ReportParameter("testElapsedTimeLabel", g.testElapsedTimeLabel.Text.Trim()),
                    new ReportParameter("ambientTempLabel", g.ambientTempLabelText.Trim()),
                    new ReportParameter("RTD_TempLabel", g.RTD_TempLabelText.Trim()),
                    new ReportParameter("rangeLabel", g.rangeLabel.Text.Trim()),
                    new ReportParameter("PressureAxisLabel", g.pressureTemperatureChartArea.AxisY.Title.Trim()),
                    new ReportParameter("TemperatureAxisLabel", g.pressureTemperatureChartArea.AxisY2.Title.Trim()),
                    // "Hide ..." in the menu means the alarms or the test window are shown.
                    new ReportParameter("showAlarms", g.showAlarmsToolStripMenuItem.Text.Contains("Hide") ? "True" : "False"),
                    new ReportParameter("showTestWindow", g.showTestWindowToolStripMenuItem.Text.Contains("Hide") ? "True" : "False")
                };

                // One logger fills the second to fourth lines with its label, range and source;
                // several fill a line each, up to four, and more than four leave all four blank.
                List<string> loggerLines = new List<string> { " ", " ", " ", " " };
                if (testReportDataSetObject.Loggers.Count == 1)
                {
                    // With one logger, the first line stays a single space and the source file
                    // label goes in untruncated, unlike the sourceFileLabel parameter.
                    loggerLines = new List<string> { " ", g.makeModelSerialNumberLabel.Text.Trim(), g.rangeLabel.Text.Trim(), g.sourceFileLabel.Text.Trim() };
                }
                else if (testReportDataSetObject.Loggers.Count <= 4)
                {
                    // With no loggers this branch is also taken, but the loop adds nothing, so all
                    // four lines stay a single space.
                    int m = 0;
                    foreach (testReportDataSet.LoggersRow row in testReportDataSetObject.Loggers)
                    {
                        // Because the count is at most four here, m stays within 0 to 3. For
                        // example, the second row gives "Logger2: " followed by make, model and
                        // serial number joined by commas with no spaces.
                        loggerLines[m] = "Logger" + (m + 1).ToString() + ": " + row.Make + "," + row.Model + "," + row.SerialNumber;
                        m++;
                    }
                }
                for (int n = 0; n < 4; n++)
                {
                    // Always exactly four parameters, loggersLine1 to loggersLine4, whatever the
                    // logger count.
                    arguments.Add(new ReportParameter("loggersLine" + (n + 1), loggerLines[n]));
                }

                // Six key slots, one per chart channel; serial numbers only when runs are imported.
                for (int n = 0; n < 6; n++)
                {
                    // ElementAtOrDefault yields null past the end of the list. So with three
                    // graphable parameters, slots 4 to 6 get a single space for both name and
                    // serial number.
                    GraphableParameterClass graphableParameterObject = g.graphableParameters.ElementAtOrDefault(n);
                    string serialNumber = (graphableParameterObject != null && g.importedLoggingRuns.Count > 0) ? graphableParameterObject.LoggerSerialNumber : " ";
                    arguments.Add(new ReportParameter("parameterNameForKey" + (n + 1), graphableParameterObject != null ? graphableParameterObject.Name : " "));
                    arguments.Add(new ReportParameter("serialNumberForKey" + (n + 1), serialNumber));
                }

                // The parameters and the subreport handler are set before RefreshReport, so the
                // first rendering already uses them.
                reportViewer1.LocalReport.SetParameters(arguments);
                reportViewer1.LocalReport.SubreportProcessing += LoggersSubreportProcessor;
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.ZoomMode = ZoomMode.Percent;
            }
            catch (Exception exception)
            {
                // After any failure the exception text is shown and control falls through to
                // RefreshReport. The viewer then renders with whatever was set before the failure.
                MessageBox.Show(exception.ToString());
            }
            reportViewer1.RefreshReport();
        }

        private void LoggersSubreportProcessor(object sender, SubreportProcessingEventArgs e)
        {
            // Each subreport that is processed receives the whole Loggers table, including the
            // rows added during Load.
            e.DataSources.Add(new ReportDataSource("Loggers", testReportDataSetObject.Loggers));
        }
    }
}
