using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Data_Management_Software;
using Serial_Port_Example;
using Xunit;

namespace Hydro_Test_Software.Tests
{
    /// <summary>
    /// The home page's gauge control (issue 8) against the gauge stand-in: logging, delete, device
    /// options, data options, tagged data and firmware. Dialogs are driven by a timer.
    /// </summary>
    public sealed class GaugeControlTests : IDisposable
    {
        const string Settings = "id Standin,HT-3,1651856301,1.0\ntype HYDRO\nvariables 1\nfullscale 1000\nresolution 1\n";
        /// <summary>
        /// One logged session of three samples, each uploaded as 4 bytes, so the delete test
        /// expects 3 * 4 bytes once the header is removed.
        /// </summary>
        const string OneSession = "session 2026-11-02 09:00:00 10 50 900 0\n20.0\n40.0\n60.0\n";

        /// <summary>
        /// The process id keeps concurrent test processes out of each other's folder, and Dispose
        /// deletes the folder with everything in it.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "GaugeControlTests" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// A machine-wide folder outside the temporary one, so Dispose has to delete the firmware
        /// file written here on its own.
        /// </summary>
        readonly string firmwareFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "HydroApp", "Firmware");
        /// <summary>
        /// Its ticks come through this thread's message loop, including the loop a modal ShowDialog
        /// runs, which is how Drive still reaches a dialog while a PerformClick call is blocked
        /// inside it.
        /// </summary>
        readonly System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Forms already passed on, so each dialog is handled once although the timer sees it on
        /// every tick until it closes.
        /// </summary>
        readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>
        /// Message box texts and unexpected dialog names in the order seen; tests compare the whole
        /// list, so Upload and some tests clear it first.
        /// </summary>
        readonly List<string> messages = new List<string>();
        readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Program).Assembly
            .GetType("Hydro_Test_Software.Properties.Settings").GetProperty("Default").GetValue(null);
        string firmwareFile;
        /// <summary>
        /// Returning true means the test has taken the form and Drive leaves it open; this default
        /// takes nothing, so every dialog gets closed.
        /// </summary>
        Func<Form, bool> dialog = form => false;
        DataLoggingHomePage homePage;
        GaugeStandIn gauge;

        public GaugeControlTests()
        {
            Directory.CreateDirectory(folder);
            driver.Tick += Drive;
            driver.Start();
        }

        public void Dispose()
        {
            // homePage is null when a test never connected or already called Disconnect, which
            // sets it to null.
            if (homePage != null)
                Disconnect();
            driver.Dispose();
            if (firmwareFile != null)
                File.Delete(firmwareFile);
            // Saving both options as off leaves the settings file at Connect's defaults for the
            // next test, since the data options test makes the program save other values.
            SetOptions(false, false);
            settings.Save();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Closes the activation form and message boxes (keeping their text) and hands any other
        /// dialog to the test, once per dialog. A dialog the test does not expect is closed too, so
        /// that nothing waits on it, and noted among the messages.
        /// </summary>
        void Drive(object sender, EventArgs e)
        {
            // Forms that are hidden again are forgotten, so a form shown a second time counts as a
            // new dialog.
            handled.RemoveWhere(form => !form.Visible);
            // A copy, so that the loop is not broken if the set of open forms changes while it
            // runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // The home page itself is never closed here, and Add returns false for a form
                // handled on an earlier tick.
                if (form is DataLoggingHomePage || !form.Visible || !handled.Add(form))
                    continue;
                // The text comes from a private field found by the name msgbox_text, so renaming
                // that field breaks every message check.
                if (form.GetType().Name == "MessageBoxForm")
                    messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                else if (dialog(form))
                    continue;
                else if (!(form is ActivationKeyForm))
                    messages.Add("unexpected " + form.GetType().Name);
                // Queued on the form, so the close runs after this tick returns; a form the test
                // took has already been skipped by the continue above.
                form.BeginInvoke((Action)form.Close);
            }
        }

        /// <summary>
        /// Searches all descendants; Single fails the test when the name is missing or found twice.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>
        /// Clicks a dialog's button once the dialog is running its own message loop.
        /// </summary>
        static bool ClickLater(Form form, string name)
        {
            form.BeginInvoke((Action)(() => Click(form, name)));
            // Returning true lets a dialog function click and claim a form in one expression, as
            // the delete test's function does.
            return true;
        }

        /// <summary>
        /// Pumps the message loop between checks, so timers, queued calls and the page's own events
        /// run on this thread while it waits; the test fails after the given number of seconds.
        /// </summary>
        static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        void SetOptions(bool useDataTags, bool showParametersPanel)
        {
            settings["UseDataTags"] = useDataTags;
            settings["ShowParametersPanel"] = showParametersPanel;
        }

        bool Connected() => homePage.WeAreAlreadyConnected && homePage.serialPort1.PortName == gauge.PortName
            && Find<Label>(homePage, "makeModelSerialNumberLabel").Text.Contains("S/N")
            && Application.OpenForms.Cast<Form>().All(form => form is DataLoggingHomePage || !form.Visible) && !homePage.serialPort1.IsOpen;

        /// <summary>
        /// Starts the stand-in with this memory and the program with these options saved, and lets
        /// the home page find the gauge: F1 names the stand-in's port as a gauge port.
        /// </summary>
        void Connect(string memory, bool useDataTags = false, bool showParametersPanel = false)
        {
            string memoryFile = Path.Combine(folder, "memory.txt");
            File.WriteAllText(memoryFile, memory);
            gauge = new GaugeStandIn(20, memoryFile);
            // Written before the page is built, since a new page takes these options from the
            // settings when it is constructed, as OptionsAfterRestart relies on.
            SetOptions(useDataTags, showParametersPanel);
            homePage = new DataLoggingHomePage();
            Program.dataLoggingHomePageObject = homePage;
            homePage.Show();
            // The dialog function set before Connect is kept and wrapped, so a dialog shown while
            // connecting, such as the firmware warning, still reaches it; it is put back once
            // connected.
            Func<Form, bool> testDialog = dialog;
            dialog = form =>
            {
                var nameForm = form as AddFreindlyNameForm;
                if (nameForm == null)
                    return testDialog(form);
                nameForm.comPortString = gauge.PortName;
                nameForm.BeginInvoke((Action)nameForm.Close);
                return true;
            };
            // OnKeyUp is protected, so it is called through reflection to deliver an F1 key
            // release to the page.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(homePage, new object[] { new KeyEventArgs(Keys.F1) });
            WaitFor(Connected);
            dialog = testDialog;
        }

        /// <summary>
        /// Closes the program and the stand-in. The home page's polling timer would go on
        /// probing the port after the page is closed, so it is stopped first.
        /// </summary>
        void Disconnect()
        {
            ((System.Windows.Forms.Timer)typeof(DataLoggingHomePage).GetField("checkforDisconnectTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(homePage)).Stop();
            homePage.Close();
            homePage.Dispose();
            // Clearing both fields tells Dispose that nothing is left to close.
            homePage = null;
            gauge.Dispose();
            gauge = null;
        }

        Logging_Run Upload()
        {
            // Cleared first so that messages holds only what the upload shows.
            messages.Clear();
            Click(homePage, "uploadDataButton");
            // Only the first run is returned; both tests that upload have at most one logged
            // session in memory.
            return homePage.ArrayOfLoggingRuns[0];
        }

        [Fact]
        public void StartSessionAtTheSliderIntervalStopItAndUploadIt()
        {
            Connect(Settings, showParametersPanel: true);
            var slider = Find<TrackBar>(homePage, "trackBar1");
            // Position 91 is 2 minutes, sent as 120 seconds.
            slider.Value = 91;
            // Setting Value raises ValueChanged but not Scroll, so the protected OnScroll is
            // called through reflection to run the page's scroll handling.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(slider, new object[] { EventArgs.Empty });
            Assert.Equal("2 Mins", Find<TextBox>(homePage, "intervalTextBox").Text + " " + Find<Label>(homePage, "loggingIntervalUnits").Text);

            Button loggingState = Find<Button>(homePage, "loggingStateButton");
            // Taken just before the start click, so the run's start time can be checked to lie
            // between 3 seconds before and 10 seconds after it.
            DateTime started = DateTime.Now;
            loggingState.PerformClick();
            Assert.Equal("Stop Session", loggingState.Text);
            Assert.True(homePage.UnitIsLogging);
            loggingState.PerformClick();
            Assert.Equal("Start New Session", loggingState.Text);

            Logging_Run run = Upload();
            Assert.Empty(messages);
            Assert.Equal(0u, homePage.IndexOfLoggingRuns);
            Assert.Equal(120, run.Header.SamplePeriodInSeconds);
            Assert.InRange((run.Header.RunStartTimeStamp - started).TotalSeconds, -3, 10);
            // The stopped session holds a single 4-byte sample, counted here on top of 24 more
            // bytes.
            Assert.Equal(24u + 4u, run.TotalSizeOfRunInBytes);
        }

        [Fact]
        public void DeleteDeviceDataOnlyAfterYesThenTheUploadFindsMemoryEmpty()
        {
            Connect(Settings + OneSession);
            // Read each time the dialog appears, so setting it before a click chooses that click's
            // answer.
            bool yes = false;
            dialog = form => form is AreYouSureYouWantToDeleteForm && ClickLater(form, yes ? "yesButton" : "noButton");

            Click(homePage, "deleteDeviceDataButton");
            // Answered No, so the three samples of OneSession still upload: 3 * 4 bytes.
            Assert.Equal(3 * 4u, Upload().SizeOfRunInBytesWithHeaderRemoved);
            Assert.Empty(messages);

            yes = true;
            Click(homePage, "deleteDeviceDataButton");
            // Answered Yes: the delete itself reports the memory as empty, and Upload, which
            // clears messages first, reports it again.
            Assert.Equal(new[] { "MEMORY IS EMPTY" }, messages);
            Upload();
            Assert.Equal(new[] { "MEMORY IS EMPTY" }, messages);
        }

        [Fact]
        public void DeviceOptionsReadEditAndSendTheCustomUnitWhichIsReadBackNextTime()
        {
            Connect(Settings + "custom kgf 0.0703\n");
            var seen = new List<string>();
            // Used by the first dialog and then set to null, so the second opening only reads the
            // values back and cancels.
            string[] edit = { "bar", "0.0689" };
            dialog = form =>
            {
                if (!(form is deviceOptionsForm))
                    return false;
                seen.Add(Find<TextBox>(form, "customUnitsNameTextBox").Text + " " + Find<TextBox>(form, "customUnitsFactorTextBox").Text);
                if (edit == null)
                    return ClickLater(form, "cancelButton");
                Find<TextBox>(form, "customUnitsNameTextBox").Text = edit[0];
                Find<TextBox>(form, "customUnitsFactorTextBox").Text = edit[1];
                edit = null;
                return ClickLater(form, "sendButton");
            };

            Button deviceOptions = Find<Button>(homePage, "deviceOptionsButton");
            deviceOptions.PerformClick();
            deviceOptions.PerformClick();
            // The first opening shows the unit from memory, and the second shows the unit the
            // first one sent.
            Assert.Equal(new[] { "kgf 0.0703", "bar 0.0689" }, seen);
            // Cancelling leaves the button usable.
            Assert.True(deviceOptions.Enabled);
            Assert.Equal("bar", DataLoggingHomePage.DeviceCustomUnitsName);
            Assert.Empty(messages);
        }

        /// <summary>
        /// What the program starts with after a restart: the options read back from the settings
        /// file into a new home page.
        /// </summary>
        bool[] OptionsAfterRestart()
        {
            // Reload drops the values held in memory and reads the saved ones, so these checks
            // pass only if the program saved the options.
            settings.Reload();
            // The new page is built but never shown, and the using block disposes it.
            using (var restarted = new DataLoggingHomePage())
            {
                var options = (dataOptionsForm)typeof(DataLoggingHomePage).GetField("dataOptionsFormObject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(restarted);
                return new[] { options.UseDataTagsRadioButton.Checked, options.multiSessionRadioButton.Checked, options.ShowParametersPanelRadioButton.Checked, options.HideParametersPanelRadioButton.Checked };
            }
        }

        [Fact]
        public void OptionsSwitchToDataTagsAndBackShowOrHideTheParametersPanelAndAreKeptAfterRestart()
        {
            Connect(Settings + OneSession);
            string[] choice = null;
            dialog = form =>
            {
                if (!(form is dataOptionsForm))
                    return false;
                foreach (string name in choice)
                    Find<RadioButton>(form, name).Checked = true;
                return ClickLater(form, "okButton");
            };

            // Data tags with the panel set to show: the tag panel replaces the upload button and
            // the parameters panel stays hidden, yet Show is what gets saved, as the restart check
            // finds.
            choice = new[] { "UseDataTagsRadioButton", "ShowParametersPanelRadioButton" };
            Click(homePage, "dataOptionsButton");
            // After each change of options the test waits until the page is connected and idle
            // again.
            WaitFor(Connected);
            Assert.True(homePage.taggedDataControlPanel1.Visible);
            Assert.False(Find<Button>(homePage, "uploadDataButton").Visible);
            Assert.False(Find<Panel>(homePage, "parametersPanel").Visible);
            Assert.Equal(new[] { true, false, true, false }, OptionsAfterRestart());

            choice = new[] { "multiSessionRadioButton", "ShowParametersPanelRadioButton" };
            Click(homePage, "dataOptionsButton");
            WaitFor(Connected);
            Assert.False(homePage.taggedDataControlPanel1.Visible);
            Assert.True(Find<Button>(homePage, "uploadDataButton").Visible);
            Assert.True(Find<Panel>(homePage, "parametersPanel").Visible);

            // Only the panel choice is made here; data tags stays off from the step before, which
            // the restart check confirms along with Hide.
            choice = new[] { "HideParametersPanelRadioButton" };
            Click(homePage, "dataOptionsButton");
            WaitFor(Connected);
            Assert.False(Find<Panel>(homePage, "parametersPanel").Visible);
            Assert.Equal(new[] { false, true, false, true }, OptionsAfterRestart());
            Assert.Empty(messages);
        }
        [Fact]
        public void TagPanelListsTheTagsAndViewsOrSavesTheDataBetweenTwoOfThem()
        {
            // Tag 1 before logging starts, tag 2 at 100 s, tag 3 at 305 s, midway between two of the
            // 60 samples 10 s apart (it ends the data at the earlier one).
            Connect(Settings + "session 2026-11-05 08:00:00 0 0 0 0\nstamp 2026-11-05 08:59:00\nstamp 2026-11-05 09:01:40\nstamp 2026-11-05 09:05:05\n"
                + "session 2026-11-05 09:00:00 10 0 1000 0\n" + string.Join("\n", Enumerable.Range(100, 60)) + "\n", useDataTags: true);
            taggedDataControlPanel panel = homePage.taggedDataControlPanel1;
            Assert.True(panel.Visible);
            ComboBox from = Find<ComboBox>(panel, "startTagComboBox"), to = Find<ComboBox>(panel, "endTagComboBox");
            Assert.Equal(new[] { "Tag 1", "Tag 2", "Tag 3" }, from.Items.Cast<string>().Select(item => item.Split(':')[0]));
            // From its ninth character on, the item's text is tag 2's time in the current
            // culture's format, as DateTime.ToString gives it.
            Assert.Equal(new DateTime(2026, 11, 5, 9, 1, 40).ToString(), ((string)to.Items[1]).Substring(8));

            Logging_Run viewed = null;
            string viewedTags = null;
            string savedFile = Path.Combine(folder, "tags.dat");
            dialog = form =>
            {
                var graphWindow = form as GraphWindowForm;
                if (graphWindow != null)
                {
                    viewed = graphWindow.loggingRun;
                    viewedTags = graphWindow.TagInfoLabel.Text;
                    form.BeginInvoke((Action)form.Close);
                    return true;
                }
                // Any other form goes back to Drive, which closes it and notes it as unexpected.
                if (form.GetType().Name != "DialogForm")
                    return false;
                // The save dialog: its file name box and its Save button.
                var saveDialog = typeof(taggedDataControlPanel).GetField("saveFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                FieldInfo field(string name) => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                ((ComboBox)field("fileNameComboBox").GetValue(saveDialog)).Text = savedFile;
                Button save = (Button)field("openSaveButton").GetValue(saveDialog);
                form.BeginInvoke((Action)save.PerformClick);
                return true;
            };

            // Tag 2 at 100 s falls on sample 10 (value 110) and tag 3 at 305 s ends at sample 30
            // (value 130), so 30 - 10 + 1 = 21 samples of 4 bytes each, starting at tag 2's time.
            from.SelectedIndex = 1;
            to.SelectedIndex = 2;
            Click(panel, "viewButton");
            Assert.Equal("Tag(s): 2 to 3", viewedTags);
            Assert.Equal(new DateTime(2026, 11, 5, 9, 1, 40), viewed.Header.RunStartTimeStamp);
            Assert.Equal(21 * 4u, viewed.SizeOfRunInBytesWithHeaderRemoved);
            Assert.Equal(new[] { 110f, 130f }, new[] { viewed.Float32Buffer[0], viewed.Float32Buffer[20] });

            // Tag 1 comes before the logged data, which is then kept from its start.
            from.SelectedIndex = 0;
            messages.Clear();
            // Samples 0 (value 100) to 30 (value 130) give 31 samples, and the run starts at the
            // logging start rather than at tag 1's time.
            Click(panel, "saveButton");
            Assert.Equal(new[] { "Saved 1 file" }, messages);
            Logging_Run saved = DataLoggingHomePage.DeSerializeLoggingRunObject(savedFile);
            // The file holds the raw byte buffer, which must be processed into Float32Buffer
            // before the values are read.
            saved.ProcessByteBufferFromFile(saved.DataByteBuffer);
            Assert.Equal("1 to 3", saved.Tag);
            Assert.Equal(new DateTime(2026, 11, 5, 9, 0, 0), saved.Header.RunStartTimeStamp);
            Assert.Equal(31 * 4u, saved.SizeOfRunInBytesWithHeaderRemoved);
            Assert.Equal(new[] { 100f, 130f }, new[] { saved.Float32Buffer[0], saved.Float32Buffer[30] });
        }

        [Fact]
        public void TagPanelTakesTheEarlierTagFirstAndKeepsOnlyLoggedData()
        {
            // Tag 1 after logging ended, tags 2 and 3 before it started.
            Connect(Settings + "session 2026-11-05 08:00:00 0 0 0 0\nstamp 2026-11-05 09:20:00\nstamp 2026-11-05 08:59:00\nstamp 2026-11-05 08:58:00\n"
                + "session 2026-11-05 09:00:00 10 0 1000 0\n" + string.Join("\n", Enumerable.Range(100, 60)) + "\n", useDataTags: true);
            taggedDataControlPanel panel = homePage.taggedDataControlPanel1;
            Logging_Run viewed = null;
            dialog = form =>
            {
                if (!(form is GraphWindowForm))
                    return false;
                viewed = ((GraphWindowForm)form).loggingRun;
                form.BeginInvoke((Action)form.Close);
                return true;
            };

            // Start at tag 1 (after logging ended) and end at tag 2 (before it started): the
            // earlier tag, 2, comes first, and the data is clipped to the logged span, all 60
            // samples from 100 to 159.
            Find<ComboBox>(panel, "startTagComboBox").SelectedIndex = 0;
            Find<ComboBox>(panel, "endTagComboBox").SelectedIndex = 1;
            Click(panel, "viewButton");
            Assert.Equal("2 to 1", viewed.Tag);
            Assert.Equal(new DateTime(2026, 11, 5, 9, 0, 0), viewed.Header.RunStartTimeStamp);
            Assert.Equal(new[] { 100f, 159f }, new[] { viewed.Float32Buffer[0], viewed.Float32Buffer[59] });
            Assert.Equal(60 * 4u, viewed.SizeOfRunInBytesWithHeaderRemoved);

            viewed = null;
            // Tags 3 and 2 both lie before logging started, so no graph opens and only the message
            // appears; messages was not cleared, so this is the only one since connecting.
            Find<ComboBox>(panel, "startTagComboBox").SelectedIndex = 2;
            Click(panel, "viewButton");
            Assert.Null(viewed);
            Assert.Equal(new[] { "No logged data lies between tag 3 and tag 2" }, messages);
        }

        /// <summary>
        /// The same as Settings except for its type line; the firmware tests connect with it.
        /// </summary>
        const string TemperatureProbe = "id Standin,HT-3,1651856301,1.0\ntype TEMP PROBE\nvariables 1\nfullscale 1000\nresolution 1\n";

        List<string> OfferFirmware(string revision, string answer)
        {
            // The file name carries the revision on offer, which the warning shows as the
            // available revision.
            firmwareFile = Path.Combine(firmwareFolder, "HTP Rev " + revision + ".txt");
            Directory.CreateDirectory(firmwareFolder);
            File.WriteAllLines(firmwareFile, new[] { "@4400", "31 40 00 24 B2 40 80 5A", "q" });
            var offers = new List<string>();
            // Set before Connect, so Connect's wrapper passes a firmware warning shown while
            // connecting on to this function, which records both labels and clicks the given
            // button.
            dialog = form =>
            {
                if (!(form is FirmwareWarningForm))
                    return false;
                offers.Add(Find<Label>(form, "deviceRevisionLabel").Text + ", " + Find<Label>(form, "fileRevisionLabel").Text);
                return ClickLater(form, answer);
            };
            // Filled as offers appear, so the caller reads it after connecting.
            return offers;
        }

        /// <summary>
        /// A private static field, so after a reconnect it holds the gauge the newest page found.
        /// </summary>
        static string GaugeRevision() => ((GaugeId)typeof(DataLoggingHomePage).GetField("GaugeId1", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).FirmwareRevision;

        [Fact]
        public void NewerFirmwareIsOfferedToAGaugeWithAnEmptyLogAndSentOnYes()
        {
            List<string> offers = OfferFirmware("2.0", "yesButton");
            Connect(TemperatureProbe);
            Assert.Equal(new[] { "Device firmware revision: 1.0, Available firmware revision: 2.0" }, offers);
            Assert.Equal(new[] { "The device firmware was updated to revision 2.0." }, messages);
            // The home page found the gauge again, now at the file's revision, and offers nothing.
            Assert.Equal("2.0", GaugeRevision());
            // The reprogramming flag is cleared again once the page has found the gauge after the
            // update.
            Assert.False(DataLoggingHomePage.justReprogrammed);
        }

        [Fact]
        public void FirmwareIsNotSentToAGaugeWithLoggedDataNorOfferedToOneNewerThanTheFile()
        {
            List<string> offers = OfferFirmware("2.0", "yesButton");
            Connect(TemperatureProbe + OneSession);
            Assert.Equal(new[] { "Devices containing logged data will not be upgraded." }, messages);

            // The firmware file from OfferFirmware stays in place for the second connect.
            Disconnect();
            messages.Clear();
            // Replace changes only the revision field, since no other part of TemperatureProbe
            // contains 1.0, and 3.0 is newer than the file's 2.0.
            Connect(TemperatureProbe.Replace("1.0", "3.0"));
            Assert.StartsWith("You may not be running the latest software.", messages.Single());
            // offers covers both connects, since the dialog function stays in place across
            // Disconnect and Connect, so neither gauge was shown the warning.
            Assert.Empty(offers);
            Assert.Equal("3.0", GaugeRevision());
        }
    }
}
