namespace Hydro_Test_Software
{
    partial class PreviewPointsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.testReportDataSet1 = new Hydro_Test_Software.testReportDataSet();
            this.testReportDataSet2 = new Hydro_Test_Software.testReportDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.testReportDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testReportDataSet2)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "PointsDataSet";
            reportDataSource1.Value = null;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Hydro_Test_Software.PointsReport.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.ShowFindControls = false;
            this.reportViewer1.ShowRefreshButton = false;
            this.reportViewer1.ShowStopButton = false;
            this.reportViewer1.Size = new System.Drawing.Size(1264, 670);
            this.reportViewer1.TabIndex = 0;
            // 
            // testReportDataSet1
            // 
            this.testReportDataSet1.DataSetName = "testReportDataSet";
            this.testReportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // testReportDataSet2
            // 
            this.testReportDataSet2.DataSetName = "testReportDataSet";
            this.testReportDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // PreviewPointsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 670);
            this.Controls.Add(this.reportViewer1);
            this.Name = "PreviewPointsForm";
            this.Text = "pointsPreviewForm";
            this.Load += new System.EventHandler(this.pointsPreviewForm_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.testReportDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testReportDataSet2)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private testReportDataSet testReportDataSet1;
        private testReportDataSet testReportDataSet2;
    }
}
