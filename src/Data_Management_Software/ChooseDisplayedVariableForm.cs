/*
 * Shows one check box per variable of a Logging_Run, labelled from the run's temperature and
 * external-ambient flags and preset from its Show flags, then copies the boxes back into those
 * flags when OK is pressed; closing any other way leaves the run unchanged.
 */
using System;
using System.Windows.Forms;
using Hydro_Test_Software;

namespace Data_Management_Software
{
    /// <summary>
    /// Picks which of an imported run's variables are graphed.
    /// </summary>
    public partial class ChooseDisplayedVariableForm : Form
    {
        private Logging_Run loggingRun;

        public ChooseDisplayedVariableForm(Logging_Run loggingRun)
        {
            InitializeComponent();
            this.loggingRun = loggingRun;

            // The names are those the graph gives the run's series.
            firstVariableCheckBox.Text = loggingRun.FirstMeasuredQuantityIsTemperature ? "Temperature" : "Pressure";
            secondVariableCheckBox.Text = loggingRun.Header.ExternalAmbient ? "RTD A" : "Ambient";
            thirdVariableCheckBox.Text = loggingRun.Header.ExternalAmbient ? "RTD B" : "RTD";
            // With two or fewer variables the third box is hidden, yet its preset Checked state is
            // still written back on OK.
            thirdVariableCheckBox.Visible = loggingRun.DeviceNumberOfVarariables > 2;

            firstVariableCheckBox.Checked = loggingRun.ShowFirstVariable;
            secondVariableCheckBox.Checked = loggingRun.ShowSecondVariable;
            thirdVariableCheckBox.Checked = loggingRun.ShowThirdVariable;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            loggingRun.ShowFirstVariable = firstVariableCheckBox.Checked;
            loggingRun.ShowSecondVariable = secondVariableCheckBox.Checked;
            loggingRun.ShowThirdVariable = thirdVariableCheckBox.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
