using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Shown on connecting to a gauge that is not activated. Activate sends "FACT:ACTI <key>" on
    /// the open port and shows the gauge's answer; the home page's upload limit stays as it is.
    /// </summary>
    public partial class ActivationKeyForm : Form
    {
        private SerialPort serialPort;

        public ActivationKeyForm(SerialPort serialPort)
        {
            InitializeComponent();
            this.serialPort = serialPort;
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            try
            {
                serialPort.WriteLine("FACT:ACTI " + activationKeyTextBox.Text.Trim());
                answerLabel.Text = "Device answered: " + serialPort.ReadTo("\r");
            }
            catch (Exception MyException)
            {
                answerLabel.Text = MyException.Message;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
