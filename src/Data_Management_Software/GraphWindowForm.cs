/*
 * Shows one pressure logging run as a chart window with test-window lines, alarm lines, note
 * markers and report settings. There are two ways to build it: one constructor starts from a raw
 * run, and the other restores a saved report, including line positions, alarm values, notes and
 * report sections. Both constructors follow the same order: build the controls, cache the chart
 * area, hook the chart events, resolve the pressure unit and decimal count, clear the shared
 * static value lists, draw the graph, set the axis spans, and then draw the key and logger
 * details. Several menu items use their Text as state, so the words "Show" and "Hide" decide what
 * the restore path makes visible.
 */
using Serial_Port_Example;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static System.Windows.Forms.DataVisualization.Charting.MarkerStyle;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Reporting.WinForms;
using System.Management;
using Hydro_Test_Software;
using AcroPDFLib;
using System.Reflection;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Hydro_Test_Software.Properties;

namespace Data_Management_Software
{
    public partial class GraphWindowForm : Form
    {
        /// <summary>
        /// Kinds of series the chart can hold: the primary run's pressure and two temperatures,
        /// three imported kinds, and a logger pressure.
        /// </summary>
        public enum dataSeriesTypes { primaryPressure, primaryTemp1, primaryTemp2, importedPressure, importedTemperature, importedOther, loggerPressure };

        /// <summary>
        /// Static, so every window shares these two lists; each constructor empties them before it
        /// draws its own graph.
        /// </summary>
        public static List<double> TempValues = new List<double>();
        public static List<double> PressureValues = new List<double>();

        /// <summary>
        /// A temperature reading in Celsius at or outside this range is bad data.
        /// </summary>
        public static double ValidTempLo = -50.0;
        public static double ValidTempHi = 150.0;

        /// <summary>
        /// Extra runs drawn beside the primary run; the restore constructor replaces this with the
        /// saved list, or with an empty list when the saved one is null.
        /// </summary>
        public List<Logging_Run> importedLoggingRuns = new List<Logging_Run>();

        public List<GaugeId> gaugeIdsList = new List<GaugeId>();

        /// <summary>
        /// The restore constructor sets its A4 and A3 radio buttons to opposite states from one
        /// saved flag.
        /// </summary>
        public SetGraphOptionsForm graphOptionsFormObject = new SetGraphOptionsForm();

        public System.Windows.Forms.DataVisualization.Charting.Series dataScalerSeries = new System.Windows.Forms.DataVisualization.Charting.Series();

        public OverrideResolutionForm overideResolutionFormObject;

        public Logging_Run loggingRun;

        public double HiAlarmValue;
        public double LoAlarmValue;

        public SetJobInfoForm jobInfoFormObject;
        public AddAttachmentForm AddAppendixObject;
        private PreviewPointsForm pointsPreviewFormObject;
        private PreviewNotesForm notesPreviewFormObject;
        public SetReportOptionsForm reportOptionsFormObject;

        public List<noteEntryForm> noteEntryFormsList = new List<noteEntryForm>();

        /// <summary>
        /// Its X position and lastValidStartOfTestLineValue are both seeded from the same saved
        /// value when a report is restored.
        /// </summary>
        public VerticalLineAnnotationWithLabel StartTestLine = new VerticalLineAnnotationWithLabel();

        public VerticalLineAnnotationWithLabel EndTestLine = new VerticalLineAnnotationWithLabel();

        /// <summary>
        /// Stays Guid.Empty for a raw run; the restore constructor copies the saved report Guid and
        /// falls back to Empty if reading it throws.
        /// </summary>
        public Guid myGuid = Guid.Empty;

        public bool fileMayHaveChanged = false;

        public VerticalLineAnnotationWithLabel temperatureTestLine = new VerticalLineAnnotationWithLabel();

        PrintDocument printDocument1 = new PrintDocument();

