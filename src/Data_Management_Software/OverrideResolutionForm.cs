using System;
using System.Linq;
using System.Windows.Forms;
using Hydro_Test_Software;
using Serial_Port_Example;

namespace Data_Management_Software
{
    /// <summary>
    /// Sets the decimals shown for pressure and temperature (None is -99, no override) and reopens
    /// the run in a new graph window from the closed window's state.
    /// </summary>
    public partial class OverrideResolutionForm : Form
    {
        private GraphWindowForm graphWindowForm;

        public OverrideResolutionForm(GraphWindowForm graphWindowForm, Logging_Run loggingRun)
        {
            InitializeComponent();
            this.graphWindowForm = graphWindowForm;
            // Item 0 is None, item n + 1 is n decimals; only 0 to 3 are applied by the graph.
            pressureResolutionComboBox.SelectedIndex = (DataLoggingHomePage.overridePressureResolution >= 0 && DataLoggingHomePage.overridePressureResolution < 4) ? DataLoggingHomePage.overridePressureResolution + 1 : 0;
            temperatureResolutionComboBox.SelectedIndex = (DataLoggingHomePage.overrideTemperatureResolution >= 0 && DataLoggingHomePage.overrideTemperatureResolution < 4) ? DataLoggingHomePage.overrideTemperatureResolution + 1 : 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DataLoggingHomePage.overridePressureResolution = pressureResolutionComboBox.SelectedIndex == 0 ? -99 : pressureResolutionComboBox.SelectedIndex - 1;
            DataLoggingHomePage.overrideTemperatureResolution = temperatureResolutionComboBox.SelectedIndex == 0 ? -99 : temperatureResolutionComboBox.SelectedIndex - 1;

            GraphWindowFormSerializableDataClass graphWindowFormSerializableDataObject = new GraphWindowFormSerializableDataClass(graphWindowForm);
            Hide();
            GraphWindowForm newGraphWindowForm = new GraphWindowForm(graphWindowFormSerializableDataObject, graphWindowForm.sourceFileLabel.Text.Split(':').Last().Trim());
            newGraphWindowForm.ShowDialog();
            Close();
        }
    }
}
