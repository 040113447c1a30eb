/*
 * Shows a PDF in an embedded Acrobat viewer control and loads the given file path as soon as the
 * form is built.
 */
using System.Windows.Forms;

namespace Hydro_Test_Software
{
    public partial class PreviewPDF_Form : Form
    {
        public PreviewPDF_Form(string FileName)
        {
            InitializeComponent();
            this.pdfPreview.src = FileName;
            this.pdfPreview.LoadFile(FileName);
            this.pdfPreview.Refresh();
        }
    }
}
