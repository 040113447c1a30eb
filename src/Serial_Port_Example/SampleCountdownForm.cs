using System;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Shown when the gauge's memory holds more than one upload can take. StopLogging is true only
    /// when Stop Logging was clicked; the home page then stops the session and uploads again.
    /// </summary>
    public partial class SampleCountdownForm : Form
    {
        public bool StopLogging = false;

        public SampleCountdownForm(int numberOfSamples)
        {
            InitializeComponent();
            messageLabel.Text = "The device holds " + numberOfSamples.ToString() + " bytes more than can be uploaded. Stop logging to upload what fits?";
        }

        private void stopLoggingButton_Click(object sender, EventArgs e)
        {
            StopLogging = true;
            Close();
        }

        private void continueLoggingButton_Click(object sender, EventArgs e)
        {
            StopLogging = false;
            Close();
        }
    }
}
