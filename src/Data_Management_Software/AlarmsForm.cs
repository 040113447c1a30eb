/*
 * Shows the given alarms as fixed-point text at the run's resolution; on OK it parses both boxes,
 * rounds them to that many decimals, requires high above low, and only then writes them into the
 * GraphWindowForm passed in and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Data_Management_Software
{
    /// <summary>
    /// Edits the high and low alarms at the run's resolution and writes them to the graph window.
    /// </summary>
    public partial class AlarmsForm : Form
    {
        private GraphWindowForm graphWindowForm;
        private int resolution;

        public AlarmsForm(double hi, double lo, int resolution, GraphWindowForm graphWindowForm)
        {
            InitializeComponent();
            this.graphWindowForm = graphWindowForm;
            // Get_Resolution can return -1, which shows as whole numbers.
            this.resolution = Math.Max(resolution, 0);
            hiAlarmTextBox.Text = hi.ToString("F" + this.resolution);
            loAlarmTextBox.Text = lo.ToString("F" + this.resolution);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double hi, lo;
            if (!double.TryParse(hiAlarmTextBox.Text, out hi) || !double.TryParse(loAlarmTextBox.Text, out lo))
            {
                MessageBox.Show("Enter a number for each alarm");
                return;
            }

            // Away-from-zero rounding sends 10.25 at resolution 1 to 10.3, where default rounding
            // would give 10.2.
            hi = Math.Round(hi, resolution, MidpointRounding.AwayFromZero);
            lo = Math.Round(lo, resolution, MidpointRounding.AwayFromZero);
            // The check runs after rounding, so 5.01 and 5.04 at resolution 1 both become 5.0 and
            // are rejected.
            if (hi <= lo)
            {
                MessageBox.Show("The high alarm must be above the low alarm");
                return;
            }

            graphWindowForm.HiAlarmValue = hi;
            graphWindowForm.LoAlarmValue = lo;
            DialogResult = DialogResult.OK;
        }
    }
}
