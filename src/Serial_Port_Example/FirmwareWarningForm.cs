using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Offers the firmware file that getFirmwareFileNameOrStatus found ("<type> Rev <n>.txt") to
    /// the connected gauge. Yes sends "FACT:FIRM <n>", then every line of the file (the last line
    /// is "q"), waits for the gauge's ACK and sets DataLoggingHomePage.justReprogrammed, so that
    /// ConnectToDevice rescans the gauge.
    /// </summary>
    public partial class FirmwareWarningForm : Form
    {
        private string firmwareFileName;
        private string fileRevision;
        private SerialPort serialPort;

        public FirmwareWarningForm(GaugeId gaugeId, string firmwareFile, SerialPort serialPort)
        {
            InitializeComponent();
            firmwareFileName = firmwareFile;
            this.serialPort = serialPort;
            // "Hydro Rev 2.5.txt" gives "2.5", as getFirmwareFileNameOrStatus reads it.
            fileRevision = Path.GetFileNameWithoutExtension(firmwareFile).Split(' ').Last();
            deviceRevisionLabel.Text = "Device firmware revision: " + gaugeId.FirmwareRevision;
            fileRevisionLabel.Text = "Available firmware revision: " + fileRevision;
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            yesButton.Enabled = false;
            noButton.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                string[] firmwareLines = File.ReadAllLines(firmwareFileName);
                if (!serialPort.IsOpen)
                {
                    serialPort.Open();
                }
                serialPort.DiscardInBuffer();
                serialPort.WriteLine("FACT:FIRM " + fileRevision);
                foreach (string firmwareLine in firmwareLines)
                {
                    serialPort.WriteLine(firmwareLine);
                }
                // The gauge answers once it has the whole file.
                serialPort.ReadTimeout = 20000;
                string reply = serialPort.ReadTo("\r");
                serialPort.ReadTimeout = 1000;
                serialPort.Close();
                if (reply != "ACK")
                {
                    throw new IOException("The device did not accept the firmware: " + reply);
                }
                DataLoggingHomePage.justReprogrammed = true;
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The device firmware was updated to revision " + fileRevision + ".");
            }
            catch (Exception MyException)
            {
                Cursor.Current = Cursors.Default;
                if (serialPort.IsOpen)
                    serialPort.Close();
                MessageBox.Show(MyException.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Close();
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
