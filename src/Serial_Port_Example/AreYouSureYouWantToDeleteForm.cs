using System;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Asks before the gauge's memory is deleted. YesDeleteData is true only when Yes was clicked.
    /// </summary>
    public partial class AreYouSureYouWantToDeleteForm : Form
    {
        public bool YesDeleteData = false;

        public AreYouSureYouWantToDeleteForm()
        {
            InitializeComponent();
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            YesDeleteData = true;
            Close();
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            YesDeleteData = false;
            Close();
        }
    }
}
