using System;
using System.Linq;
using System.Windows.Forms;
using Hydro_Test_Software;
using Serial_Port_Example;

namespace Data_Management_Software
{
    /// <summary>
    /// Picks the pressure unit and reopens the run in a new graph window in that unit, from the
    /// closed window's state.
    /// </summary>
    public partial class changeUnitsForm : Form
    {
        private GraphWindowForm graphWindowForm;
        private Logging_Run loggingRun;

        public changeUnitsForm(GraphWindowForm graphWindowForm, Logging_Run loggingRun)
        {
            InitializeComponent();
            this.graphWindowForm = graphWindowForm;
            this.loggingRun = loggingRun;
            DataLoggingHomePage.BindDataToUnitsComboBox(unitsComboBox);
            unitsComboBox.SelectedValue = loggingRun.FinalPressureUnits;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double oldFactor = DataLoggingHomePage.PressureConversionDictionary[graphWindowForm.finalpressureunitstring];
            loggingRun.FinalPressureUnits = (int)unitsComboBox.SelectedValue;
            double newFactor = DataLoggingHomePage.PressureConversionDictionary[DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits]];

            // The restoring constructor reads the alarms in the final unit, and the notes sit on
            // the pressure axis, so both are converted.
            GraphWindowFormSerializableDataClass graphWindowFormSerializableDataObject = new GraphWindowFormSerializableDataClass(graphWindowForm);
            graphWindowFormSerializableDataObject.HiAlarmValue = graphWindowFormSerializableDataObject.HiAlarmValue / oldFactor * newFactor;
            graphWindowFormSerializableDataObject.LoAlarmValue = graphWindowFormSerializableDataObject.LoAlarmValue / oldFactor * newFactor;
            foreach (NoteInformationClass noteInformationObject in graphWindowFormSerializableDataObject.noteInformationList)
            {
                noteInformationObject.y = noteInformationObject.y / oldFactor * newFactor;
            }

            Hide();
            GraphWindowForm newGraphWindowForm = new GraphWindowForm(graphWindowFormSerializableDataObject, graphWindowForm.sourceFileLabel.Text.Split(':').Last().Trim());
            newGraphWindowForm.ShowDialog();
            Close();
        }
    }
}
