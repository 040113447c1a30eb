/*
 * Captures a graph window's state into plain public fields so it can be serialized and rebuilt
 * later. It holds the graphed run and imported runs, job-information texts, test-window line
 * positions, alarm limits, menu captions, notes, page and report options, report section rows and
 * the report's Guid. The form-taking constructor reads each control once. Where an options form
 * was never created, it stores fixed defaults instead. The parameterless constructor leaves every
 * field at its default for a serializer to fill.
 */
using System;
using System.Collections.Generic;
using Hydro_Test_Software;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;


namespace Hydro_Test_Software
{
    [Serializable()]
    public class GraphWindowFormSerializableDataClass
    {
        /// <summary>
        /// The run shown in the window; the constructor stores the form's own object, not a copy of
        /// it.
        /// </summary>
        public Logging_Run Logging_RunObject;
        /// <summary>
        /// X positions of the start and end test-window lines; only X is kept, none of the lines'
        /// other properties.
        /// </summary>
        public double StartTestLineLineX;
        public double EndTestLineLineX;
        public double HiAlarmValue;
        public double LoAlarmValue;

        /// <summary>
        /// Captions of the window's menu items as they read when saved, kept as text rather than as
        /// on/off flags.
        /// </summary>
        public string showAlarmsToolStripMenuItemText;
        public string showTestWindowToolStripMenuItem;
        public string showPointMarkersText;

        public string whichSignOffSheetAreWeUsingMenuItemText;

        public bool graphOptionsFormObjectA4RadioButtonChecked;

        public bool printAllDataRadioButtonChecked;
        public bool printNoDataRadioButtonChecked;
        public bool printReducedDataRadioButtonChecked;
        public int dataReductionComboBoxSelectedIndex;
        public bool SetExportOptionsFormObjectAllRadioButtonChecked;
        public bool SetExportOptionsFormObjectReportOnlyRadioButtonChecked;
        public bool SetExportOptionsFormObjectgraphOnlyRadioButtonChecked;
        public bool showTickMarks;

        //jobInfoFormObject
        public string jobTitleComboBoxText = "";
        /// <summary>
        /// The job-information texts start as empty strings and stay so when the window has no job
        /// information form.
        /// </summary>
        public string clientNameComboBoxText = "";
        public string projectTitleComboBoxText = "";
        public string locationLine1ComboBoxText = "";
        public string locationLine2ComboBoxText = "";
        public string PO_TextBoxText = "";
        public string yourCompanyComboBoxText = "";
        public string yourCompanyAddress1ComboBoxText = "";
        public string yourCompanyAddress2ComboBoxText = "";
        public string technicainsComboBoxText = "";
        public string whichCoverSheetAreWeUsingMenuItemText = "";
        public String coverSheetURL = "";
        public String signOffSheetURL = "";

        /// <summary>
        /// Runs imported alongside the main one; the constructor replaces this initial empty list
        /// with the form's own list.
        /// </summary>
        public List<Logging_Run> importedLoggingRuns = new List<Logging_Run>();

        /// <summary>
        /// Section rows are filled only from a report options form, and notes get one entry per
        /// note form.
        /// </summary>
        public List<sectionVariables> sectionVariablesList = new List<sectionVariables>();
        public List<NoteInformationClass> noteInformationList = new List<NoteInformationClass>();

        /// <summary>
        /// One report section row as the report options form shows it: its row number, whether it
        /// is excluded, and its item and file label texts.
        /// </summary>
        [Serializable()]
        public struct sectionVariables
        {
            public int rowNumber;
            public bool excluded;
            public string itemLabel;
            public string fileLabel;
        }


        /// <summary>
        /// Copied from the window's myGuid as the constructor's last step.
        /// </summary>
        public Guid reportGuid;

        /// <summary>
        /// Leaves every field at its initializer value, so a serializer can create the object
        /// before filling it.
        /// </summary>
        public GraphWindowFormSerializableDataClass()
        {

        }