        // last valid alarm line values tell us what the latest acceptable values were before the user tries to input a value that would end up creating an error.
        // need these last valid values so that when the user tries to input a bad value, the program will set the line to its last acceptable value, and then
        // inform the user of the restrictions on high alarm vs low alarm values. 
        double lastValidHiAlarmLineValue = 0;
        double lastValidLoAlarmLineValue = 0;
        /// <summary>
        /// The restore constructor seeds both test-line fallbacks from the saved X positions, so
        /// the first rejected drag returns each line to where it was saved.
        /// </summary>
        double lastValidEndOfTestLineValue = 0;
        double lastValidStartOfTestLineValue = 0;

        public string graphTempPDF = "GraphTempFile";
        public string coverSheetTempPDF = "CoverSheetTempFile";
        public string dataTempPDF = "DataTempFile";
        public string notesTempPDF = "NotesTempFile";
        public string signOffTempPDF = "SignOffTempFile";

        public string ambientTempLabelText = "";
        public string RTD_TempLabelText = "";

        public List<GraphableParameterClass> graphableParameters = new List<GraphableParameterClass>();

        public static double convertCelToFar(double temperatureInCel)
        {
            double tempInFar = (temperatureInCel * 9.0 / 5.0 + 32.0);
            return tempInFar;
        }
        
        /// <summary>
        /// Defaults to Celsius; the restore constructor switches it to "°F" when the run header
        /// says temperatures were measured in Fahrenheit.
        /// </summary>
        private string temperatureUnitsString = "°C";

        private System.Drawing.Point? prevPosition = null;
        private ToolTip tooltip = new ToolTip();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Steps run in a fixed order: InitializeComponent must create the chart before its first
        /// ChartArea is cached and its events are hooked, and the pressure unit string and
        /// resolution are set before CreatePrimaryGraph runs.
        /// </summary>
        public GraphWindowForm(Logging_Run inputLoggingRun, string inputSourceFileName)
        {
            /* SUMMARY: This constructor builds the window and its chart from a raw logging run. */

            // inputLoggingRun is the raw dataset that you want graphed.

            InitializeComponent();

            // Caches the first chart area, so the chart needs at least one ChartArea when it is
            // built.
            pressureTemperatureChartArea = pressureTemperatureChart.ChartAreas[0];
            pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled = true;

            // Mouse-wheel and annotation drag events are wired here for this window's chart; the
            // drag handlers work with the lastValid fallback fields.
            pressureTemperatureChart.MouseWheel += pressureTemperatureChart_MouseWheel;
            pressureTemperatureChart.AnnotationPositionChanging += chart1_AnnotationPositionChanging;
            pressureTemperatureChart.AnnotationPositionChanged += chart1_AnnotationPositionChanged;

            loggingRun = inputLoggingRun;

            // Turns the run's unit index into its display string through a dictionary lookup; an
            // index missing from the dictionary throws KeyNotFoundException.
            finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
            // The resolution in the chosen unit is later used as the decimal count in "F" format
            // strings. For example, a value of 2 formats 12.345 as "12.35" (or "12.34" under
            // banker's rounding of an exact tie).
            loggingRun.ResolutionInChosenUnit = DataLoggingHomePage.Get_Resolution(DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits], loggingRun.DeviceFullScale, loggingRun.DeviceResolution);

            // This clears the static temperature and pressure lists each time a new file is loaded. Required so 
            // that the older data does not get chosen for the report graph. 
            TempValues.Clear();
            PressureValues.Clear();

            CreatePrimaryGraph(inputLoggingRun);

            // Span and tick-mark setup for the primary axis is skipped when the first measured
            // quantity is temperature, but the temperature axis span is always set.
            if (!inputLoggingRun.FirstMeasuredQuantityIsTemperature)
            {
                setSpanAndTickMarksOfPrimaryGraph();
            }

            setSpanOfTemperatureAxis();

            drawGraphKey();

            populateListOfLoggers();
            drawLoggerInformation();

            // This event keeps focus on the chart when the mouse enters it while the window has focus.
            pressureTemperatureChart.MouseEnter += (sender, args)
                    => { if (!pressureTemperatureChart.Focused) { if (pressureTemperatureChart.FindForm().ContainsFocus) pressureTemperatureChart.Focus(); } };

            clientJobLabel.Text = "";

