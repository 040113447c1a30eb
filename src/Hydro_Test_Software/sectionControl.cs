using System;
using System.Windows.Forms;

namespace Hydro_Test_Software
{
    /// <summary>
    /// One row of the report options: the section's name, the PDF file that holds it, whether it is
    /// left out, and buttons that move it up or down the report.
    /// </summary>
    public partial class sectionControl : UserControl
    {
        public int rowNumber;

        public sectionControl()
        {
            InitializeComponent();
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            ((SetReportOptionsForm)FindForm()).moveRow(this, -1);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            ((SetReportOptionsForm)FindForm()).moveRow(this, 1);
        }
    }
}
