using System;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Asks for the name of the port to connect to; the home page reads COM_PortTextBox after the
    /// form closes.
    /// </summary>
    public partial class ManualConnectForm : Form
    {
        public ManualConnectForm()
        {
            InitializeComponent();
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