            // Keeps only the last path segment, split on either slash kind. Then the text before
            // the first dot becomes the session name, so "C:\logs\run.01.dat" gives "run".
            string[] splitString = inputSourceFileName.Split('\\', '/');
            string[] splitFilenameString = splitString.Last().Split('.');

            // An empty Tag labels the window with the session name. Any other Tag, including null
            // since it is not equal to "", shows the tag label and hides the session label.
            if (loggingRun.Tag == "")
            {
                sourceFileLabel.Text = "Session: " + splitFilenameString.First();
                sourceFileLabel.Visible = true;
            }
            else
            {
                TagInfoLabel.Text = "Tag(s): " + loggingRun.Tag;
                sourceFileLabel.Text = "Tagged Data";
                sourceFileLabel.Visible = false;
            }

            DefaultReportSectionsFormatClass defaultFormatClassObject = new DefaultReportSectionsFormatClass();

            try
            {
                // If loading the saved default section format throws for any reason, the options
                // form is built without defaults instead.
                defaultFormatClassObject.Load();
                reportOptionsFormObject = new SetReportOptionsForm(this, defaultFormatClassObject);
            }
            catch
            {
                reportOptionsFormObject = new SetReportOptionsForm(this);
            }

            loadVersionText();
        }

        // Constructor that restores the window from saved report data.
        public GraphWindowForm(GraphWindowFormSerializableDataClass GraphWindowFormSerializableDataObject, string inputSourceFileName)
        {
            // Resets each instance field to the same starting value its initializer gives, before
            // the controls are built.
            importedLoggingRuns = new List<Logging_Run>();
            gaugeIdsList = new List<GaugeId>();
            graphOptionsFormObject = new SetGraphOptionsForm();
            dataScalerSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            noteEntryFormsList = new List<noteEntryForm>();
            StartTestLine = new VerticalLineAnnotationWithLabel();
            EndTestLine = new VerticalLineAnnotationWithLabel();
            myGuid = Guid.Empty;
            fileMayHaveChanged = false;
            printDocument1 = new PrintDocument();
            lastValidHiAlarmLineValue = 0;
            lastValidLoAlarmLineValue = 0;
            lastValidEndOfTestLineValue = 0;
            lastValidStartOfTestLineValue = 0;
            graphTempPDF = "GraphTempFile";
            coverSheetTempPDF = "CoverSheetTempFile";
            dataTempPDF = "DataTempFile";
            notesTempPDF = "NotesTempFile";
            signOffTempPDF = "SignOffTempFile";
            ambientTempLabelText = "";
            RTD_TempLabelText = "";
            graphableParameters = new List<GraphableParameterClass>();
            temperatureUnitsString = "°C";
            prevPosition = null;
            tooltip = new ToolTip();
            components = null;

            InitializeComponent();

            pressureTemperatureChartArea = pressureTemperatureChart.ChartAreas[0];
            pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled = true;

            pressureTemperatureChart.MouseWheel += pressureTemperatureChart_MouseWheel;
            pressureTemperatureChart.AnnotationPositionChanging += chart1_AnnotationPositionChanging;
            pressureTemperatureChart.AnnotationPositionChanged += chart1_AnnotationPositionChanged;

            loggingRun = GraphWindowFormSerializableDataObject.Logging_RunObject;

            // A null saved list is replaced with an empty one, so addimportedDataToGraph and later
            // code always get a list.
            importedLoggingRuns = GraphWindowFormSerializableDataObject.importedLoggingRuns;
            if (importedLoggingRuns == null)
            {
                importedLoggingRuns = new List<Logging_Run>();
            }

            finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
            loggingRun.ResolutionInChosenUnit = DataLoggingHomePage.Get_Resolution(DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits], loggingRun.DeviceFullScale, loggingRun.DeviceResolution);

