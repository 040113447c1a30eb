using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Hydro_Test_Software;
using Serial_Port_Example;

namespace Data_Management_Software
{
    /// <summary>
    /// One row of the home page's session list: the checkbox (its text gives the session's times),
    /// the file name it is saved under and View, which opens the session in the graph window.
    /// </summary>
    public partial class SessionInfoRowPanel : UserControl
    {
        private Logging_Run loggingRun;

        public SessionInfoRowPanel()
        {
            InitializeComponent();
        }

        public void AssignLogginRun(Logging_Run loggingRun)
        {
            this.loggingRun = loggingRun;
        }

        /// <summary>
        /// Prepares the run as the save handlers do, then graphs a copy read back as a .dat file
        /// is read, so the graph window leaves the uploaded run as it was.
        /// </summary>
        private void viewButton_Click(object sender, EventArgs e)
        {
            loggingRun.FinalPressureUnits = loggingRun.Header.InitialPressureUnits;
            loggingRun.ResolutionInChosenUnit = DataLoggingHomePage.DeviceResolution;
            loggingRun.DeviceNumberOfVarariables = DataLoggingHomePage.DeviceNumberOfVarariables;
            loggingRun.FirstMeasuredQuantityIsTemperature = DataLoggingHomePage.FirstMeasuredQuantityIsTemperature;

            XmlSerializer serializer = new XmlSerializer(typeof(Logging_Run));
            Logging_Run loggingRunCopy;
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, loggingRun);
                stream.Position = 0;
                loggingRunCopy = (Logging_Run)serializer.Deserialize(stream);
            }
            loggingRunCopy.ProcessByteBufferFromFile(loggingRunCopy.DataByteBuffer);

            GraphWindowForm GraphWindowFormObject = new GraphWindowForm(loggingRunCopy, filenameTextbox.Text + ".dat");
            GraphWindowFormObject.ShowDialog();
        }
    }
}