        /// <summary>
        /// The window's StartTestLine, EndTestLine, menu items and note list are read without null
        /// checks. The job information, graph options and report options forms may each be null.
        /// </summary>
        public GraphWindowFormSerializableDataClass(Data_Management_Software.GraphWindowForm GraphWindowFormObject)
        {
            Logging_RunObject = GraphWindowFormObject.loggingRun;
            // Shares the form's list rather than copying it, so runs added to the form afterwards
            // also appear here.
            importedLoggingRuns = GraphWindowFormObject.importedLoggingRuns;

            // With no job information form, the job-information fields keep their empty-string
            // defaults.
            if (GraphWindowFormObject.jobInfoFormObject != null)
            {
                jobTitleComboBoxText = GraphWindowFormObject.jobInfoFormObject.jobTitleComboBox.Text;
                clientNameComboBoxText = GraphWindowFormObject.jobInfoFormObject.clientNameComboBox.Text;
                projectTitleComboBoxText = GraphWindowFormObject.jobInfoFormObject.projectTitleComboBox.Text;
                locationLine1ComboBoxText = GraphWindowFormObject.jobInfoFormObject.locationLine1ComboBox.Text;
                locationLine2ComboBoxText = GraphWindowFormObject.jobInfoFormObject.locationLine2ComboBox.Text;
                PO_TextBoxText = GraphWindowFormObject.jobInfoFormObject.PO_TextBox.Text;
                yourCompanyComboBoxText = GraphWindowFormObject.jobInfoFormObject.yourCompanyComboBox.Text;
                yourCompanyAddress1ComboBoxText = GraphWindowFormObject.jobInfoFormObject.yourCompanyAddress1ComboBox.Text;
                yourCompanyAddress2ComboBoxText = GraphWindowFormObject.jobInfoFormObject.yourCompanyAddress2ComboBox.Text;
                technicainsComboBoxText = GraphWindowFormObject.jobInfoFormObject.technicainsComboBox.Text;
            }

            StartTestLineLineX = GraphWindowFormObject.StartTestLine.line.X;
            EndTestLineLineX = GraphWindowFormObject.EndTestLine.line.X;
            showTestWindowToolStripMenuItem = GraphWindowFormObject.showTestWindowToolStripMenuItem.Text;
            showAlarmsToolStripMenuItemText = GraphWindowFormObject.showAlarmsToolStripMenuItem.Text;
            HiAlarmValue = GraphWindowFormObject.HiAlarmValue;
            LoAlarmValue = GraphWindowFormObject.LoAlarmValue;
            showPointMarkersText = GraphWindowFormObject.showPointsToolStripMenuItem.Text;

            // Notes are numbered from 1 in the order of the form's note list; for example, the
            // third note form gets noteNumber 3.
            int i = 1;
            foreach (Data_Management_Software.noteEntryForm noteEntryFormObject in GraphWindowFormObject. noteEntryFormsList)
            {
                NoteInformationClass noteInformationClassObject = new NoteInformationClass();
                noteInformationClassObject.noteNumber = i;
                noteInformationClassObject.y = noteEntryFormObject.note.Y;
                noteInformationClassObject.x = noteEntryFormObject.note.X;
                noteInformationClassObject.noteText = noteEntryFormObject.noteTextBox.Text.Trim();
                noteInformationClassObject.IncludeTimeStampCheckBoxChecked = noteEntryFormObject.includeTimeStampCheckBox.Checked;
                noteInformationList.Add(noteInformationClassObject);
                i++;
            }


            if (GraphWindowFormObject.graphOptionsFormObject != null)
            {
                graphOptionsFormObjectA4RadioButtonChecked = GraphWindowFormObject.graphOptionsFormObject.A4RadioButton.Checked;
            }
            else
            {
                // A window whose graph options form was never created is saved as A4.
                graphOptionsFormObjectA4RadioButtonChecked = true;
            }


            if (GraphWindowFormObject.reportOptionsFormObject != null)
            {
                printAllDataRadioButtonChecked = GraphWindowFormObject.reportOptionsFormObject.printAllDataRadioButton.Checked;
                printReducedDataRadioButtonChecked = GraphWindowFormObject.reportOptionsFormObject.printReducedDataRadioButton.Checked;
                dataReductionComboBoxSelectedIndex = GraphWindowFormObject.reportOptionsFormObject.dataReductionComboBox.SelectedIndex;
            }
            else
            {
                // Without a report options form, the saved choice is all data with the first
                // reduction entry selected.
                printAllDataRadioButtonChecked = true;
                printReducedDataRadioButtonChecked = false;
                dataReductionComboBoxSelectedIndex = 0;
            }



            // Section rows come only from an existing report options form; otherwise
            // sectionVariablesList stays empty.
            if (GraphWindowFormObject.reportOptionsFormObject != null)
            {
                foreach (sectionControl sectionControlObject in GraphWindowFormObject.reportOptionsFormObject.sectionControlList)
                {
                    sectionVariables sectionVariablesObject = new sectionVariables();
                    sectionVariablesObject.rowNumber = sectionControlObject.rowNumber;
                    sectionVariablesObject.excluded = sectionControlObject.excludeCheckBox.Checked;
                    sectionVariablesObject.itemLabel = sectionControlObject.itemLabel.Text;
                    sectionVariablesObject.fileLabel = sectionControlObject.fileLabel.Text;
                    sectionVariablesList.Add(sectionVariablesObject);
                }
            }
            reportGuid = GraphWindowFormObject.myGuid;

        }



    }



}
