using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Data_Management_Software;
using Serial_Port_Example;

namespace Hydro_Test_Software
{
    /// <summary>
    /// The home page's panel for tagged data. Run 0 of the upload holds the tags, one time stamp
    /// packet per tag (tag 1 first); run 1 holds the logged data. The user picks two tags and views
    /// or saves the logged data between them, trimmed with Logging_Run.TrimLoggingRun.
    /// </summary>
    public partial class taggedDataControlPanel : UserControl
    {
        private DataLoggingHomePage dataLoggingHomePage;
        private List<DateTime> tagTimeStamps = new List<DateTime>();
        private Logging_Run sessionRun;

        public taggedDataControlPanel()
        {
            InitializeComponent();
            // The home page's own save folder to begin with; then the folder last saved in.
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public void SetDataLoggingHomePage(DataLoggingHomePage homePage)
        {
            dataLoggingHomePage = homePage;
        }

        /// <summary>
        /// Lists the tags found in the tag run. The logged run is forgotten until setSessionInfo
        /// is called again, since the home page calls it only when the upload found one.
        /// </summary>
        public void setTagInfo(Logging_Run tagRun)
        {
            tagTimeStamps.Clear();
            sessionRun = null;
            int doubleWordCounter = 0;
            while (doubleWordCounter < tagRun.SizeOfRunInDoubleWordWithHeaderRemoved)
            {
                if (tagRun.Float32Buffer[doubleWordCounter] == tagRun.TimeStampSignature)
                {
                    Time_Stamp_Packet tagTimeStampPacket = new Time_Stamp_Packet();
                    Buffer.BlockCopy(tagRun.DataByteBuffer, doubleWordCounter * 4, tagTimeStampPacket.ByteBuffer, 0, (int)Time_Stamp_Packet.SizeInBytes);
                    tagTimeStampPacket.ProcessByteBuffer();
                    tagTimeStamps.Add(tagTimeStampPacket.TimeStamp);
                    doubleWordCounter += 3;
                }
                else
                {
                    doubleWordCounter++;
                }
            }

            startTagComboBox.Items.Clear();
            endTagComboBox.Items.Clear();
            for (int tagIndex = 0; tagIndex < tagTimeStamps.Count; tagIndex++)
            {
                string tagText = "Tag " + (tagIndex + 1).ToString() + ":  " + tagTimeStamps[tagIndex].ToString();
                startTagComboBox.Items.Add(tagText);
                endTagComboBox.Items.Add(tagText);
            }
            if (tagTimeStamps.Count > 0)
            {
                startTagComboBox.SelectedIndex = 0;
                endTagComboBox.SelectedIndex = tagTimeStamps.Count - 1;
            }
            tagsLabel.Text = tagTimeStamps.Count.ToString() + " tag(s) on the device";
            sessionLabel.Text = "No logged data on the device";
            viewButton.Enabled = false;
            saveButton.Enabled = false;
        }

        /// <summary>
        /// Takes the logged run and gives it the device settings, as the home page's save handlers
        /// do before a run is saved.
        /// </summary>
        public void setSessionInfo(Logging_Run loggedRun)
        {
            sessionRun = loggedRun;
            sessionRun.FinalPressureUnits = sessionRun.Header.InitialPressureUnits;
            sessionRun.ResolutionInChosenUnit = DataLoggingHomePage.DeviceResolution;
            sessionRun.DeviceNumberOfVarariables = DataLoggingHomePage.DeviceNumberOfVarariables;
            sessionRun.FirstMeasuredQuantityIsTemperature = DataLoggingHomePage.FirstMeasuredQuantityIsTemperature;
            sessionLabel.Text = "Logged data: " + sessionRun.Header.RunStartTimeStamp.ToString() + " to " + sessionRun.RunEndTimeStamp.ToString();
            viewButton.Enabled = tagTimeStamps.Count > 0;
            saveButton.Enabled = tagTimeStamps.Count > 0;
        }

        /// <summary>
        /// The two chosen tags, the earlier one first.
        /// </summary>
        private int[] chosenTags()
        {
            int firstTag = startTagComboBox.SelectedIndex;
            int lastTag = endTagComboBox.SelectedIndex;
            if (tagTimeStamps[lastTag] < tagTimeStamps[firstTag])
                return new[] { lastTag, firstTag };
            return new[] { firstTag, lastTag };
        }

        /// <summary>
        /// A copy of the logged run cut to the chosen tags, or null when no logged data lies
        /// between them. The copy goes through the .dat file's own format, so the run itself is
        /// left whole for the next choice.
        /// </summary>
        private Logging_Run trimmedRunBetweenTags()
        {
            int[] tags = chosenTags();
            DateTime startTime = tagTimeStamps[tags[0]];
            DateTime endTime = tagTimeStamps[tags[1]];
            // Tags set before logging started or after it ended cut nothing on that side.
            if (startTime < sessionRun.Header.RunStartTimeStamp)
                startTime = sessionRun.Header.RunStartTimeStamp;
            if (endTime > sessionRun.RunEndTimeStamp)
                endTime = sessionRun.RunEndTimeStamp;
            if (startTime >= endTime)
            {
                MessageBox.Show("No logged data lies between tag " + (tags[0] + 1).ToString() + " and tag " + (tags[1] + 1).ToString());
                return null;
            }

            Logging_Run trimmedRun;
            XmlSerializer serializer = new XmlSerializer(typeof(Logging_Run));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, sessionRun);
                stream.Position = 0;
                trimmedRun = (Logging_Run)serializer.Deserialize(stream);
            }
            trimmedRun.ProcessByteBufferFromFile(trimmedRun.DataByteBuffer);
            trimmedRun.TrimLoggingRun(startTime, endTime);
            trimmedRun.Tag = (tags[0] + 1).ToString() + " to " + (tags[1] + 1).ToString();
            return trimmedRun;
        }

        private string defaultFileName()
        {
            int[] tags = chosenTags();
            return "Tag" + (tags[0] + 1).ToString() + "_to_Tag" + (tags[1] + 1).ToString() + "_SN" + sessionRun.GaugeIdObject.SerialNumber + ".dat";
        }

        private void viewButton_Click(object sender, EventArgs e)
        {
            Logging_Run trimmedRun = trimmedRunBetweenTags();
            if (trimmedRun == null)
                return;
            GraphWindowForm GraphWindowFormObject = new GraphWindowForm(trimmedRun, defaultFileName());
            dataLoggingHomePage.Hide();
            GraphWindowFormObject.ShowDialog();
            dataLoggingHomePage.Show();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Logging_Run trimmedRun = trimmedRunBetweenTags();
            if (trimmedRun == null)
                return;
            saveFileDialog1.FileName = defaultFileName();
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                bool saved = dataLoggingHomePage.SerializeObject<Logging_Run>(trimmedRun, saveFileDialog1.FileName);
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(saveFileDialog1.FileName);
                if (saved)
                    MessageBox.Show("Saved 1 file");
            }
        }

        /// <summary>
        /// Uploads the device again and lists what it holds now, as ConnectToDevice does.
        /// </summary>
        private void uploadAgainButton_Click(object sender, EventArgs e)
        {
            dataLoggingHomePage.uploadTaggedData();
            setTagInfo(dataLoggingHomePage.ArrayOfLoggingRuns[0]);
            if (dataLoggingHomePage.IndexOfLoggingRuns == 1)
            {
                setSessionInfo(dataLoggingHomePage.ArrayOfLoggingRuns[1]);
            }
        }
    }
}