            // The saved alarm values are in the final pressure unit; dividing by that unit's
            // conversion factor gives the header value. With a factor of 2, a saved high alarm of
            // 100 stores 50.
            loggingRun.Header.HiAlarmValue = (float)(GraphWindowFormSerializableDataObject.HiAlarmValue / DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring]);
            loggingRun.Header.LoAlarmValue = (float)(GraphWindowFormSerializableDataObject.LoAlarmValue / DataLoggingHomePage.PressureConversionDictionary[finalpressureunitstring]);

            // Create jobInfo so that when there is report saving, there is no error due to null reference
            // This will set the job information to exactly how it was set in the SetJobInfoForm that was saved. 
            jobInfoFormObject = new SetJobInfoForm();
            jobInfoFormObject.LoadData(GraphWindowFormSerializableDataObject);

            // This clears the static temperature and pressure lists each time a saved file is loaded. Required so 
            // that the older data does not get chosen for the report graph. 
            TempValues.Clear();
            PressureValues.Clear();

            try
            {
                // If reading the saved tick-mark flag throws, minor tick marks stay disabled.
                pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled = GraphWindowFormSerializableDataObject.showTickMarks;
            }
            catch
            {
                pressureTemperatureChartArea.AxisY.MinorTickMark.Enabled = false;
            }
            
            CreatePrimaryGraph(loggingRun);

            // Units used in the temperature label of the chart.
            if (loggingRun.Header.TempMeasuredInFarenheit)
            {
                temperatureUnitsString = "°F";
            }
            else
            {
                temperatureUnitsString = "°C";
            }

            // Imported runs are added before the spans are set, so the span calls run with the
            // imported series already on the chart. Unlike the raw-run path, the primary span is
            // set here whatever the first quantity is.
            addimportedDataToGraph(importedLoggingRuns);
            setSpanAndTickMarksOfPrimaryGraph();
            setSpanOfTemperatureAxis();

            drawGraphKey();

            populateListOfLoggers();
            drawLoggerInformation();

            // This event keeps focus on the chart when the mouse enters it while the window has focus.
            pressureTemperatureChart.MouseEnter += (sender, args)
                    => { if (!pressureTemperatureChart.Focused) { if (pressureTemperatureChart.FindForm().ContainsFocus) pressureTemperatureChart.Focus(); } };

            // Joins the trimmed client name and project title with one space; an empty client name
            // leaves a leading space.
            clientJobLabel.Text = jobInfoFormObject.clientNameComboBox.Text.Trim() + " " + jobInfoFormObject.projectTitleComboBox.Text.Trim();

            string[] splitString = inputSourceFileName.Split('\\', '/');
            string[] splitFilenameString = splitString.Last().Split('.');

            if (loggingRun.Tag == "")
            {
                sourceFileLabel.Text = "Session: " + splitFilenameString.First();
                sourceFileLabel.Visible = true;
            }
            else
            {
                TagInfoLabel.Text = "Tag(s): " + loggingRun.Tag;
                sourceFileLabel.Text = "Tagged Data";
                sourceFileLabel.Visible = false;
            }

            // Each test line and its last-valid fallback get the same saved X, so a rejected drag
            // snaps back to the saved position.
            StartTestLine.line.X = GraphWindowFormSerializableDataObject.StartTestLineLineX;
            lastValidStartOfTestLineValue = GraphWindowFormSerializableDataObject.StartTestLineLineX;

            EndTestLine.line.X = GraphWindowFormSerializableDataObject.EndTestLineLineX;
            lastValidEndOfTestLineValue = GraphWindowFormSerializableDataObject.EndTestLineLineX;

            showTestWindowToolStripMenuItem.Text = GraphWindowFormSerializableDataObject.showTestWindowToolStripMenuItem;

            if (showTestWindowToolStripMenuItem.Text.Contains("Show")) // Contains("Show") means it is currently hidden. So let's hide the rest of the window.
            {
                testWindowPanel.Visible = false;
                EndTestLine.line.Visible = false;
                // With the test window hidden, the start and end points become the first and last
                // primary pressure points, so min and max cover the whole log. First and Last
                // throw if the series is empty.
                endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.Last().YValues[0]);
                StartTestLine.line.Visible = false;
                startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);

                DataPoint temporaryMaxPoint = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
                
                minMaxLabel.Text = "Min Max During Log";
                // With a resolution of 3, a maximum of 101.23456 and the unit "psi", this reads
                // "Maximum: 101.235 psi".
                maxTestPressureLabel.Text = "Maximum: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", temporaryMaxPoint.YValues[0]) + " " + finalpressureunitstring;

                DataPoint temporaryMinPoint = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
                
                minTestPressureLabel.Text = "Minimum: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", temporaryMinPoint.YValues[0]) + " " + finalpressureunitstring;
            }
            
            else
            {
                // A visible test window is redrawn from the restored StartTestLine and EndTestLine
                // positions.
                redrawTestWindow();
            }

            // The chained assignment puts the saved high value into the line's Y, the HiAlarmValue
            // field and the local, and the local then seeds the last-valid fallback.
            double temporaryHiAlarmValue = HiAlarmLine.Y = HiAlarmValue = GraphWindowFormSerializableDataObject.HiAlarmValue;
            lastValidHiAlarmLineValue = temporaryHiAlarmValue;
            
            double temporaryLoAlarmValue = LoAlarmLine.Y = LoAlarmValue = GraphWindowFormSerializableDataObject.LoAlarmValue;
            lastValidLoAlarmLineValue = temporaryLoAlarmValue;

            lowAlarmLabel.Text = "Low: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", LoAlarmValue) + " " + finalpressureunitstring;
            highAlarmLabel.Text = "High: " + string.Format("{0:F" + loggingRun.ResolutionInChosenUnit.ToString() + "}", HiAlarmValue) + " " + finalpressureunitstring;

            showAlarmsToolStripMenuItem.Text = GraphWindowFormSerializableDataObject.showAlarmsToolStripMenuItemText;

            // This check needs exact equality with "Hide", while the test-window and point-marker
            // checks only need the text to contain "Show" or "Hide".
            if (showAlarmsToolStripMenuItem.Text == "Hide") // means the alarm lines are shown on the graph. 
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

            // When point markers are shown, every series is marked with circles.
            if (showPointsToolStripMenuItem.Text.Contains("Hide"))
            {
                MarkerStyle noPointMarkers = Circle;

                foreach (Series s in pressureTemperatureChart.Series)
                {
                    s.MarkerStyle = noPointMarkers;
                }

            }

            // Notes are renumbered 1, 2, 3 in saved-list order. The saved noteNumber only goes to
            // the noteEntryForm constructor, after which noteNumber and the marker text are
            // overwritten with i. Saved numbers 2 and 5 come back as 1 and 2.
            int i = 1;
            foreach (NoteInformationClass noteInfoObject in GraphWindowFormSerializableDataObject.noteInformationList)
            {
                // Each note is first anchored at the first primary pressure point, then moved to
                // its saved X and Y.
                RectangleAnnotation t = AddTextAnnotation(primaryPressureSeries.Points.First());
                t.AllowSelecting = true;
                noteEntryForm tempNoteEntryForm = new noteEntryForm(t, i, noteInfoObject.noteNumber.ToString());
                tempNoteEntryForm.note.Y = noteInfoObject.y;
                tempNoteEntryForm.note.X = noteInfoObject.x;
                tempNoteEntryForm.text = tempNoteEntryForm.noteTextBox.Text = noteInfoObject.noteText;
                tempNoteEntryForm.noteNumber = i;

                tempNoteEntryForm.note.Text = tempNoteEntryForm.noteNumber.ToString();
                tempNoteEntryForm.note.ToolTip = tempNoteEntryForm.text;
                tempNoteEntryForm.includeTimeStampCheckBox.Checked = noteInfoObject.IncludeTimeStampCheckBoxChecked;
                noteEntryFormsList.Add(tempNoteEntryForm);
                i++;
            }

            graphOptionsFormObject = new SetGraphOptionsForm();
            graphOptionsFormObject.A4RadioButton.Checked = GraphWindowFormSerializableDataObject.graphOptionsFormObjectA4RadioButtonChecked;
            graphOptionsFormObject.A3RadioButton.Checked = !GraphWindowFormSerializableDataObject.graphOptionsFormObjectA4RadioButtonChecked;

            // Built without saved defaults; the saved radio-button states and reduction index are
            // applied right after.
            reportOptionsFormObject = new SetReportOptionsForm(this);

            reportOptionsFormObject.printAllDataRadioButton.Checked = GraphWindowFormSerializableDataObject.printAllDataRadioButtonChecked;
            reportOptionsFormObject.printReducedDataRadioButton.Checked = GraphWindowFormSerializableDataObject.printReducedDataRadioButtonChecked;
            reportOptionsFormObject.dataReductionComboBox.SelectedIndex = GraphWindowFormSerializableDataObject.dataReductionComboBoxSelectedIndex;

            try
            {
                int i1 = 0;
                reportOptionsFormObject.numberOfAttachments = 0;
                // Sections are matched to controls by position. A row past index 4 with a
                // non-empty file label counts as an attachment and is made visible, so saved
                // labels at indexes 5 and 6 give numberOfAttachments = 2. If the saved list is
                // null or longer than the control list, the exception stops the loop and the rows
                // already copied are kept.
                foreach (GraphWindowFormSerializableDataClass.sectionVariables xSection in GraphWindowFormSerializableDataObject.sectionVariablesList)
                {
                    reportOptionsFormObject.sectionControlList[i1].rowNumber = xSection.rowNumber;
                    reportOptionsFormObject.sectionControlList[i1].excludeCheckBox.Checked = xSection.excluded;
                    reportOptionsFormObject.sectionControlList[i1].itemLabel.Text = xSection.itemLabel;
                    reportOptionsFormObject.sectionControlList[i1].fileLabel.Text = xSection.fileLabel;

                    if (reportOptionsFormObject.sectionControlList[i1].fileLabel.Text.Count() > 0 && i1 > 4)
                    {
                        reportOptionsFormObject.sectionControlList[i1].Visible = true;
                        reportOptionsFormObject.numberOfAttachments++;
                    }

                    ++i1;
                }
            }
            catch
            {
                // no old option to load for backwards compatiblity
            }

            // Lays the rows out again after the loop, once the saved row numbers and visibility
            // are in place.
            reportOptionsFormObject.setRowPosition();

            try
            {
                myGuid = GraphWindowFormSerializableDataObject.reportGuid;
            }
            catch
            {
                myGuid = Guid.Empty;
            }

            loadVersionText();
        }

        /// <summary> Gets the version from the assembly name and adds it to the title bar. </summary>
        private void loadVersionText()
        {
            Assembly execObj = Assembly.GetExecutingAssembly();
            string fullNameString = execObj.FullName;
            string[] stringSplit = fullNameString.Split(' ');
            string[] commaString;
            string[] fourPart;
            string softwareVersion;

            commaString = stringSplit[1].Split(',');
            softwareVersion = commaString[0];
            fourPart = softwareVersion.Split('=');
            softwareVersion = fourPart[1];
            Text = "Pressure Test Data Management Revision: " + softwareVersion;
        }

        private Logging_Run importedlogging_Run;

        /// <summary>
        /// Cached from ChartAreas[0] in both constructors right after the controls are built.
        /// </summary>
        public ChartArea pressureTemperatureChartArea;
        /// <summary>
        /// The restore path reads its first and last points for the log-wide min and max and to
        /// anchor restored notes.
        /// </summary>
        public Series primaryPressureSeries;
        private Series pressureSeriesInTestWindow;

        /// <summary>
        /// Their Y values come from the saved alarm values, and their visibility follows the alarm
        /// menu text.
        /// </summary>
        private HorizontalLineAnnotation HiAlarmLine;
        private HorizontalLineAnnotation LoAlarmLine;
        /// <summary>
        /// When the test window is hidden, these are set to the first and last primary pressure
        /// points to bound the min and max search.
        /// </summary>
        private DataPoint startOfTestPoint;
        private DataPoint endOfTestPoint;

        public DateTime startOfTestDateTime;
        public DateTime endOfTestDateTime;
        public DateTime startOfLogDateTime;
        public DateTime endOfLogDateTime;

        public GraphableParameterClass pressureForPrimaryLoggingRun;
        public GraphableParameterClass sensorA_ForPrimaryLoggingRun;
        public GraphableParameterClass sensorB_ForPrimaryLoggingRun;

        /// <summary>
        /// Used both as the label suffix and as the key into the pressure conversion dictionary, so
        /// it must match a key there.
        /// </summary>
        public string finalpressureunitstring;

        private testReportDataSet testReportDataSetObject;

        private OpenFileDialog openDataFileDialog;
        private Panel chartPanel;
        private Label label3;
        private Panel logPanel;
        private Label logInformationPanel;
        private Label alarmSettingsLabel;
        private Label minMaxLabel;
        private Label label5;
        private Label label4;
        private Panel panel19;
        private Panel panel20;
        private Panel panel21;
        private Panel panel22;
        private Panel panel11;
        private Panel panel16;
        private Panel panel17;
        private Panel panel18;
        private ToolStripMenuItem addANoteToolStripMenuItem;
        private ToolStripMenuItem previewNotesPageToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem previewReportToolStripMenuItem;
        public MenuStrip menuStrip1;

        private int graphPageNumber;

        private Panel panel2;
        private Panel panel6;
        private Panel panel14;
        private Panel panel15;
        private AxAcroPDFLib.AxAcroPDF pdfPreview;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem1;

        public Label sourceFileLabel;
        public Label clientJobLabel;
        public Chart pressureTemperatureChart;

        /// <summary>
        /// The pressure labels in this group are formatted with ResolutionInChosenUnit decimals
        /// followed by finalpressureunitstring.
        /// </summary>
        public Label startTimeOfTestLabel;
        public Label endTimeOfTestLabel;
        public Label testElapsedTimeLabel;
        public Label totalElapsedTimeLabel;
        public Label highAlarmLabel;
        public Label lowAlarmLabel;
        public Label maxTestPressureLabel;
        public Label minTestPressureLabel;
        public Label dateOfTestLabel;
        public Label startOfLogLabel;
        public Label endOfLogLabel;
        public Label makeModelSerialNumberLabel;
        public Label rangeLabel;
        public ToolStripMenuItem setAlarmsToolStripMenuItem;
        public ToolStripMenuItem setToolStripMenuItem;
        /// <summary>
        /// Its Text is the alarm state: "Hide" means the alarm lines and panel are shown, and any
        /// other text hides them.
        /// </summary>
        public ToolStripMenuItem showAlarmsToolStripMenuItem;
        /// <summary>
        /// Its Text is the test-window state: text containing "Show" means the window, both test
        /// lines and their panel are hidden.
        /// </summary>
        public ToolStripMenuItem showTestWindowToolStripMenuItem;
        private FileSystemWatcher fileSystemWatcher1;
        public ReportViewer reportViewer2;
        public ReportViewer reportViewer1;
        /// <summary>
        /// Text containing "Hide" means point markers are on, and the restore path then gives every
        /// series a circle marker.
        /// </summary>
        public ToolStripMenuItem showPointsToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripMenuItem exportToolStripMenuItem1;
        private ToolStripMenuItem addFileToolStripMenuItem;
        private Panel graphKeyPanel;
        public Label label1;
        private ToolStripMenuItem consultSoftwareGuideBeforeUseToolStripMenuItem;
        private ToolStripMenuItem changeUnitsToolStripMenuItem;
        private ToolStripMenuItem importDataFiledatToolStripMenuItem;
        private ToolStripMenuItem useTestWindowToTrimDataToolStripMenuItem;
        private ToolStripMenuItem returnHiddenNotesToGraphToolStripMenuItem;
        public Panel alarmsPanel;
        public Panel minMaxPanel;
        public Panel testWindowPanel;
        public ToolStripMenuItem customerInfoToolStripMenuItem;
        public ToolStripMenuItem testWindowToolStripMenuItem;
        public ToolStripMenuItem alarmsToolStripMenuItem;
        public ToolStripMenuItem notesUnitsToolStripMenuItem;
        public ToolStripMenuItem viewDataToolStripMenuItem;
        public ToolStripMenuItem reportToolStripMenuItem;
        public ToolStripMenuItem graphToolStripMenuItem;
        public ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem appendixToolStripMenuItem;
        public ToolStripMenuItem advancedToolStripMenuItem;
        private ToolStripMenuItem enableMinorTickMarksToolStripMenuItem;
        public Label TagInfoLabel;
        private ToolStripMenuItem overrideResolutionToolStripMenuItem;
    }
}
