using System;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// F1 on the home page: a text that getRelevantDevicePorts accepts in a port's caption, so a
    /// gauge on a port with an unlisted driver name is probed too. comPortString stays null when
    /// the form is closed without OK.
    /// </summary>
    public partial class AddFreindlyNameForm : Form
    {
        public string comPortString;

        public AddFreindlyNameForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            comPortString = friendlyNameTextBox.Text.Trim();
            Close();
        }
    }
}
