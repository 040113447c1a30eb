/*
 * Turns a logged pressure and temperature run shown on a chart into reports, and handles the
 * window's menu, mouse and closing events. Export first fills a typed report DataSet from gauges,
 * job info, notes, technicians and chart points, then builds separate PDFs, merges them, and
 * stamps footers on the merged file. MergePDFs records which page holds the graph in
 * graphPageNumber, and AddFooter reads it, so the merge must run before the stamping. Two fields
 * are shared across these methods: myGuid is the report number, which edit actions reset to empty
 * so the next export issues a new one; fileMayHaveChanged is the flag that decides whether closing
 * or opening prompts to save. Saving writes an XML snapshot of the window, and opening or
 * importing a .dat or .rpt file replaces this window with a new one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Linq;
using Microsoft.Reporting.WinForms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;
using Serial_Port_Example;
using Hydro_Test_Software;

namespace Data_Management_Software
{
    public partial class GraphWindowForm : Form
    {
        /// <summary>
        /// Builds a new testReportDataSetObject on every call, so rows from an earlier export never
        /// carry over. It fills the Loggers, JobInfo, HeaderInfo, Notes, Technicians and
        /// PrimaryPoints tables in that order. Any exception shows a message box and leaves the
        /// tables filled only up to the failing step, and the export goes on regardless.
        /// </summary>
        void loadtestReportDataSetObject()
        {
            try
            {
                testReportDataSetObject = new testReportDataSet();

                // Each gauge in gaugeIdsList becomes one Loggers row. An empty list gives an empty
                // table.
                foreach (GaugeId gaugeIdObject in gaugeIdsList)
                {
                    testReportDataSet.LoggersRow loggersRowObject = testReportDataSetObject.Loggers.NewLoggersRow();
                    loggersRowObject.Make = gaugeIdObject.Make;
                    loggersRowObject.Model = gaugeIdObject.Model;
                    loggersRowObject.SerialNumber = gaugeIdObject.SerialNumber;
                    testReportDataSetObject.Loggers.AddLoggersRow(loggersRowObject);
                }

                testReportDataSet.JobInfoRow jobInfoRowObject = testReportDataSetObject.JobInfo.NewJobInfoRow();
                // On the first export before job info has been entered, an empty SetJobInfoForm is
                // created and every field is an empty string. Later calls read the trimmed combo
                // box texts from that same form object.
                if (jobInfoFormObject == null)
                {
                    jobInfoFormObject = new SetJobInfoForm();
                    jobInfoRowObject.jobTitle = "";
                    jobInfoRowObject.clientName = "";
                    jobInfoRowObject.projectTitle = "";
                    jobInfoRowObject.locationLine1 = "";
                    jobInfoRowObject.locationLine2 = "";
                    jobInfoRowObject.yourCompany = "";
                    jobInfoRowObject.yourCompanyAddress1 = "";
                    jobInfoRowObject.yourCompanyAddress2 = "";
                    jobInfoRowObject.technician = "";
                }
                else
                {
                    jobInfoRowObject.jobTitle = jobInfoFormObject.jobTitleComboBox.Text.Trim();
                    jobInfoRowObject.clientName = jobInfoFormObject.clientNameComboBox.Text.Trim();
                    jobInfoRowObject.projectTitle = jobInfoFormObject.projectTitleComboBox.Text.Trim();
                    jobInfoRowObject.locationLine1 = jobInfoFormObject.locationLine1ComboBox.Text.Trim();
                    jobInfoRowObject.locationLine2 = jobInfoFormObject.locationLine2ComboBox.Text.Trim();
                    jobInfoRowObject.yourCompany = jobInfoFormObject.yourCompanyComboBox.Text.Trim();
                    jobInfoRowObject.yourCompanyAddress1 = jobInfoFormObject.yourCompanyAddress1ComboBox.Text.Trim();
                    jobInfoRowObject.yourCompanyAddress2 = jobInfoFormObject.yourCompanyAddress2ComboBox.Text.Trim();
                    jobInfoRowObject.technician = jobInfoFormObject.technicainsComboBox.Text.Trim();
                }

                // An empty GUID means there is no report number yet, or that an edit action
                // cleared it. A new one is made and the file is marked changed so the new number
                // gets saved. The same GUID is then reused on each later export until something
                // resets it.
                if (myGuid == Guid.Empty)
                {
                    myGuid = Guid.NewGuid();
                    fileMayHaveChanged = true;
                }
                jobInfoRowObject.reportNumber = myGuid.ToString();

                testReportDataSetObject.JobInfo.AddJobInfoRow(jobInfoRowObject);

                testReportDataSet.HeaderInfoRow headerInfoRowObject = testReportDataSetObject.HeaderInfo.NewHeaderInfoRow();
                headerInfoRowObject.ClientInfoJobName = jobInfoRowObject.clientName + " " + jobInfoRowObject.projectTitle;
                headerInfoRowObject.MakeModel = loggingRun.GaugeIdObject.Make + " " + loggingRun.GaugeIdObject.Model;
                headerInfoRowObject.SerialNumber = loggingRun.GaugeIdObject.SerialNumber;
                // Full scale is converted into the chosen unit, and the resolution sets the number
                // of decimals. For example, full scale 100, factor 2.5 and resolution 1 build the
                // format "{0:F1}", which gives "Range: 250.0 " followed by the unit string. A unit
                // string missing from the dictionary throws KeyNotFoundException into the outer
                // catch.
                double rangeToPrint = loggingRun.DeviceFullScale * DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring];
                headerInfoRowObject.Range = "Range: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", rangeToPrint) + " " + finalpressureunitstring;
                // The header report number is left blank; the GUID goes into JobInfo.reportNumber
                // and into the page footers stamped by AddFooter.
                headerInfoRowObject.ReportNumber = "";
                headerInfoRowObject.TestDate = startOfTestDateTime.ToLongDateString();
                if (loggingRun.Header.TempMeasuredInFarenheit == true)
                {
                    headerInfoRowObject.TemperatureUnits = "°F";
                }
                else
                { 
                headerInfoRowObject.TemperatureUnits = "°C";
                }
                headerInfoRowObject.PressureUnits = DataLoggingHomePage .PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
                testReportDataSetObject.HeaderInfo.AddHeaderInfoRow(headerInfoRowObject);

                // The table is new at this point, so this clear only matters if rows were somehow
                // added earlier in this same call.
                testReportDataSetObject.Notes.Rows.Clear();
                foreach (noteEntryForm noteEntryFormObject in noteEntryFormsList)
                {
                    testReportDataSet.NotesRow notesRowObject = testReportDataSetObject.Notes.NewNotesRow();

                    notesRowObject.noteNumber = noteEntryFormObject.noteNumber.ToString();
                    DateTime noteDateTime;
                    // A NaN X means the note annotation is anchored to a data point rather than
                    // placed at a free X value, so its time comes from that anchor point's X value
                    // (an OLE Automation date).
                    if (Double.IsNaN(noteEntryFormObject.note.X) == true)
                    {
                        noteDateTime = DateTime.FromOADate(noteEntryFormObject.note.AnchorDataPoint.XValue);
                    }
                    else
                    {
                        noteDateTime = DateTime.FromOADate(noteEntryFormObject.note.X);
                    }

                    // The time and date prefix is added only when the note lies inside the logged
                    // time range, inclusive at both ends, and its time stamp box is ticked.
                    // Otherwise only the note text is used.
                    if (noteDateTime >= startOfLogDateTime && noteDateTime <= endOfLogDateTime && noteEntryFormObject.includeTimeStampCheckBox.Checked == true)
                    {
                        notesRowObject.text = noteDateTime.ToLongTimeString() + " " + noteDateTime.ToShortDateString() + " " + noteEntryFormObject.text;
                    }
                    else
                    {
                        notesRowObject.text = noteEntryFormObject.text;
                    }
                    testReportDataSetObject.Notes.AddNotesRow(notesRowObject);
                }
                // The technician field is split on commas into one row each. "Ann, Bob" gives
                // "Ann" and " Bob" with its leading space kept, and an empty field gives a single
                // empty row.
                string[] techniciansArray = testReportDataSetObject.JobInfo.First().technician.Split(',');
                foreach (string technician in techniciansArray)
                {
                    testReportDataSet.TechniciansRow techniciansRowObject = testReportDataSetObject.Technicians.NewTechniciansRow();
                    techniciansRowObject.Technician = technician;
                    testReportDataSetObject.Technicians.AddTechniciansRow(techniciansRowObject);
                }

                // pointsCounter indexes the pressure series and both temperature series together,
                // so the Nth temperature point is paired with the Nth pressure point. The two
                // flags record whether each sensor series can still be read.
                int pointsCounter = 0;
                bool firstTimeSensorA_IsGood = true;
                bool firstTimeSensorB_IsGood = true;

                // If neither radio button is checked, no PrimaryPoints rows are added.
                if (reportOptionsFormObject.printAllDataRadioButton.Checked == true)
                {

                    foreach (DataPoint point in primaryPressureSeries.Points)
                    {

                        DateTime date;

                        testReportDataSet.PrimaryPointsRow primaryPointsRow0bject = testReportDataSetObject.PrimaryPoints.NewPrimaryPointsRow();
                        primaryPointsRow0bject.sampleNumber = (pointsCounter + 1).ToString();
                        date = DateTime.FromOADate(point.XValue);
                        primaryPointsRow0bject.dateTime = date.ToLongTimeString() + " " + date.ToShortDateString();
                        primaryPointsRow0bject.pressure = point.YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                        // The first out-of-range index or other failure on sensor A turns its flag
                        // off, and every later row then skips its RTD_Temp column. For example,
                        // 100 pressure points with 60 sensor A points fill the temperatures for
                        // rows 1 to 60 only.
                        if (firstTimeSensorA_IsGood == true)
                        {
                            try
                            {
                                primaryPointsRow0bject.RTD_Temp = sensorA_ForPrimaryLoggingRun.Points[pointsCounter].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                            }
                            catch
                            {
                                 firstTimeSensorA_IsGood = false;
                            }
                        }
                        if (firstTimeSensorB_IsGood == true)
                        {
                            try
                            {
                                primaryPointsRow0bject.ambientTemp = sensorB_ForPrimaryLoggingRun.Points[pointsCounter].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                            }
                            catch
                            {
                                firstTimeSensorB_IsGood = false;
                            }
                        }
                        testReportDataSetObject.PrimaryPoints.AddPrimaryPointsRow(primaryPointsRow0bject);
                        pointsCounter++;
                    }
                }
                else if (reportOptionsFormObject.printReducedDataRadioButton.Checked == true)
                {
                    foreach (DataPoint point in primaryPressureSeries.Points)
                    {
                        DateTime date;
                        testReportDataSet.PrimaryPointsRow pointsRowObject = testReportDataSetObject.PrimaryPoints.NewPrimaryPointsRow();
                        // Only every Nth sample is kept, where N is the reduction combo box text
                        // parsed on each point. With N = 5, samples 5, 10 and 15 are added. Text
                        // that is not a number throws FormatException, and 0 throws
                        // DivideByZeroException; both are caught by the outer catch after the
                        // earlier tables are filled.
                        if ((pointsCounter + 1) % Int32.Parse(reportOptionsFormObject.dataReductionComboBox.Text) == 0)
                        {
                            pointsRowObject.sampleNumber = (pointsCounter + 1).ToString();
                            date = DateTime.FromOADate(point.XValue);
                            pointsRowObject.dateTime = date.ToLongTimeString() + " " + date.ToShortDateString();
                            pointsRowObject.pressure = point.YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY.LabelStyle.Format);
                            if (firstTimeSensorA_IsGood == true)
                            {
                                try
                                {
                                    pointsRowObject.RTD_Temp = sensorA_ForPrimaryLoggingRun.Points[pointsCounter].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                }
                                catch
                                {
                                    firstTimeSensorA_IsGood = false;
                                }
                            }
                            if (firstTimeSensorB_IsGood == true)
                            {
                                try
                                {
                                    pointsRowObject.ambientTemp = sensorB_ForPrimaryLoggingRun.Points[pointsCounter].YValues[0].ToString(pressureTemperatureChart.ChartAreas[0].AxisY2.LabelStyle.Format);
                                }
                                catch
                                {
                                    firstTimeSensorB_IsGood = false;
                                }
                            }

                            testReportDataSetObject.PrimaryPoints.AddPrimaryPointsRow(pointsRowObject);
                        }
                        // The counter advances for every point, kept or not, so kept rows show
                        // their original sample numbers and stay paired with the right temperature
                        // indexes.
                        pointsCounter++;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Renders the viewer's local report as PDF bytes and writes them to fileName, replacing
        /// any file already there. Rendering errors are not caught here and pass to the caller.
        /// </summary>
        void CreatePDF(String fileName, ReportViewer viewer)
        {
            Warning[] warnings; 
            string[] streamids; 
            string mimeType = string.Empty; 
            string encoding = string.Empty; 
            string extension = string.Empty; 
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        
            // Changes the process-wide current directory to the common application data folder, so
            // any relative path resolved after this, including fileName if it is relative, points
            // there.
            Directory.SetCurrentDirectory(dir);

            viewer.ProcessingMode = ProcessingMode.Local;

            // The mime type, encoding, extension, stream ids and warnings outputs are filled by
            // Render but not used afterwards.
            byte[] bytes = viewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamids, out warnings);
            // The existing file is deleted before the new bytes are written.
            if (File.Exists(fileName)) { File.Delete(fileName); }
            File.WriteAllBytes(fileName, bytes);           
        }



        /// <summary>
        /// Asks for an output path, copies every page of each file in fileList into one PDF in list
        /// order, and then stamps footers on it. The page where the graph file starts is stored in
        /// graphPageNumber for AddFooter to use.
        /// </summary>
        void MergePDFs(List<string> fileList, string defaultFileName)
        {
            string outMergeFile = "";
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document sourceDocument = null;
            iTextSharp.text.pdf.PdfCopy pdfCopyProvider = null;
            iTextSharp.text.pdf.PdfImportedPage importedPage;
            // Reset so that, if no graph file is in the list, no page matches the graph footer
            // layout, because page numbers start at 1.
            graphPageNumber = 0;

            SaveFileDialog fileDialogObject = new SaveFileDialog();

            fileDialogObject.FileName = defaultFileName;
            fileDialogObject.Filter = "pdf Files (*.pdf)|*.pdf";

            DialogResult result = fileDialogObject.ShowDialog();
            if (result == DialogResult.OK)
            {
                outMergeFile = fileDialogObject.FileName;

                      
            }

            // Cancelling the dialog leaves the path empty, so nothing is written and no footer is
            // stamped.
            if (outMergeFile != "")
            {
                try
                {
                    sourceDocument = new iTextSharp.text.Document();
                    System.IO.FileStream mergedFileStream = new System.IO.FileStream(outMergeFile, FileMode.Create);
                    pdfCopyProvider = new iTextSharp.text.pdf.PdfCopy(sourceDocument, mergedFileStream);
                    sourceDocument.Open();

                    int totalPageCount = 0;

                    foreach (string attachment in fileList)
                    {

                        try
                        {

                            // The page count is read before the file is copied; a missing or
                            // unreadable file throws here and skips the rest of that attachment.
                            int numberOfPages = TotalPageCount(attachment);

                            if (attachment.Contains("GraphTempFile"))
                            {

                                // The graph's first page number in the merged file is one past the
                                // pages already copied. For example, a 1-page cover and 3 data
                                // pages before it give graphPageNumber 5.
                                graphPageNumber = totalPageCount + 1;


                            }

                            totalPageCount += numberOfPages;

                            // Pages are imported by 1-based index, from 1 through numberOfPages
                            // inclusive.
                            reader = new iTextSharp.text.pdf.PdfReader(attachment);
                            for (int i = 1; i <= numberOfPages; i++)
                            {
                                importedPage = pdfCopyProvider.GetImportedPage(reader, i);
                                pdfCopyProvider.AddPage(importedPage);
                            }
                        }
                        catch 
                        {
                            // The loop moves on to the next attachment after the message, so a
                            // merged file can still be written without the failed one.
                            MessageBox.Show("Export Failed: Attachment " + attachment + " not found.");
                        }

                        try
                        {
                            // Closing is wrapped in its own try so that a failed close cannot stop
                            // the remaining attachments from being merged.
                            reader.Close();

                        }
                        catch
                        {

                        }


                    }
                    sourceDocument.Close();
                    // iTextSharp leaves the stream open, so it is closed here.
                    mergedFileStream.Close();
                    // The merged file is stamped in place. This works because AddFooter reads the
                    // whole input into memory before writing fileOut, and because sourceDocument
                    // and its stream are closed first so the file on disk is complete.
                    AddFooter(outMergeFile, outMergeFile);




                }
                catch (Exception)
                {
                    // Any failure while setting up or closing the merged document shows a generic
                    // message; the output file may already exist in part.
                    sourceDocument.Close();
                    MessageBox.Show("Export Failed");
                };
            }
        }



        /// <summary>
        /// Reads fileIn fully into memory, stamps a page number, the report GUID and any tag on
        /// every page, and writes the result to fileOut. Because of the full read, fileIn and
        /// fileOut can be the same path. Errors are shown in a message box and leave fileOut
        /// unchanged.
        /// </summary>
        void AddFooter(string fileIn, string fileOut)
        {
            try
            {
                // The print date is captured once, so every page shows the same time.
                string dateToPrint = "Print Date: " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

                // add footer 
                // Resulting file:  Page 1 of 69
                byte[] footerSourceFile = System.IO.File.ReadAllBytes(fileIn);
                // 9-point black font used for all footer text.
                iTextSharp.text.Font fnt = iTextSharp.text.FontFactory.GetFont("Times New Roman", 9, 0, iTextSharp.text.BaseColor.Black); // "Times New Roman"
                using (var stream = new MemoryStream())
                {
                    var reader = new iTextSharp.text.pdf.PdfReader(footerSourceFile);
                    using (iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(reader, stream))
                    {
                        var pages = reader.NumberOfPages;
                        for (int i = 1; i <= pages; i++)
                        {
                            // For example, the third page of seven reads "Page 3 of 7".
                            string pageNumber = "Page " + i.ToString() + " of " + pages.ToString();

                            //facility for foot notes 
                            if (i == graphPageNumber) // graph page gets footnote with report number
                            {
                                

                                // On the graph page, text is centred at x 590 when A3 is chosen
                                // and at x 425 otherwise. The page number sits at y 37, the tag at
                                // y 24 and the report number at y 10, in PDF points measured from
                                // the bottom left.
                                if (graphOptionsFormObject.A3RadioButton.Checked == true)
                                {
                                    iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase(pageNumber, fnt), 590, 37, 0);
                                    iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase("Report No. " + myGuid.ToString(), fnt), 590, 10, 0);
                                    if (loggingRun.Tag.Trim() != "")
                                    {
                                        iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase("Tag(s) " + loggingRun.Tag, fnt), 590, 24, 0);
                                    }                                  
                                }
                                else
                                {
                                    iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase(pageNumber, fnt), 425, 37, 0);
                                    iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase("Report No. " + myGuid.ToString(), fnt), 425, 10, 0);
                                    if (loggingRun.Tag.Trim() != "")
                                    {
                                        iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase("Tag(s) " + loggingRun.Tag, fnt), 425, 24, 0);
                                    }
                                }
                            }
                            else // other pages also get the print date and test date
                            {
                                // All other pages get text centred at x 305, plus left-aligned
                                // lines at x 34 showing the print date and the text of the test
                                // date label.
                                iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase(pageNumber, fnt), 305, 50, 0);
                                iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_LEFT, new iTextSharp.text.Phrase(dateToPrint, fnt), 34, 36, 0);
                                iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_LEFT, new iTextSharp.text.Phrase(dateOfTestLabel.Text, fnt), 34, 50, 0);
                                iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase("Report No. " + myGuid.ToString(), fnt), 305, 13, 0);
                                if (loggingRun.Tag.Trim() != "")
                                {
                                    iTextSharp.text.pdf.ColumnText.ShowTextAligned(stamper.GetOverContent(i), iTextSharp.text.Element.ALIGN_CENTER, new iTextSharp.text.Phrase("Tag(s) " + loggingRun.Tag, fnt), 305, 24, 0);
                                }
                            }


                        }
                    }
                    // The stamper's using block has already ended here, so the stamped PDF is
                    // complete in the memory stream before it is copied out.
                    footerSourceFile = stream.ToArray();
                }

                System.IO.File.WriteAllBytes(fileOut, footerSourceFile); // save the temp file with the footer.           
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Opens the PDF only to read its page count and closes it again. Exceptions, such as a
        /// missing file, pass up to the caller.
        /// </summary>
        static int TotalPageCount(string file)
        {
            // The reader counts the pages of the page tree, so pages kept in compressed object
            // streams count, and objects left behind by incremental updates do not.
            iTextSharp.text.pdf.PdfReader pageCountReader = new iTextSharp.text.pdf.PdfReader(file);
            int pageCount = pageCountReader.NumberOfPages;
            pageCountReader.Close();
            return pageCount;
        }

        /// <summary>
        /// Offers a save dialog for a .rpt report file and writes the snapshot when the user
        /// confirms. The changed flag is cleared only when the write succeeds.
        /// </summary>
        public void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SaveFileDialog saveDataFileDialog = new SaveFileDialog();


            // Suggests a name built from the client and job label. A label "Pump 3" gives "Pump 3
            // Report.rpt", and an empty label gives "Report.rpt" after the outer Trim.
            string fileName = (clientJobLabel.Text.Trim() + " Report.rpt").Trim();

            saveDataFileDialog.FileName = fileName;
            saveDataFileDialog.Filter = "report Files (*.rpt)|*.rpt";

            DialogResult result = saveDataFileDialog.ShowDialog();
            bool success = false;

            if (result == DialogResult.OK)
            {
                success = CreateReport(saveDataFileDialog.FileName, this);
            }

            if (success == true)
            {
                MessageBox.Show("Report saved sucessfully");
                fileMayHaveChanged = false;
            }
        }

        /// <summary>
        /// Deletes any existing file at the path, then serializes a snapshot of this window to it.
        /// Returns false if the delete or the serialization fails.
        /// </summary>
        bool CreateReport(string filnameWithPath, GraphWindowForm inputGraphWindowFormObject)
        {
            bool success = true;
            try
            {
                // File.Delete does not throw when the file does not exist, so this step fails only
                // for cases such as a locked file, missing rights or an invalid path.
                File.Delete(filnameWithPath);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                success = false;
            }

            if (success == false)
            {
                return success;
            }

            File.Delete(filnameWithPath);
            // The snapshot is built from this window's current state; the
            // inputGraphWindowFormObject parameter is not used.
            GraphWindowFormSerializableDataClass graphWindowFormSerializableDataObject = new GraphWindowFormSerializableDataClass(this);
            success = SerializeObject(graphWindowFormSerializableDataObject, filnameWithPath);
            return success;
        }

        /// <summary>
        /// Writes any object as XML to fileName through XmlSerializer. It returns false for a null
        /// object or for any failure in serializing or saving.
        /// </summary>
        public bool SerializeObject<T>(T serializableObject, string fileName)
        {
            if (serializableObject == null) { return false; }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The serializer is created for the runtime type, so a derived object is written
                // with all of its own members.
                XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());

                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    // The memory stream is rewound so that XmlDocument.Load reads from the first
                    // byte that was just written.
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(fileName);
                }
            }
            catch (Exception e)
            {
                // A failed write is shown and returned, so the report is not reported as saved.
                MessageBox.Show(e.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Places the window at the top-left corner of the screen when it loads.
        /// </summary>
        private void GraphWindowFormLoad(object sender, EventArgs e)
        {
            Point graphPosition = new Point(0, 0);
            this.Location = graphPosition;
        }

        /// <summary>
        /// Shows a tooltip when the mouse is within 2 pixels of a data point. The value is read as
        /// pressure against the primary Y axis, or as temperature against the secondary Y axis.
        /// </summary>
        private void pressureTemperatureChartMouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            // Repeated move events at the same position are ignored, so the tooltip is not cleared
            // and redrawn without need.
            if (prevPosition.HasValue && pos == prevPosition.Value)
                return;
            tooltip.RemoveAll();
            prevPosition = pos;
            var results = pressureTemperatureChart.HitTest(pos.X, pos.Y, false,
                                            ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {

                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {

                        // The point is turned into pixel positions so it can be compared with the
                        // cursor position.
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is really close to the point (2 pixels around)
                        if (Math.Abs(pos.X - pointXPixel) < 2 &&
                            Math.Abs(pos.Y - pointYPixel) < 2)
                        {
                            DateTime datetime = DateTime.FromOADate(prop.XValue);
                            string date = datetime.ToLongTimeString();
                            tooltip.Show(date + " " + prop.YValues[0].ToString() + " " + finalpressureunitstring , this.pressureTemperatureChart,
                                            pos.X, pos.Y - 15);
                        }

                        // check if the cursor is really close to the point (2 pixels around)
                        pointYPixel = result.ChartArea.AxisY2.ValueToPixelPosition(prop.YValues[0]);

                        // The same point value is checked against the secondary axis. If both
                        // checks match, the temperature tooltip is shown last and replaces the
                        // pressure tooltip.
                        if (Math.Abs(pos.X - pointXPixel) < 2 &&
                            Math.Abs(pos.Y - pointYPixel) < 2)
                        {

                            DateTime datetime = DateTime.FromOADate(prop.XValue);
                            string date = datetime.ToLongTimeString();
                            string units;
                            if (loggingRun.Header.TempMeasuredInFarenheit == true)
                            {
                                units = " °F";
                            }
                            else
                            {
                                units = " °C";
                            }
                            // Temperature is always shown with two decimals, while pressure uses
                            // the default number format.
                            string temperature = prop.YValues[0].ToString("F2");
                            tooltip.Show(date + " " + temperature + units, this.pressureTemperatureChart,
                                            pos.X, pos.Y - 15);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Closes this window, prompts to save if needed, and then opens a .dat or .rpt file
        /// through the home page object.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which may already show the save prompt and clear the flag.
            // The prompt below then shows only when FormClosing did not show it, for example when
            // the File menu is hidden.
            this.Close();
            Application.DoEvents();




            // The flag is cleared before the prompt, so the same change is not offered for saving
            // twice.
            if (fileMayHaveChanged == true)
            {
                fileMayHaveChanged = false;
                saveBeforeOpenForm saveBeforeOpenFormObject = new saveBeforeOpenForm(this);
                saveBeforeOpenFormObject.ShowDialog();

            }
            else
            {
                this.Hide();
            }

            openDataFileDialog = new OpenFileDialog();
            openDataFileDialog.InitialDirectory = DataLoggingHomePage.workingDirectory;
            openDataFileDialog.Title = "Open files";
            openDataFileDialog.DefaultExt = "rpt";
            openDataFileDialog.Filter = "data or report files (*.dat, *.rpt) | *.dat; *.rpt";
            openDataFileDialog.CheckFileExists = true;
            openDataFileDialog.CheckPathExists = true;

            DialogResult result = openDataFileDialog.ShowDialog();
            try
            {
                // If the dialog is cancelled the file name is empty. That either throws into the
                // empty catch or matches neither extension, so nothing is opened.
                DataLoggingHomePage.workingDirectory = Path.GetDirectoryName(openDataFileDialog.FileName);

                // The file is opened by its extension, the end of its name.
                if (openDataFileDialog.FileName.EndsWith(".dat"))
                {
                    Program.dataLoggingHomePageObject.RetrieveBinaryFile(openDataFileDialog.FileName);
                }
                else if (openDataFileDialog.FileName.EndsWith(".rpt"))
                {
                    Program.dataLoggingHomePageObject.RetrieveReportFile(openDataFileDialog.FileName);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Offers to save when there are unsaved changes and the File menu is visible. The flag is
        /// cleared first so later close paths do not prompt again.
        /// </summary>
        private void GraphWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fileMayHaveChanged == true && fileToolStripMenuItem.Visible == true)
            {
                fileMayHaveChanged = false;
                saveBeforeOpenForm saveBeforeOpenFormObject = new saveBeforeOpenForm(this);
                saveBeforeOpenFormObject.ShowDialog();
            }
        }

        /// <summary>
        /// Loads a run into the importedlogging_Run field from a name resolved against the working
        /// directory, then decodes its stored byte buffer. On failure it shows the error, plays a
        /// sound and returns false.
        /// </summary>
        public bool importBinaryFile(string fileName)
        {
            bool success = true;
            try
            {

                Directory.SetCurrentDirectory(DataLoggingHomePage.workingDirectory);

                // Path.Combine returns fileName unchanged when fileName is already an absolute
                // path.
                string pathandFilename = Path.Combine(DataLoggingHomePage.workingDirectory, fileName);
                importedlogging_Run = DataLoggingHomePage.DeSerializeLoggingRunObject(pathandFilename);
                importedlogging_Run.ProcessByteBufferFromFile(importedlogging_Run.DataByteBuffer);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                System.Media.SystemSounds.Exclamation.Play();
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Adding an attachment counts as a change, and it clears the report number so the next
        /// export issues a new one. The attachment form is created once and reused afterwards.
        /// </summary>
        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileMayHaveChanged = true;
            myGuid = Guid.Empty;
            if (AddAppendixObject == null)
            {
                AddAppendixObject = new AddAttachmentForm(reportOptionsFormObject);
            }
            AddAppendixObject.ShowDialog();
        }

        /// <summary>
        /// Runs the whole export under a wait cursor; DoEvents lets the cursor change repaint
        /// before the long work starts.
        /// </summary>
        private void exportToolStripMenuItem1_Click(object sender, EventArgs e) 
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            // The dataset must be filled first, before the PDF steps that follow; the final step
            // comes last so that all earlier outputs exist.
            loadtestReportDataSetObject();

            createPDF_ForCoverSheet();
            createPDF_ForData();
            createPDF_ForNotes();       
            createPDF_ForSignOffSheet();
            createPDF_ForGraph();
            createFinalPDFBasedOnReportAndExportOptions();

            this.Cursor = Cursors.Default;
            Application.DoEvents();   
   
        }
        /// <summary>
        /// Loads a .dat run, sets how it is interpreted, and opens it in a new modal graph window
        /// built from the given snapshot. This window is hidden while the new one is open and shown
        /// again afterwards.
        /// </summary>
        public bool importDataFile(string filnameWithPath, GraphWindowFormSerializableDataClass graphWindowFormSerializableDataObject)
        {
            bool success = true;

            try
            {
                // This local variable hides the importedlogging_Run field, so the field is left
                // unchanged.
                Logging_Run importedlogging_Run = DataLoggingHomePage.DeSerializeLoggingRunObject(filnameWithPath);
                importedlogging_Run.ProcessByteBufferFromFile(importedlogging_Run.DataByteBuffer);

                // A gauge model containing "HTP" is treated as logging temperature as its first
                // measured quantity.
                if (importedlogging_Run.GaugeIdObject.Model.Contains("HTP"))
                {
                    importedlogging_Run.FirstMeasuredQuantityIsTemperature = true;
                }

                // Runs with more than one variable ask the user which one to display before the
                // graph is built.
                if (importedlogging_Run.DeviceNumberOfVarariables > 1)
                {
                    ChooseDisplayedVariableForm chooseDisplayedVariableFormObject = new ChooseDisplayedVariableForm(importedlogging_Run);
                    chooseDisplayedVariableFormObject.ShowDialog();
                }


                // The Fahrenheit flag is copied into the snapshot only when it is true; a Celsius
                // import leaves the snapshot's flag as it was.
                if(importedlogging_Run.Header.TempMeasuredInFarenheit == true)
                {
                    graphWindowFormSerializableDataObject.Logging_RunObject.Header.TempMeasuredInFarenheit = true;
                }

                GraphWindowForm tempGraphWindowForm = new GraphWindowForm(graphWindowFormSerializableDataObject, importedlogging_Run, sourceFileLabel.Text, filnameWithPath);

                this.Hide();
                tempGraphWindowForm.ShowDialog();

                Show();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                System.Media.SystemSounds.Exclamation.Play();
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Marks the run as changed, clears the report number, closes this window and opens the
        /// unit change form on the same loggingRun.
        /// </summary>
        private void changeUnitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileMayHaveChanged = true;
            myGuid = Guid.Empty;
            this.Hide();
            Close();
            Application.DoEvents();

            changeUnitsForm changeUnitsFormObject = new changeUnitsForm(this, loggingRun);
            changeUnitsFormObject.ShowDialog();
        }

        /// <summary>
        /// Closes this window and imports a chosen .dat file into a new graph window built from a
        /// snapshot of this one.
        /// </summary>
        private void importDataFiledatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Hide();
            Application.DoEvents();
            Close();

            openDataFileDialog = new OpenFileDialog();
            openDataFileDialog.InitialDirectory = DataLoggingHomePage.workingDirectory;
            openDataFileDialog.Title = "Open files";
            openDataFileDialog.DefaultExt = "dat";
            openDataFileDialog.Filter = "data files (*.dat) | *.dat";
            openDataFileDialog.CheckFileExists = true;
            openDataFileDialog.CheckPathExists = true;

            DialogResult result = openDataFileDialog.ShowDialog();
            try
            {
                DataLoggingHomePage.workingDirectory = Path.GetDirectoryName(openDataFileDialog.FileName);

                // Contains is used here rather than EndsWith, so any name with ".dat" anywhere in
                // it passes. Cancelling gives an empty name that does not match.
                if (openDataFileDialog.FileName.Contains(".dat"))
                {
                    GraphWindowFormSerializableDataClass graphWindowFormSerializableDataObject = new GraphWindowFormSerializableDataClass(this);

                    importDataFile(openDataFileDialog.FileName, graphWindowFormSerializableDataObject);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Cuts the run down to the test window, then opens a new graph window built from the
        /// trimmed data.
        /// </summary>
        private void useTestWindowToTrimDataToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                this.Hide();
                Application.DoEvents();

                Close();

                // Trims the shared loggingRun object in place, so the data held by this window
                // changes as well.
                loggingRun.TrimLoggingRun(startOfTestDateTime, endOfTestDateTime);

                GraphWindowFormSerializableDataClass graphWindowFormSerializableDataObject = new GraphWindowFormSerializableDataClass(this);

                // Notes placed after the end line are moved to the midpoint between the start and
                // end lines. For example, start 10, end 20 and a note at 25 moves the note to 15.
                // Notes before the start line are not moved.
                foreach (NoteInformationClass noteInformationObject in graphWindowFormSerializableDataObject.noteInformationList)
                {
                    if (noteInformationObject.x > graphWindowFormSerializableDataObject.EndTestLineLineX)
                    {
                        noteInformationObject.x = graphWindowFormSerializableDataObject.StartTestLineLineX +  ( graphWindowFormSerializableDataObject.EndTestLineLineX - graphWindowFormSerializableDataObject.StartTestLineLineX)/2.0;
                    }
                }

                // The source label is split on colons and the second part is taken, so "Source:
                // run1.dat" gives "run1.dat". A label with no colon throws, and the catch below
                // shows the error.
                string[] split = sourceFileLabel.Text.Split(':');
                
                GraphWindowForm graphWindowForm = new GraphWindowForm(graphWindowFormSerializableDataObject, split[1].Trim());         
                graphWindowForm.ShowDialog();

              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                System.Media.SystemSounds.Exclamation.Play();
            }
        }

        /// <summary>
        /// Moves notes that lie outside the visible axis ranges back onto the chart, around its
        /// centre, offsetting each one so they do not overlap.
        /// </summary>
        private void returnHiddenNotesToGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double xOffsetFromMiddle = 0;
            double yOffsetFromMiddle = 0;

            foreach (noteEntryForm noteEntryFormObject in noteEntryFormsList)
            {
                // A note anchored to a data point has NaN coordinates, so every comparison is
                // false and that note is never moved.
                if (noteEntryFormObject.note.X < pressureTemperatureChartArea.AxisX.Minimum
                    || noteEntryFormObject.note.X > pressureTemperatureChartArea.AxisX.Maximum
                    || noteEntryFormObject.note.Y > pressureTemperatureChartArea.AxisY.Maximum
                    || noteEntryFormObject.note.Y < pressureTemperatureChartArea.AxisY.Minimum)
                {
                    noteEntryFormObject.note.X = pressureTemperatureChartArea.AxisX.Minimum + (pressureTemperatureChartArea.AxisX.Maximum - pressureTemperatureChartArea.AxisX.Minimum) / 2.0;
                    noteEntryFormObject.note.X = noteEntryFormObject.note.X + xOffsetFromMiddle;
                    // Each moved note steps right and down by 1/75 of the axis span. With X from 0
                    // to 150 the step is 2, so the first moved note goes to 75 and the second to
                    // 77.
                    xOffsetFromMiddle = xOffsetFromMiddle + ((pressureTemperatureChartArea.AxisX.Maximum - pressureTemperatureChartArea.AxisX.Minimum) / 75.0);

                    noteEntryFormObject.note.Y = pressureTemperatureChartArea.AxisY.Minimum + (pressureTemperatureChartArea.AxisY.Maximum - pressureTemperatureChartArea.AxisY.Minimum) / 2.0;
                    noteEntryFormObject.note.Y = noteEntryFormObject.note.Y - yOffsetFromMiddle;
                    yOffsetFromMiddle = yOffsetFromMiddle + ((pressureTemperatureChartArea.AxisY.Maximum - pressureTemperatureChartArea.AxisY.Minimum) / 75.0);

                }

            }
        }

        private void deselectWhenAnnotationHasBeenMoved(object sender, AnnotationPositionChangingEventArgs e)
        {
        }

        /// <summary>
        /// Reapplies the span and tick mark settings of the primary graph.
        /// </summary>
        private void enableMinorTickMarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSpanAndTickMarksOfPrimaryGraph();
        }

        /// <summary>
        /// Marks the run as changed, clears the report number, closes this window and opens the
        /// resolution override form on the same loggingRun.
        /// </summary>
        private void overrideResolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileMayHaveChanged = true;
            myGuid = Guid.Empty;
            this.Hide();
            this.Close();
            Application.DoEvents();
            overideResolutionFormObject = new OverrideResolutionForm(this, loggingRun);
            overideResolutionFormObject.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
