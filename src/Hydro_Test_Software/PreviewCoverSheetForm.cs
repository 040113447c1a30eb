/*
 * Shows a print-layout preview of the cover sheet report, whose embedded report is set in the
 * designer. The Load handler copies the job info form's current field values into a one-row
 * JobInfo table in a data set owned by this form. It binds that table to the report and passes the
 * PO number as a separate report parameter. Because the copy happens only at load, edits made to
 * the job info form after the preview opens do not reach it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Hydro_Test_Software
{
    public partial class PreviewCoverSheetForm : Form
    {
        private SetJobInfoForm jobInfoFormObject;
        private testReportDataSet testReportDataSetObject = new testReportDataSet();

        /// <summary>
        /// The cover sheet is filled from the job info form as it stands when the preview opens.
        /// </summary>
        public PreviewCoverSheetForm(SetJobInfoForm inputJobInfoFormObject)
        {
            InitializeComponent();
            jobInfoFormObject = inputJobInfoFormObject;
        }

        private void previewCoverSheetForm_Load(object sender, EventArgs e)
        {
            // The data set is created with this form and starts empty, so after this row is added
            // the JobInfo source holds only this row, with every field trimmed.
            testReportDataSet.JobInfoRow localJobInfoRow = testReportDataSetObject.JobInfo.NewJobInfoRow();
            localJobInfoRow.jobTitle = jobInfoFormObject.jobTitleComboBox.Text.Trim();
            localJobInfoRow.clientName = jobInfoFormObject.clientNameComboBox.Text.Trim();
            localJobInfoRow.projectTitle = jobInfoFormObject.projectTitleComboBox.Text.Trim();
            localJobInfoRow.locationLine1 = jobInfoFormObject.locationLine1ComboBox.Text.Trim();
            localJobInfoRow.locationLine2 = jobInfoFormObject.locationLine2ComboBox.Text.Trim();
            localJobInfoRow.yourCompany = jobInfoFormObject.yourCompanyComboBox.Text.Trim();
            localJobInfoRow.yourCompanyAddress1 = jobInfoFormObject.yourCompanyAddress1ComboBox.Text.Trim();
            localJobInfoRow.yourCompanyAddress2 = jobInfoFormObject.yourCompanyAddress2ComboBox.Text.Trim();
            localJobInfoRow.technician = jobInfoFormObject.technicainsComboBox.Text.Trim();
            testReportDataSetObject.JobInfo.AddJobInfoRow(localJobInfoRow);

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("JobInfo", testReportDataSetObject.JobInfo));
            // The PO number is not a column of the JobInfo row, so it reaches the report as the
            // PO_Field parameter instead.
            reportViewer1.LocalReport.SetParameters(new ReportParameter("PO_Field", jobInfoFormObject.PO_TextBox.Text.Trim()));
            reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer1.ZoomMode = ZoomMode.Percent;
            // Rendering comes last so that the data source and the parameter are already in place
            // when the report is processed.
            reportViewer1.RefreshReport();
        }
    }
}
