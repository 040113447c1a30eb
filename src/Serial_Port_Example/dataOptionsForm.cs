using System;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Chooses between session data and tagged data, and whether the logging parameters panel is
    /// shown. The home page keeps one instance, sets the radio buttons from the saved settings and
    /// saves them again after each ShowDialog.
    /// </summary>
    public partial class dataOptionsForm : Form
    {
        public dataOptionsForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
