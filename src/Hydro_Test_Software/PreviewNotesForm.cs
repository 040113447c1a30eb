/*
 * Turns the note-entry forms into rows of the shared report dataset's Notes table and shows them
 * in a print-layout local report. The constructor keeps the dataset, the note forms and the graph
 * window, and copies the log's start and end times. The Load handler then builds one row per note,
 * attaches the tables as report data sources, sets the two report parameters and refreshes the
 * viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.Data.OleDb;
using Data_Management_Software;

namespace Hydro_Test_Software
{
    public partial class PreviewNotesForm : Form
    {
        public System.Windows.Forms.DataVisualization.Charting.Chart pressureTemperatureChart;
        private testReportDataSet testReportDataSetObject;
        private List<noteEntryForm> noteEntryFormsList;
        private GraphWindowForm graphWindowFormObject;
        /// <summary>
        /// Inclusive bounds used in Load to decide whether a note gets a time stamp. They are
        /// copied from the graph window at construction, so later changes there are not seen here.
        /// </summary>
        public DateTime startOfLogDateTime;
        public DateTime endOfLogDateTime;
        public PreviewNotesForm(System.Windows.Forms.DataVisualization.Charting.Chart inputPressureTemperatureChart, testReportDataSet inputTestReportDataSetObject, List<noteEntryForm> inputNoteEntryFormsList, GraphWindowForm inputGraphWindowFormObject)
        {
            InitializeComponent();
            noteEntryFormsList = inputNoteEntryFormsList;
            testReportDataSetObject = inputTestReportDataSetObject;
            graphWindowFormObject = inputGraphWindowFormObject;
            startOfLogDateTime= inputGraphWindowFormObject.startOfLogDateTime;
            endOfLogDateTime= inputGraphWindowFormObject.endOfLogDateTime;
        }

        private void notesPreviewForm_Load(object sender, EventArgs e)
        {
            foreach (noteEntryForm localNoteEntryForm in noteEntryFormsList)
            {
                testReportDataSet.NotesRow localNoteRow = testReportDataSetObject.Notes.NewNotesRow();
                localNoteRow.noteNumber = localNoteEntryForm.noteNumber.ToString();
                DateTime noteDateTime;
                // When X is NaN, the time comes from the X value of the anchored data point
                // instead. Both values are OLE Automation dates, so a fraction of .5 past a whole
                // day becomes 12:00:00.
                if (Double.IsNaN(localNoteEntryForm.note.X) == true)
                {
                   noteDateTime = DateTime.FromOADate(localNoteEntryForm.note.AnchorDataPoint.XValue);
                }
                else
                {
                   noteDateTime = DateTime.FromOADate(localNoteEntryForm.note.X);
                }
                // The check box must be ticked and the time must fall within both inclusive
                // bounds. A note outside the window keeps its plain text even when the box is
                // ticked.
                if (noteDateTime >= startOfLogDateTime && noteDateTime <= endOfLogDateTime && localNoteEntryForm.includeTimeStampCheckBox.Checked)
                {
                    // Gives the long time, a space, the short date, a space, then the note text,
                    // using the current culture's formats.
                    localNoteRow.text = noteDateTime.ToLongTimeString()+" "+ noteDateTime.ToShortDateString()+" "+localNoteEntryForm.text;
                }
                else
                {
                    localNoteRow.text = localNoteEntryForm.text;
                }
                testReportDataSetObject.Notes.AddNotesRow(localNoteRow);
            }
            reportViewer1.LocalReport.EnableExternalImages = true;
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Points", testReportDataSetObject.PrimaryPoints));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Notes", testReportDataSetObject.Notes));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("HeaderInfo", testReportDataSetObject.HeaderInfo));
            // These names must match the parameters declared in the report file, or SetParameters
            // throws.
            ReportParameter[] arguments = new ReportParameter[2];
            // If reading the graph window's source label throws, a single space is passed instead
            // so the parameter still gets a value.
            try
            {
                arguments[0] = new ReportParameter("SourceName", graphWindowFormObject.sourceFileLabel.Text);
            }
            catch
            {
                arguments[0] = new ReportParameter("SourceName", " ");
            }
            arguments[1] = new ReportParameter("HidePageNumbers", "false");

            reportViewer1.LocalReport.SetParameters(arguments);
            // Print layout shows paginated pages. RefreshReport comes last so the viewer renders
            // with the data sources and parameters set above.
            reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer1.ZoomMode = ZoomMode.Percent;
            reportViewer1.RefreshReport();
        }
    }
}
