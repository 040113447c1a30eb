using System;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Asked when an upload finds the gauge logging. Action stays "None" until a button is
    /// clicked: "Cancel", or on Continue "Upload and Continue" when uploadPartialRadioButton is
    /// checked and otherwise "Stop and Upload". Under 60 samples the home page hides both choices
    /// and shows IfYouContinueLabel instead, so Continue stops the session.
    /// </summary>
    public partial class LoggingInProgressForm : Form
    {
        public string Action = "None";

        public LoggingInProgressForm()
        {
            InitializeComponent();
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            if (uploadPartialRadioButton.Checked)
            {
                Action = "Upload and Continue";
            }
            else
            {
                Action = "Stop and Upload";
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Action = "Cancel";
            Close();
        }
    }
}
