using System;
using System.Globalization;
using System.Windows.Forms;

namespace Data_Management_Software
{
    /// <summary>
    /// Picks the start and end of the test window; the graph window reads both pickers when the
    /// form closes.
    /// </summary>
    public partial class SetTestWindowTimesForm : Form
    {
        public SetTestWindowTimesForm(GraphWindowForm graphWindowForm)
        {
            InitializeComponent();
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            startDateTimePicker.CustomFormat = endDateTimePicker.CustomFormat = format.ShortDatePattern + " " + format.LongTimePattern;
            startDateTimePicker.Value = graphWindowForm.startOfTestDateTime;
            endDateTimePicker.Value = graphWindowForm.endOfTestDateTime;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (endDateTimePicker.Value < startDateTimePicker.Value)
            {
                MessageBox.Show("The end of the test must not be before its start");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
