namespace Hydro_Test_Software
{
    partial class PreviewPDF_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewPDF_Form));
            this.pdfPreview = new AxAcroPDFLib.AxAcroPDF();
            ((System.ComponentModel.ISupportInitialize)(this.pdfPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pdfPreview
            // 
            this.pdfPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfPreview.Enabled = true;
            this.pdfPreview.Location = new System.Drawing.Point(0, 0);
            this.pdfPreview.Name = "pdfPreview";
            this.pdfPreview.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pdfPreview.OcxState")));
            this.pdfPreview.Size = new System.Drawing.Size(1264, 670);
            this.pdfPreview.TabIndex = 0;
            // 
            // PreviewPDF_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 670);
            this.Controls.Add(this.pdfPreview);
            this.Name = "PreviewPDF_Form";
            ((System.ComponentModel.ISupportInitialize)(this.pdfPreview)).EndInit();
            this.ResumeLayout(false);
        }

        private AxAcroPDFLib.AxAcroPDF pdfPreview;
    }
}
