// Stand-in for the PDF viewer ActiveX (AxAcroPDFLib / AcroPDFLib, a host program; see README): a plain
// control that shows the loaded file's path and its page count.
using System.Windows.Forms;

namespace AcroPDFLib
{
    public interface IAcroAXDocShim { }
}

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Label, System.ComponentModel.ISupportInitialize
    {
        public string src { get; set; }
        public AxHost.State OcxState { get; set; }

        public bool LoadFile(string fileName)
        {
            src = fileName;
            int pages = 0;
            try
            {
                using (var reader = new iTextSharp.text.pdf.PdfReader(fileName)) pages = reader.NumberOfPages;
            }
            catch (System.Exception) { }
            Text = fileName + System.Environment.NewLine + pages + " page(s)";
            return pages > 0;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
