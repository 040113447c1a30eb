/*
 * These menu handlers of the graph window gather job details, the logger list and the current
 * logging run's gauge data into a fresh typed testReportDataSet, then hand it to a modal preview,
 * notes or print form. The print handler also renders the chart to a PNG and stamps a report
 * number held in myGuid, which the set-test-window handler clears. The report preview path fills
 * the dataset, renders each report section to its own temporary PDF through reportViewer1, and
 * merges the files in the order set in the report options form. During the merge, graphPageNumber
 * is set to the page where the graph section starts. State shared across handlers includes
 * testReportDataSetObject, jobInfoFormObject, myGuid and fileMayHaveChanged, and each dataset must
 * be filled before any section renderer reads it.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;

using System.Windows.Forms.DataVisualization.Charting;

using iTextSharp.text.pdf;


using Microsoft.Reporting.WinForms;

using Hydro_Test_Software.Properties;

using Serial_Port_Example;

using Hydro_Test_Software;
using System.Drawing.Drawing2D;
using Font = System.Drawing.Font;
using RadioButton = System.Windows.Forms.RadioButton;
using TextBox = System.Windows.Forms.TextBox;

using iTextSharp.text;
using System.Drawing;





namespace Data_Management_Software
{
    public partial class GraphWindowForm : Form
    {
        #region Menu Options
        /// <summary>
        /// Builds a new dataset with one JobInfo row, one Loggers row per gauge and one HeaderInfo
        /// row, then shows the points preview modally. Any exception along the way ends the build
        /// and only its message is shown.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CREATEDATASET
                testReportDataSetObject = new testReportDataSet();
                // The new row stays detached until AddJobInfoRow below, so its fields can be
                // filled in between.
                testReportDataSet.JobInfoRow testReportJobInfoRowObject = testReportDataSetObject.JobInfo.NewJobInfoRow();

                // ADD JOBINFORMATION 

                if (jobInfoFormObject == null)
                {
                    // The form is created here so that later steps that read its controls, such as
                    // the cover sheet's PO field, find an instance. This row still gets empty
                    // strings rather than values from the new, blank form.
                    jobInfoFormObject = new SetJobInfoForm();

                    // Every column gets an explicit value because reading an unset typed-dataset
                    // column throws; the ClientInfoJobName line reads clientName and projectTitle.
                    testReportJobInfoRowObject.jobTitle = "";
                    testReportJobInfoRowObject.clientName = "";
                    testReportJobInfoRowObject.projectTitle = "";
                    testReportJobInfoRowObject.locationLine1 = "";
                    testReportJobInfoRowObject.locationLine2 = "";
                    testReportJobInfoRowObject.yourCompany = "";
                    testReportJobInfoRowObject.yourCompanyAddress1 = "";
                    testReportJobInfoRowObject.yourCompanyAddress2 = "";
                    testReportJobInfoRowObject.technician = "";
                }
                else
                {
                    // Text is trimmed, so a combo holding only spaces gives an empty string.
                    testReportJobInfoRowObject.jobTitle = jobInfoFormObject.jobTitleComboBox.Text.Trim();
                    testReportJobInfoRowObject.clientName = jobInfoFormObject.clientNameComboBox.Text.Trim();
                    testReportJobInfoRowObject.projectTitle = jobInfoFormObject.projectTitleComboBox.Text.Trim();
                    testReportJobInfoRowObject.locationLine1 = jobInfoFormObject.locationLine1ComboBox.Text.Trim();
                    testReportJobInfoRowObject.locationLine2 = jobInfoFormObject.locationLine2ComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompany = jobInfoFormObject.yourCompanyComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompanyAddress1 = jobInfoFormObject.yourCompanyAddress1ComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompanyAddress2 = jobInfoFormObject.yourCompanyAddress2ComboBox.Text.Trim();
                    testReportJobInfoRowObject.technician = jobInfoFormObject.technicainsComboBox.Text.Trim();
                }

                testReportDataSetObject.JobInfo.AddJobInfoRow(testReportJobInfoRowObject);

                // Loggers rows follow gaugeIdsList order, and an empty list leaves the Loggers
                // table empty.
                foreach (GaugeId gaugeIdObject in this.gaugeIdsList)
                {
                    testReportDataSet.LoggersRow testReportLoggersRow = testReportDataSetObject.Loggers.NewLoggersRow();

                    testReportLoggersRow.Make = gaugeIdObject.Make;
                    testReportLoggersRow.Model = gaugeIdObject.Model;
                    testReportLoggersRow.SerialNumber = gaugeIdObject.SerialNumber;

                    testReportDataSetObject.Loggers.AddLoggersRow(testReportLoggersRow);
                }

                // ADD HEADERINFORMATION
                testReportDataSet.HeaderInfoRow testReportHeaderInfoRowObject = testReportDataSetObject.HeaderInfo.NewHeaderInfoRow();
                // Example: client "Client" and project "Pipe 7" give "Client Pipe 7"; if both are
                // empty, the result is a single space.
                testReportHeaderInfoRowObject.ClientInfoJobName = testReportJobInfoRowObject.clientName + " " + testReportJobInfoRowObject.projectTitle;
                testReportHeaderInfoRowObject.MakeModel = loggingRun.GaugeIdObject.Make + " " + loggingRun.GaugeIdObject.Model;
                testReportHeaderInfoRowObject.SerialNumber = loggingRun.GaugeIdObject.SerialNumber;

                // Full scale is scaled by the factor for the chosen unit string, e.g. a full scale
                // of 400 with a factor of 2.5 gives 1000. A unit string missing from the
                // dictionary throws KeyNotFoundException, which the catch below reports.
                double gaugeRange = loggingRun.DeviceFullScale * DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];
                // The format string is built at run time: a resolution of 2 gives "{0:F2}", so
                // 1000 becomes "Range: 1000.00 " followed by the unit string, with the current
                // culture's decimal separator.
                testReportHeaderInfoRowObject.Range = "Range: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", gaugeRange) + " " + finalpressureunitstring;
                testReportHeaderInfoRowObject.ReportNumber = "";

                // The temperature unit label comes from the logging run's header flag, not from
                // any setting on this form.
                if (loggingRun.Header.TempMeasuredInFarenheit)
                {
                    testReportHeaderInfoRowObject.TemperatureUnits = "°F";
                }
                else
                {
                    testReportHeaderInfoRowObject.TemperatureUnits = "°C";
                }

                // PressureUnits is looked up by the FinalPressureUnits index, while Range above
                // uses finalpressureunitstring.
                testReportHeaderInfoRowObject.PressureUnits = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];

                testReportDataSetObject.HeaderInfo.AddHeaderInfoRow(testReportHeaderInfoRowObject);


                // SHOW FORM 
                pointsPreviewFormObject = new PreviewPointsForm(pressureTemperatureChart, testReportDataSetObject, this);
                // ShowDialog blocks until the preview closes; the dataset stays in
                // testReportDataSetObject afterwards.
                pointsPreviewFormObject.ShowDialog();
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so rows added before the failure remain in
                // testReportDataSetObject.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clearing myGuid makes the next print generate a new report number, because the test
        /// window it covers may change. The file is also marked as changed.
        /// </summary>
        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileMayHaveChanged = true;
            myGuid = Guid.Empty;
            SetTestWindowTimesForm setTestWindowFormObject = new SetTestWindowTimesForm(this);
            setTestWindowFormObject.ShowDialog();

            // The start and end marker lines are placed with OLE Automation dates, a day count
            // stored as a double in which noon adds 0.5, matching the chart's X values.
            this.StartTestLine.line.X = setTestWindowFormObject.startDateTimePicker.Value.ToOADate();
            this.EndTestLine.line.X = setTestWindowFormObject.endDateTimePicker.Value.ToOADate();

            // The window is redrawn only after both marker lines have their new X values.
            redrawTestWindow();
        }

        /// <summary>
        /// Builds the same job, logger and header data as the points preview, with no chart image,
        /// for the notes preview. Loggers rows are added before the JobInfo row here.
        /// </summary>
        private void previewNotesPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dataset replaces the one left by any earlier preview or print.
                testReportDataSetObject = new testReportDataSet();
                testReportDataSet.JobInfoRow testReportJobInfoRowObject;
   
                foreach (GaugeId gaugeIdObject in this.gaugeIdsList)
                {
                    testReportDataSet.LoggersRow testReportLoggersRow = testReportDataSetObject.Loggers.NewLoggersRow();

                    testReportLoggersRow.Make = gaugeIdObject.Make;
                    testReportLoggersRow.Model = gaugeIdObject.Model;
                    testReportLoggersRow.SerialNumber = gaugeIdObject.SerialNumber;

                    testReportDataSetObject.Loggers.AddLoggersRow(testReportLoggersRow);
                }

                // ADD JOBINFORMATION 
                testReportJobInfoRowObject = testReportDataSetObject.JobInfo.NewJobInfoRow();

                // The same null handling as the points preview applies: the form is created for
                // later use, and this row gets empty strings.
                if (jobInfoFormObject == null)
                {
                    jobInfoFormObject = new SetJobInfoForm();

                    testReportJobInfoRowObject.jobTitle = "";
                    testReportJobInfoRowObject.clientName = "";
                    testReportJobInfoRowObject.projectTitle = "";
                    testReportJobInfoRowObject.locationLine1 = "";
                    testReportJobInfoRowObject.locationLine2 = "";
                    testReportJobInfoRowObject.yourCompany = "";
                    testReportJobInfoRowObject.yourCompanyAddress1 = "";
                    testReportJobInfoRowObject.yourCompanyAddress2 = "";
                    testReportJobInfoRowObject.technician = "";
                }
                else
                {
                    testReportJobInfoRowObject.jobTitle = jobInfoFormObject.jobTitleComboBox.Text.Trim();
                    testReportJobInfoRowObject.clientName = jobInfoFormObject.clientNameComboBox.Text.Trim();
                    testReportJobInfoRowObject.projectTitle = jobInfoFormObject.projectTitleComboBox.Text.Trim();
                    testReportJobInfoRowObject.locationLine1 = jobInfoFormObject.locationLine1ComboBox.Text.Trim();
                    testReportJobInfoRowObject.locationLine2 = jobInfoFormObject.locationLine2ComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompany = jobInfoFormObject.yourCompanyComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompanyAddress1 = jobInfoFormObject.yourCompanyAddress1ComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompanyAddress2 = jobInfoFormObject.yourCompanyAddress2ComboBox.Text.Trim();
                    testReportJobInfoRowObject.technician = jobInfoFormObject.technicainsComboBox.Text.Trim();
                }

                testReportDataSetObject.JobInfo.AddJobInfoRow(testReportJobInfoRowObject);

                testReportDataSet.HeaderInfoRow testReportHeaderInfoRowObject = testReportDataSetObject.HeaderInfo.NewHeaderInfoRow();
                testReportHeaderInfoRowObject.ClientInfoJobName = testReportJobInfoRowObject.clientName + " " + testReportJobInfoRowObject.projectTitle;
                testReportHeaderInfoRowObject.MakeModel = loggingRun.GaugeIdObject.Make + " " + loggingRun.GaugeIdObject.Model;
                testReportHeaderInfoRowObject.SerialNumber = loggingRun.GaugeIdObject.SerialNumber;

                double gaugeRange = loggingRun.DeviceFullScale * DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];
                testReportHeaderInfoRowObject.Range = "Range: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", gaugeRange) + " " + finalpressureunitstring;
                testReportHeaderInfoRowObject.ReportNumber = "";

                if (loggingRun.Header.TempMeasuredInFarenheit)
                {
                    testReportHeaderInfoRowObject.TemperatureUnits = "°F";
                }
                else
                {
                    testReportHeaderInfoRowObject.TemperatureUnits = "°C";
                }

                testReportHeaderInfoRowObject.PressureUnits = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];

                testReportDataSetObject.HeaderInfo.AddHeaderInfoRow(testReportHeaderInfoRowObject);


                // The notes preview opens only when at least one note entry form exists; otherwise
                // a message is shown and no form opens.
                if (noteEntryFormsList.Count != 0)
                {
                    notesPreviewFormObject = new PreviewNotesForm(pressureTemperatureChart, testReportDataSetObject, noteEntryFormsList, this);
                    notesPreviewFormObject.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No notes to preview");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The wait cursor is set and DoEvents lets it appear before the long rendering work
        /// starts.
        /// </summary>
        private void previewReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // The dataset must be loaded first, because the section renderers below read
            // testReportDataSetObject.
            loadtestReportDataSetObject();

            // Each call writes one section to its own temporary PDF, and the merge step picks
            // those files up by path.
            createPDF_ForCoverSheet();
            createPDF_ForData();
            createPDF_ForNotes();
            createPDF_ForSignOffSheet();
            createPDF_ForGraph();

            // Merging happens only after all section files have been written.
            createPreviewPDFBasedOnReportOptions();

            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }


        /// <summary>
        /// Collects the section PDFs the report options allow, in row order, merges them into
        /// "Temporary Report.pdf" in the working directory, and opens it in a preview window.
        /// </summary>
        private void createPreviewPDFBasedOnReportOptions()
        {
            string finalFileName = ("Temporary Report.pdf").Trim();

            // OrderBy sorts by ascending rowNumber and is stable, so sections with equal numbers
            // keep their list order.
            List<sectionControl> sortedSectionControlList = reportOptionsFormObject.sectionControlList.OrderBy(o => o.rowNumber).ToList();

            List<String> pdfFileList = new List<string>();

            foreach (sectionControl sectionControlObject in sortedSectionControlList)
            {
                // A section is skipped if it is excluded, if its file label is blank, or if it is
                // the Notes section when there are no notes.
                if (sectionControlObject.excludeCheckBox.Checked == false)
                {
                    if (sectionControlObject.fileLabel.Text != "")
                    {
                        // Example: an item labelled "Notes" with zero note forms fails both tests
                        // and is skipped; any other label passes the second test.
                        if ((noteEntryFormsList.Count != 0) || (sectionControlObject.itemLabel.Text != "Notes"))
                        {
                                pdfFileList.Add(sectionControlObject.fileLabel.Text);
                        }
                    }
                }
            }

            try
            {
                // SilentPDF_Merge rethrows on failure, so control jumps to the catch and the
                // preview window is not opened.
                SilentPDF_Merge(pdfFileList, finalFileName);

                PreviewPDF_Form previewPDF = new PreviewPDF_Form("Temporary Report.pdf");
                previewPDF.ShowDialog();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        /// <summary>
        /// Copies every page of each listed PDF, in list order, into fileName using PdfCopy, then
        /// adds a footer. While copying, graphPageNumber records the 1-based page where the file
        /// whose path contains "GraphTempFile" begins.
        /// </summary>
        private void SilentPDF_Merge(List<String> fileList, string fileName)
        {
            PdfReader reader = null;

            iTextSharp.text.Document sourceDocument = null;
            PdfCopy pdfCopyProvider = null;
            PdfImportedPage importedPage;
            // The reset means graphPageNumber stays 0 when no graph file is in the list.
            graphPageNumber = 0;

            try
            {
                sourceDocument = new iTextSharp.text.Document();
                FileStream mergedFileStream = new FileStream(fileName, FileMode.Create);
                pdfCopyProvider = new PdfCopy(sourceDocument, mergedFileStream);
                sourceDocument.Open();

                // totalPageCount is the running number of pages taken from earlier files, and it
                // is used to place the graph's start page.
                int totalPageCount = 0;
                foreach (String pdfFileName in fileList)
                {
                    int pageCount = 0;

                    // A file that cannot be read shows a message and is skipped, and merging
                    // carries on with the next file.
                    try
                    {
                        pageCount = TotalPageCount(pdfFileName);

                        if (pdfFileName.Contains("GraphTempFile"))
                        {
                            // This is set before the current file's pages are counted, so it
                            // points at the first graph page. Example: a one-page cover and a
                            // three-page data section before it give 5.
                            graphPageNumber = totalPageCount + 1;
                        }

                        totalPageCount += pageCount;

                        reader = new PdfReader(pdfFileName);

                        // iTextSharp numbers pages from 1, so the loop runs from 1 up to pageCount
                        // inclusive.
                        for (int i = 1; i <= pageCount; i++)
                        {
                            importedPage = pdfCopyProvider.GetImportedPage(reader, i);
                            pdfCopyProvider.AddPage(importedPage);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Attachment " + pdfFileName + " not found");
                    }
                    try
                    {
                        // Failures while closing are swallowed so the loop always moves on to the
                        // next file.
                        reader.Close();
                    }
                    catch
                    {
                    }
                }
                // Closing the document finishes writing the merged PDF's structure to the stream.
                sourceDocument.Close();
                // iTextSharp leaves the stream open, so it is closed here.
                mergedFileStream.Close();

                // The footer is added only after sourceDocument and its stream are closed, because
                // only then is the merged file complete on disk and free to rewrite. The same path
                // is passed as both source and target.
                AddFooter(fileName, fileName);

            }
            catch (Exception e)
            {
                // ToString shows the full exception with its stack trace, unlike the message-only
                // boxes elsewhere.
                MessageBox.Show(e.ToString());
                sourceDocument.Close();

                MessageBox.Show("Export Failed");
                // The caller does not open the preview of a failed merge.
                throw;
            }
        }

        /// <summary>
        /// Any visit to the report options marks the file as changed, whether or not anything was
        /// edited. The same options form instance is reused, and its sectionControlList drives both
        /// PDF merges.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileMayHaveChanged = true;
            reportOptionsFormObject.ShowDialog();
        }

        /// <summary>
        /// Builds a dataset holding the chart image, job info with a report number, and header info
        /// with the test date, then opens the print form modally.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CREATEDATASET
                testReportDataSetObject = new testReportDataSet();

                // ADD GRAPH
                testReportDataSet.ChartsRow testReportChartsRowObject = testReportDataSetObject.Charts.NewChartsRow();

                byte[] chartByteArray = new byte[1000000];

                using (var stream = new MemoryStream())
                {

                    // Both Y-axis titles are saved and blanked so they are left out of the image;
                    // they are restored after the image is saved.
                    string pressureAxisTitle = pressureTemperatureChart.ChartAreas[0].AxisY.Title;
                    pressureTemperatureChart.ChartAreas[0].AxisY.Title = "";

                    string temperatureAxisTitle = pressureTemperatureChart.ChartAreas[0].AxisY2.Title;
                    pressureTemperatureChart.ChartAreas[0].AxisY2.Title = "";


                    // this make scroll bar disappear on print

                    pressureTemperatureChart.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
                    pressureTemperatureChart.ChartAreas[0].AxisX.ScrollBar.Enabled = false;
                    // Anti-aliasing is turned off only while the image is saved, and turned back
                    // on to All afterwards.
                    pressureTemperatureChart.AntiAliasing = AntiAliasingStyles.None;

                    var unscaledHeight = pressureTemperatureChart.Size.Height;
                    var unscaledWidth = pressureTemperatureChart.Size.Width;

                    int smallerDimension;
                    int largerDimension;

                    // The chart is rendered wider than tall: 1600 by 800 when A3 is chosen in the
                    // graph options, otherwise 1050 by 580. The fixed pixel size keeps the printed
                    // chart independent of the window size.
                    if (graphOptionsFormObject.A3RadioButton.Checked)
                    {
                        smallerDimension = 800;
                        largerDimension = 1600;
                    }
                    else
                    {
                        smallerDimension = 580;
                        largerDimension = 1050;
                    }

                    pressureTemperatureChart.Size = new Size(largerDimension, smallerDimension);      // HAVE TO SMALLER APPROPRIATE RESOLUTION BECAUSE TOOO BIG LOOKS WEIRD
                    // SaveImage renders at the temporary size into the memory stream as PNG.
                    pressureTemperatureChart.SaveImage(stream, System.Drawing.Imaging.ImageFormat.Png);

                    // The on-screen size is restored right after the save, so the window layout is
                    // unchanged.
                    pressureTemperatureChart.Size = new Size(unscaledWidth, unscaledHeight);

                    pressureTemperatureChart.ChartAreas[0].AxisY.Title = pressureAxisTitle;
                    pressureTemperatureChart.ChartAreas[0].AxisY2.Title = temperatureAxisTitle;

                    // Both scroll bars are set to enabled, not to their earlier values, so the
                    // chart always ends with them on.
                    pressureTemperatureChart.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
                    pressureTemperatureChart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;

                    pressureTemperatureChart.AntiAliasing = AntiAliasingStyles.All;

                    // The PNG bytes from the stream become the Charts row's image.
                    chartByteArray = stream.ToArray();

                }

                testReportChartsRowObject.PressureTemperatureChartImage = chartByteArray;
                testReportDataSetObject.Charts.AddChartsRow(testReportChartsRowObject);


                // ADD JOBINFORMATION
                testReportDataSet.JobInfoRow testReportJobInfoRowObject = testReportDataSetObject.JobInfo.NewJobInfoRow();

                if (jobInfoFormObject == null)
                {
                    this.jobInfoFormObject = new SetJobInfoForm();

                    testReportJobInfoRowObject.jobTitle = "";
                    testReportJobInfoRowObject.clientName = "";
                    testReportJobInfoRowObject.projectTitle = "";
                    testReportJobInfoRowObject.locationLine1 = "";
                    testReportJobInfoRowObject.locationLine2 = "";
                    testReportJobInfoRowObject.yourCompany = "";
                    testReportJobInfoRowObject.yourCompanyAddress1 = "";
                    testReportJobInfoRowObject.yourCompanyAddress2 = "";
                    testReportJobInfoRowObject.technician = "";
                }
                else
                {
                    testReportJobInfoRowObject.jobTitle = jobInfoFormObject.jobTitleComboBox.Text.Trim();
                    testReportJobInfoRowObject.clientName = jobInfoFormObject.clientNameComboBox.Text.Trim();
                    testReportJobInfoRowObject.projectTitle = jobInfoFormObject.projectTitleComboBox.Text.Trim();
                    testReportJobInfoRowObject.locationLine1 = jobInfoFormObject.locationLine1ComboBox.Text.Trim();
                    testReportJobInfoRowObject.locationLine2 = jobInfoFormObject.locationLine2ComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompany = jobInfoFormObject.yourCompanyComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompanyAddress1 = jobInfoFormObject.yourCompanyAddress1ComboBox.Text.Trim();
                    testReportJobInfoRowObject.yourCompanyAddress2 = jobInfoFormObject.yourCompanyAddress2ComboBox.Text.Trim();
                    testReportJobInfoRowObject.technician = jobInfoFormObject.technicainsComboBox.Text.Trim();
                }

                // An empty GUID means no report number has been issued since the last change to
                // the test window. A new one is created and the file marked as changed so the
                // number can be saved; otherwise the same number is reused on every print.
                if (myGuid == Guid.Empty)
                {
                    myGuid = Guid.NewGuid();
                    fileMayHaveChanged = true;
                }
                // The GUID is written in its default 36-character hyphenated form.
                testReportJobInfoRowObject.reportNumber = myGuid.ToString();


                testReportDataSetObject.JobInfo.AddJobInfoRow(testReportJobInfoRowObject);

                // ADD HEADERINFORMATION
                testReportDataSet.HeaderInfoRow testReportHeaderInfoRowObject = testReportDataSetObject.HeaderInfo.NewHeaderInfoRow();
                testReportHeaderInfoRowObject.ClientInfoJobName = testReportJobInfoRowObject.clientName + " " + testReportJobInfoRowObject.projectTitle;
                testReportHeaderInfoRowObject.MakeModel = loggingRun.GaugeIdObject.Make + " " + loggingRun.GaugeIdObject.Model;
                testReportHeaderInfoRowObject.SerialNumber = loggingRun.GaugeIdObject.SerialNumber;

                double gaugeRange = loggingRun.DeviceFullScale * DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];
                testReportHeaderInfoRowObject.Range = "Range: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", gaugeRange) + " " + finalpressureunitstring;
                // The header's ReportNumber is left empty, and the report number is carried only
                // in the JobInfo row.
                testReportHeaderInfoRowObject.ReportNumber = "";

                // The test date uses the current culture's long date format.
                testReportHeaderInfoRowObject.TestDate = startOfTestDateTime.ToLongDateString();

                if (loggingRun.Header.TempMeasuredInFarenheit)
                {
                    testReportHeaderInfoRowObject.TemperatureUnits = "°F";
                }
                else
                {
                    testReportHeaderInfoRowObject.TemperatureUnits = "°C";
                }

                testReportHeaderInfoRowObject.PressureUnits = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];

                testReportDataSetObject.HeaderInfo.AddHeaderInfoRow(testReportHeaderInfoRowObject);


                PrintGraphForm printGraphFormObject = new PrintGraphForm(testReportDataSetObject, this);
                printGraphFormObject.ShowDialog();
            }

            catch (Exception ex)
            {
                // ToString includes the stack trace in the message box.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the first installed encoder whose FormatID matches the format's Guid, or null
        /// when no encoder matches.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }


        /// <summary>
        /// The graph options form is reused, and its A3 choice sets the print image size.
        /// </summary>
        private void optionsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            fileMayHaveChanged = true;
            graphOptionsFormObject.ShowDialog();
        }


        /// <summary>
        /// Uses the same section selection as the preview but names the output after the client/job
        /// label and merges with MergePDFs. Example: a label of "Client Pipe 7" gives "Client Pipe
        /// 7 Report.pdf", and an empty label gives "Report.pdf" because the outer Trim removes the
        /// leading space.
        /// </summary>
        private void createFinalPDFBasedOnReportAndExportOptions()
        {
            string finalFileName = (this.clientJobLabel.Text.Trim() + " Report.pdf").Trim();

            List<string> pdfFileList = new List<string>();

            List<sectionControl> sortedSectionControlList = reportOptionsFormObject.sectionControlList.OrderBy(o => o.rowNumber).ToList();

            foreach (sectionControl sectionControlObject in sortedSectionControlList)
            {
                if (sectionControlObject.excludeCheckBox.Checked == false)
                {
                    if (sectionControlObject.fileLabel.Text != "")
                    {
                        if ((noteEntryFormsList.Count != 0) || (sectionControlObject.itemLabel.Text != "Notes"))
                        {
                            pdfFileList.Add(sectionControlObject.fileLabel.Text);
                        }
                    }
                }
            }


            MergePDFs(pdfFileList, finalFileName);
        }


        /// <summary>
        /// Renders the cover sheet to coverSheetTempPDF from the JobInfo table and a PO parameter.
        /// jobInfoFormObject must already exist; if it is null, the exception is caught and shown,
        /// and no file is written.
        /// </summary>
        private void createPDF_ForCoverSheet()
        {
            try
            {
                // Make sure we are starting fresh
                reportViewer1.LocalReport.DataSources.Clear();


                // The resource name must match the embedded .rdlc path exactly, or rendering
                // fails.
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.CoverSheet.rdlc";

                testReportDataSet.JobInfoRow testReportJobInfoRowObject = testReportDataSetObject.JobInfo.NewJobInfoRow();

                ReportParameter[] parameters = new ReportParameter[1];
                // The parameter name must match one defined in the report, and the PO value is
                // trimmed.
                parameters[0] = new ReportParameter("PO_Field", jobInfoFormObject.PO_TextBox.Text.Trim());

                this.reportViewer1.LocalReport.SetParameters(parameters);

                // Add our data to our datasource
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", this.testReportDataSetObject.JobInfo));

    


                // CreatePDF renders whatever report and data sources reportViewer1 holds at this
                // point, so they must be set up first.
                CreatePDF(this.coverSheetTempPDF, this.reportViewer1);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }


        /// <summary>
        /// Renders the points report to dataTempPDF from the JobInfo, PrimaryPoints and HeaderInfo
        /// tables plus three parameters.
        /// </summary>
        private void createPDF_ForDataOld()
        {
            try
            {
                // Make sure we are starting fresh
                reportViewer1.LocalReport.DataSources.Clear();


                this.reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.PointsReport.rdlc";

                // Add our data to our datasource



                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", this.testReportDataSetObject.JobInfo));
                // Data source names must match the dataset names in the report; here "Points" is
                // bound to the PrimaryPoints table.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", this.testReportDataSetObject.PrimaryPoints));
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", this.testReportDataSetObject.HeaderInfo));

                ReportParameter[] parameters = new ReportParameter[3];
                parameters[0] = new ReportParameter("ExternalAmbient", loggingRun.Header.ExternalAmbient.ToString(), false);
                parameters[1] = new ReportParameter("SourceName", sourceFileLabel.Text, false);
                // The third argument of each parameter hides it in the viewer's prompt area, and
                // "true" is passed as text.
                parameters[2] = new ReportParameter("HidePageNumbers", "true", false);

                this.reportViewer1.LocalReport.SetParameters(parameters);

                // Print layout and full-page zoom are applied before rendering.
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.ZoomMode = ZoomMode.FullPage;


                CreatePDF(this.dataTempPDF, this.reportViewer1);


            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// Returns null or empty input unchanged, otherwise at most the first maxLength characters.
        /// Example: "Pressure" with 5 gives "Press", and "abc" with 5 stays "abc". A negative
        /// maxLength with non-empty input makes Substring throw.
        /// </summary>
        public string Truncate(string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }
        #endregion

    }
}
