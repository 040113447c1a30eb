using System;
using System.Globalization;
using System.Windows.Forms;

namespace Serial_Port_Example
{
    /// <summary>
    /// Edits the gauge's custom unit: its name and its factor (custom units per psi). The caller
    /// sends customUnitsName and customUnitsFactor to the gauge when sendDataToDevice is true.
    /// </summary>
    public partial class deviceOptionsForm : Form
    {
        public string customUnitsName;
        public float customUnitsFactor;
        public bool sendDataToDevice = false;

        public deviceOptionsForm(string name, float factor)
        {
            InitializeComponent();
            customUnitsName = name;
            customUnitsFactor = factor;
            customUnitsNameTextBox.Text = name;
            customUnitsFactorTextBox.Text = factor.ToString(CultureInfo.CurrentCulture);
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            float factor;
            // The factor is typed in the PC's own number format.
            if (!float.TryParse(customUnitsFactorTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out factor))
            {
                MessageBox.Show("Enter a number for the factor.");
                return;
            }
            customUnitsName = customUnitsNameTextBox.Text;
            customUnitsFactor = factor;
            sendDataToDevice = true;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            sendDataToDevice = false;
            Close();
        }
    }
}
