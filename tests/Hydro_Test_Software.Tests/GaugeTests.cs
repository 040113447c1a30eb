/*
 * Drives a real DataLoggingHomePage against GaugeStandIn, which serves gauge memory described as
 * text, and checks connecting, uploading, saving, viewing and reconnecting through the page's own
 * buttons and handlers. Each test opens a memory file and a GaugeStandIn on one device number,
 * then a Dialogs helper whose timer answers or closes each dialog the page shows and records it in
 * Seen. Tests register dialog answers before the click that opens the dialog. Private controls and
 * fields are reached by reflection, and Until pumps the message loop while the page works
 * asynchronously.
 */
using System;
using System.Collections.Generic;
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
    /// The home page against the gauge stand-in: finding and identifying the gauge, uploading and
    /// splitting its memory, saving and viewing sessions, and losing and finding it again.
    /// </summary>
    public class GaugeTests
    {
        /// <summary>
        /// Every test uses this number, so the port is /dev/ttyUSB15, and GaugeStandIn's lock makes
        /// test processes take turns with it.
        /// </summary>
        const int Device = 15;
        /// <summary>
        /// The gauge description that starts each memory file: three variables, so every sample
        /// line written by Samples carries three values.
        /// </summary>
        const string Gauge = "id Standin,HT-3,1651856301,1.0\ntype HYDRO\nvariables 3\nfullscale 1000\nresolution 1\n";
        /// <summary>
        /// The text the device label must show once the page has identified this gauge; tests
        /// compare against it to detect a connection.
        /// </summary>
        const string Identity = "Standin    Model HT-3    S/N 1651856301";

        /// <summary>
        /// Makes count lines of pressure, pressure + 1, and so on, each with two fixed
        /// temperatures; for example Samples(2, 100) gives "100 21.5 20.5\n101 21.5 20.5\n".
        /// </summary>
        static string Samples(int count, double pressure) =>
            string.Join("\n", Enumerable.Range(0, count).Select(i => (pressure + i) + " 21.5 20.5")) + "\n";

        // Three sessions, the second with a time stamp after four samples: 336 bytes, under the limit.
        static readonly string ThreeSessions = Gauge +
            "session 2026-11-02 09:00:00 10 50 900 0\n" + Samples(10, 100) +
            "session 2026-11-03 14:30:00 30 100 900 0\n" + Samples(4, 300) + "stamp 2026-11-03 14:32:00\n" + Samples(4, 290) +
            "session 2026-11-04 08:15:00 60 0 900 1\n" + Samples(3, 75);

        /// <summary>
        /// Writes the memory text to a new temporary file and returns its path for GaugeStandIn to
        /// load.
        /// </summary>
        static string MemoryFile(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Reads an instance field by name, public or not, from the object's runtime type; this is
        /// how private controls such as buttons and labels of the page are reached.
        /// </summary>
        static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// The declaring type is passed explicitly, so protected members of Control such as OnClick
        /// and OnKeyUp are found and then invoked virtually on the derived form.
        /// </summary>
        static object Call(object o, Type type, string name, params object[] args) =>
            type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Searches nested controls too and clicks the first button with that name; it throws if
        /// none exists.
        /// </summary>
        static void Click(Control form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        /// <summary>
        /// Pumps the message loop while waiting, so the page's timers and the Dialogs timer run on
        /// this thread; the condition is checked once more at the end so the assertion reports the
        /// final state.
        /// </summary>
        static void Until(Func<bool> condition, string what, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition(), what);
        }

        static DataLoggingHomePage OpenHomePage()
        {
            // Session mode with the parameters panel, whatever another test saved.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(Program).Assembly
                .GetType("Hydro_Test_Software.Properties.Settings").GetProperty("Default").GetValue(null);
            // These settings persist for the whole test process, so each test sets them before
            // creating the page.
            settings["UseDataTags"] = false;
            settings["ShowParametersPanel"] = true;
            var homePage = new DataLoggingHomePage();
            // Points Program's static reference at this page, replacing any page left from an
            // earlier test.
            Program.dataLoggingHomePageObject = homePage;
            homePage.Show();
            Application.DoEvents();
            return homePage;
        }

        static void Close(DataLoggingHomePage homePage)
        {
            // The form is closed first, then its disconnect timer is stopped, and only then is it
            // disposed.
            homePage.Close();
            // The polling timer outlives the form; a closed home page must not probe later ports.
            Get<System.Windows.Forms.Timer>(homePage, "checkforDisconnectTimer").Stop();
            homePage.Dispose();
        }

        /// <summary>
        /// The label that shows the gauge identity or "Device Not Connected", and that opens the
        /// manual connection form when clicked.
        /// </summary>
        static Label DeviceLabel(DataLoggingHomePage homePage) => Get<Label>(homePage, "makeModelSerialNumberLabel");

        /// <summary>
        /// Answers the dialogs that the home page shows, from a timer as they open; every dialog
        /// seen is listed in Seen (a message box by its text), and one with no answer is closed.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, including inside the message loop of a
            /// modal dialog, so it can answer a dialog while the click that opened it has not yet
            /// returned.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// Answers are tried in the order they were added, and the first one that returns
            /// non-null handles the form, so a broad On&lt;Form&gt; answer should come after
            /// narrower ones.
            /// </summary>
            readonly List<Func<Form, string>> answers = new List<Func<Form, string>>();
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// Set during a tick, because an answer that clicks a button can open another modal
            /// dialog whose loop would otherwise run the tick handler again inside it.
            /// </summary>
            bool busy;

            public Dialogs()
            {
                timer.Tick += (s, e) =>
                {
                    if (busy) return;
                    busy = true;
                    // Takes a snapshot, because closing a form changes Application.OpenForms
                    // during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form is DataLoggingHomePage || !form.Visible || form.IsDisposed) continue;
                        string seen = answers.Select(answer => answer(form)).FirstOrDefault(text => text != null);
                        if (seen == null)
                        {
                            // Message box forms keep their text in this private field, so Seen
                            // records the message itself; other unanswered forms are recorded by
                            // type name.
                            var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            seen = text != null ? (string)text.GetValue(form) : form.GetType().Name;
                            form.Close();
                        }
                        Seen.Add(seen);
                    }
                    busy = false;
                };
                timer.Start();
            }

            /// <summary>
            /// Wraps the answer so it returns null for forms of other types; an answer may also
            /// return null itself to leave a form to later answers.
            /// </summary>
            public Dialogs On<T>(Func<T, string> answer) where T : Form
            {
                answers.Add(form => form is T t ? answer(t) : null);
                return this;
            }

            /// <summary>
            /// Enters a key, clicks activate and records the reply label, which the tests expect to
            /// be "Device answered: NO" after each connection.
            /// </summary>
            public Dialogs RefuseActivation() => On<ActivationKeyForm>(form =>
            {
                form.Controls["activationKeyTextBox"].Text = "1234-5678";
                Click(form, "activateButton");
                string answer = form.Controls["answerLabel"].Text;
                form.Close();
                return answer;
            });

            /// <summary>
            /// Also closes the home page, even after a failed assertion.
            /// </summary>
            public void Dispose()
            {
                // The timer is disposed first so that no answers run while the home pages close.
                timer.Dispose();
                foreach (var homePage in Application.OpenForms.OfType<DataLoggingHomePage>().ToArray())
                    Close(homePage);
            }
        }

        /// <summary>
        /// Connects by port name through the yellow label, as a user without F1 does.
        /// </summary>
        static void ConnectManually(DataLoggingHomePage homePage, Dialogs dialogs, string port)
        {
            // Registered before the click because the form is shown modally inside OnClick, and
            // the timer fills in the port and connects from within that modal loop.
            dialogs.On<ManualConnectForm>(form => { form.COM_PortTextBox.Text = port; Click(form, "connectButton"); return "manual"; });
            // Raises the label's Click event; the connection completes before this call returns,
            // so the label can be checked at once.
            Call(DeviceLabel(homePage), typeof(Control), "OnClick", EventArgs.Empty);
            Assert.Equal(Identity, DeviceLabel(homePage).Text);
        }

        [Fact]
        public void F1FriendlyNameFindsTheGaugeWhoseRefusedKeyKeepsUploadsTo400Bytes()
        {
            // The two sessions take 144 + 384 = 528 bytes in the layout GaugeMemory builds, more
            // than 400, so the summed run sizes show the upload cap.
            string memory = MemoryFile(Gauge + "session 2026-11-02 09:00:00 10 50 900 0\n" + Samples(10, 100) +
                "session 2026-11-02 10:00:00 10 50 900 0\n" + Samples(30, 200));
            using (var gauge = new GaugeStandIn(Device, memory))
            using (var dialogs = new Dialogs().RefuseActivation()
                .On<AddFreindlyNameForm>(form => { form.Controls["friendlyNameTextBox"].Text = gauge.PortName; Click(form, "okButton"); return "friendly name"; }))
            {
                var homePage = OpenHomePage();
                // F1 starts the scan by friendly name; the scan connects asynchronously, hence
                // Until.
                Call(homePage, typeof(Control), "OnKeyUp", new KeyEventArgs(Keys.F1));
                Until(() => DeviceLabel(homePage).Text == Identity, "the scan connects");
                Assert.True(Get<Button>(homePage, "uploadDataButton").Enabled);
                Assert.True(Get<Button>(homePage, "loggingStateButton").Enabled);
                // The friendly name is asked before the activation key, and each is asked once.
                Assert.Equal(new[] { "friendly name", "Device answered: NO" }, dialogs.Seen);

                Get<Button>(homePage, "uploadDataButton").PerformClick();
                uint uploaded = 0;
                // IndexOfLoggingRuns is the index of the last run, not a count, so the loop
                // includes it; the value 1 means two runs.
                for (int run = 0; run <= homePage.IndexOfLoggingRuns; run++)
                    uploaded += homePage.ArrayOfLoggingRuns[run].TotalSizeOfRunInBytes;
                Assert.Equal(1u, homePage.IndexOfLoggingRuns);
                Assert.Equal(400u, uploaded);
            }
        }

        [Fact]
        public void ClickingTheYellowLabelConnectsByPortName()
        {
            using (var gauge = new GaugeStandIn(Device, MemoryFile(ThreeSessions)))
            using (var dialogs = new Dialogs().RefuseActivation())
            {
                var homePage = OpenHomePage();
                ConnectManually(homePage, dialogs, gauge.PortName);
                Assert.True(homePage.WeAreAlreadyConnected);
                Assert.True(Get<Button>(homePage, "uploadDataButton").Enabled);
                // Records that the manual form was answered and then the activation key was
                // refused.
                Assert.Equal(new[] { "manual", "Device answered: NO" }, dialogs.Seen);
            }
        }

        [Fact]
        public void UploadListsOneRowPerSessionWithItsStartAndEndTimes()
        {
            using (var gauge = new GaugeStandIn(Device, MemoryFile(ThreeSessions)))
            using (var dialogs = new Dialogs().RefuseActivation())
            {
                var homePage = OpenHomePage();
                ConnectManually(homePage, dialogs, gauge.PortName);
                Get<Button>(homePage, "uploadDataButton").PerformClick();

                var rows = Get<Panel>(homePage, "sessionInfoPanel").Controls.Cast<SessionInfoRowPanel>().Select(row => row.checkbox.Text);
                // Uses the same current-culture DateTime.ToString() format that the rows are
                // compared in.
                Func<int, int, int, int, int, string> time = (month, day, hour, minute, second) => new DateTime(2026, month, day, hour, minute, second).ToString();
                // Session 1 ends 9 periods of 10 s after 09:00:00, at 09:01:30; session 3 ends 2
                // periods of 60 s after 08:15:00, at 08:17:00. The last sample, not the one after
                // it, marks the end.
                Assert.Equal(new[]
                {
                    "Session 1: " + time(11, 2, 9, 0, 0) + " to " + time(11, 2, 9, 1, 30),
                    // The end counts from the time stamp: 4 samples 30 s apart after 14:32:00.
                    "Session 2: " + time(11, 3, 14, 30, 0) + " to " + time(11, 3, 14, 33, 30),
                    "Session 3: " + time(11, 4, 8, 15, 0) + " to " + time(11, 4, 8, 17, 0),
                }, rows);
                // Run index 2 is the third session; file names count sessions from 1.
                Assert.Equal("Session3_SN1651856301", homePage.ArrayOfLoggingRuns[2].LoggingRunSessionInfo.filenameTextbox.Text);
                // The last header value on the third session's line is 1, and it is read back as
                // the initial pressure units.
                Assert.Equal(1, homePage.ArrayOfLoggingRuns[2].Header.InitialPressureUnits);
                Assert.True(Get<Panel>(homePage, "saveDataToFilePanel").Visible);
            }
        }

        [Fact]
        public void UploadOfAnEmptyMemorySaysSoAndOfALoggingGaugeAsksFirst()
        {
            // The memory holds only the gauge description, with no sessions.
            using (var gauge = new GaugeStandIn(Device, MemoryFile(Gauge)))
            using (var dialogs = new Dialogs().RefuseActivation())
            {
                var homePage = OpenHomePage();
                ConnectManually(homePage, dialogs, gauge.PortName);
                Get<Button>(homePage, "uploadDataButton").PerformClick();
                // The message box is left to the fallback, which closes it and records its text.
                Until(() => dialogs.Seen.Contains("MEMORY IS EMPTY"), "the empty memory is reported");
                Assert.False(Get<Panel>(homePage, "saveDataToFilePanel").Visible);

                // A session logging a sample a second: under 60 samples only stopping is offered.
                var loggingState = Get<Button>(homePage, "loggingStateButton");
                loggingState.PerformClick();
                Assert.Equal("Stop Session", loggingState.Text);
                // Gives the gauge time to log a few one-second samples before the upload.
                Thread.Sleep(2500);
                // Registered after the logging click so that this answer applies only to the
                // dialog shown during the upload.
                dialogs.On<LoggingInProgressForm>(form =>
                {
                    string offered = form.IfYouContinueLabel.Visible + " " + form.uploadPartialRadioButton.Visible;
                    Click(form, "continueButton");
                    return offered + " " + form.Action;
                });
                Get<Button>(homePage, "uploadDataButton").PerformClick();
                // The continue label is shown but the partial upload option is not, and the action
                // chosen is stopping then uploading.
                Assert.Contains("True False Stop and Upload", dialogs.Seen);
                Assert.False(homePage.UnitIsLogging);
                Assert.Equal("Start New Session", loggingState.Text);
                var run = homePage.ArrayOfLoggingRuns[0];
                Assert.Equal(0u, homePage.IndexOfLoggingRuns);
                Assert.Equal(1, run.Header.SamplePeriodInSeconds);
                // Each sample holds three 4-byte words, one per variable, so dividing the word
                // count by 3 gives the number of samples logged.
                Assert.InRange(run.SizeOfRunInDoubleWordWithHeaderRemoved / 3, 3u, 10u);
                // The run must have started after the logging click, at least as long ago as the
                // sleep above.
                Assert.InRange((DateTime.Now - run.Header.RunStartTimeStamp).TotalSeconds, 2, 30);
            }
        }

        [Fact]
        public void SaveSelectedAndSaveAllWriteDatFilesIntoTheChosenFolderThatOpenInTheGraphWindow()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gauge-saves-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var gauge = new GaugeStandIn(Device, MemoryFile(ThreeSessions)))
            using (var dialogs = new Dialogs().RefuseActivation())
            {
                var homePage = OpenHomePage();
                ConnectManually(homePage, dialogs, gauge.PortName);
                Get<Button>(homePage, "uploadDataButton").PerformClick();
                var saveSelected = Get<Button>(homePage, "saveSelectedButton");
                // With no row checked, this shows the message to check a box, recorded third in
                // Seen.
                saveSelected.PerformClick();

                var browser = Get<FolderBrowserDialog>(homePage, "folderBrowserDialog1");
                browser.SelectedPath = folder;
                // The folder browser shows its own dialog form; the answer presses the browser's
                // private OK button, and Press records "folder".
                dialogs.On<Form>(form => form.GetType().Name == "DialogForm" ? Press(Get<Button>(browser, "okButton")) : null);
                // This button opens the folder browser; the chosen folder then appears in the
                // saveToDirectory label.
                Get<Button>(homePage, "button3").PerformClick();
                Assert.Equal(folder, Get<Label>(homePage, "saveToDirectory").Text);

                homePage.ArrayOfLoggingRuns[1].LoggingRunSessionInfo.checkbox.Checked = true;
                saveSelected.PerformClick();
                // Only the checked second session is written.
                Assert.Equal(new[] { "Session2_SN1651856301.dat" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                // Saving all writes all three sessions, the second again, and reports three files.
                Get<Button>(homePage, "saveAllButton").PerformClick();
                Assert.Equal(new[] { "manual", "Device answered: NO", "Check off the box next to the file(s) you want to save", "folder", "Saved 1 file", "Saved 3 files" }, dialogs.Seen);

                dialogs.On<GraphWindowForm>(form => { string shown = form.loggingRun.Header.RunStartTimeStamp.ToString(); form.Close(); return shown; });
                for (int session = 0; session < 3; session++)
                {
                    var uploaded = homePage.ArrayOfLoggingRuns[session];
                    string file = Path.Combine(folder, "Session" + (session + 1) + "_SN1651856301.dat");
                    var saved = DataLoggingHomePage.DeSerializeLoggingRunObject(file);
                    // Rebuilds the header and end time from the saved bytes, so the comparisons
                    // below check the round trip through the file.
                    saved.ProcessByteBufferFromFile(saved.DataByteBuffer);
                    Assert.Equal(uploaded.Header.ByteBuffer, saved.Header.ByteBuffer);
                    Assert.Equal(uploaded.DataByteBuffer, saved.DataByteBuffer);
                    Assert.Equal(uploaded.RunEndTimeStamp, saved.RunEndTimeStamp);
                    Assert.Equal(3, saved.DeviceNumberOfVarariables);
                    Assert.Equal("1651856301", saved.GaugeIdObject.SerialNumber);

                    // Opening the file shows the graph window, whose answer records the start time
                    // it displays.
                    Assert.True(homePage.RetrieveBinaryFile(file));
                    Assert.Equal(uploaded.Header.RunStartTimeStamp.ToString(), dialogs.Seen.Last());
                }

                // A file that cannot be replaced (here a folder of its name), or a folder that
                // cannot be written, is shown and not counted as saved.
                string first = Path.Combine(folder, "Session1_SN1651856301.dat");
                File.Delete(first);
                Directory.CreateDirectory(first);
                Get<Button>(homePage, "saveAllButton").PerformClick();
                // Only the first session's save fails, so two of the three are counted.
                Assert.Equal("Saved 2 files", dialogs.Seen.Last());
                Get<Label>(homePage, "saveToDirectory").Text = "/proc";
                Get<Button>(homePage, "saveAllButton").PerformClick();
                // When no file can be saved, the same message as for an empty selection is shown.
                Assert.Equal("Check off the box next to the file(s) you want to save", dialogs.Seen.Last());
            }
            // The folder is removed only when the test body ends without an exception.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SaveAllKeepsATemperatureOnlyGaugesRunsAsTemperatureThatOpenAsThePreview()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gauge-saves-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A temperature gauge with one variable, so each sample line holds one value.
            string memory = "id Standin,HT-3,1651856301,1.0\ntype TEMP\nvariables 1\nfullscale 1000\nresolution 1\n" +
                "session 2026-11-02 09:00:00 10 50 900 0\n21.5\n21.7\n21.9\n";
            using (var gauge = new GaugeStandIn(Device, MemoryFile(memory)))
            using (var dialogs = new Dialogs().RefuseActivation())
            {
                var homePage = OpenHomePage();
                ConnectManually(homePage, dialogs, gauge.PortName);
                Get<Button>(homePage, "uploadDataButton").PerformClick();
                Get<Label>(homePage, "saveToDirectory").Text = folder;
                Get<Button>(homePage, "saveAllButton").PerformClick();

                string file = Path.Combine(folder, "Session1_SN1651856301.dat");
                // Saving records that the first measured quantity is a temperature.
                Assert.True(DataLoggingHomePage.DeSerializeLoggingRunObject(file).FirstMeasuredQuantityIsTemperature);
                // The alarms panel is visible only in the graph, so its visibility tells which of
                // the two windows opened.
                dialogs.On<GraphWindowForm>(form => { string shown = form.alarmsPanel.Visible ? "graph" : "preview"; form.Close(); return shown; });
                Assert.True(homePage.RetrieveBinaryFile(file));
                Assert.Equal("preview", dialogs.Seen.Last());
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Returns "folder" so that the folder dialog appears in Seen.
        /// </summary>
        static string Press(Button button)
        {
            button.PerformClick();
            return "folder";
        }

        [Fact]
        public void ViewOnASessionRowGraphsThatSession()
        {
            using (var gauge = new GaugeStandIn(Device, MemoryFile(ThreeSessions)))
            using (var dialogs = new Dialogs().RefuseActivation())
            {
                var homePage = OpenHomePage();
                ConnectManually(homePage, dialogs, gauge.PortName);
                Get<Button>(homePage, "uploadDataButton").PerformClick();
                dialogs.On<GraphWindowForm>(form =>
                {
                    // Records the run the window shows and its source label, so the assertion
                    // checks that the clicked row's run was opened.
                    string shown = form.loggingRun.Header.RunStartTimeStamp + " to " + form.loggingRun.RunEndTimeStamp + ", " + Get<Label>(form, "sourceFileLabel").Text;
                    form.Close();
                    return shown;
                });
                // Clicks View on the second session's row.
                homePage.ArrayOfLoggingRuns[1].LoggingRunSessionInfo.viewButton.PerformClick();
                var run = homePage.ArrayOfLoggingRuns[1];
                Assert.Equal(run.Header.RunStartTimeStamp + " to " + run.RunEndTimeStamp + ", Session: Session2_SN1651856301", dialogs.Seen.Last());
            }
        }

        [Fact]
        public void TheScanConnectsToTheGaugeThatAnsweredWhenALaterPortIsSilent()
        {
            // A port that the friendly name also matches but that never answers, made before the
            // gauge's, so that it is probed after it.
            var silent = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("socat", "PTY,link=/dev/ttyUSB" + Device + "9,raw,echo=0 \"EXEC:sleep 600\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            try
            {
                // The link is /dev/ttyUSB159, the device number followed by 9; the test waits
                // until socat has made it.
                Until(() => File.Exists("/dev/ttyUSB" + Device + "9"), "the silent port is made");
                using (var gauge = new GaugeStandIn(Device, MemoryFile(ThreeSessions)))
                using (var dialogs = new Dialogs().RefuseActivation()
                    .On<AddFreindlyNameForm>(form => { form.Controls["friendlyNameTextBox"].Text = gauge.PortName; Click(form, "okButton"); return "friendly name"; }))
                {
                    var homePage = OpenHomePage();
                    Call(homePage, typeof(Control), "OnKeyUp", new KeyEventArgs(Keys.F1));
                    Until(() => DeviceLabel(homePage).Text == Identity, "the scan connects to the gauge");
                    Assert.Equal(new[] { "friendly name", "Device answered: NO" }, dialogs.Seen);
                }
            }
            finally
            {
                // SIGTERM, so that socat ends its child and removes the link.
                System.Diagnostics.Process.Start("kill", silent.Id.ToString()).WaitForExit();
                // Waits for socat to end after the kill command has sent it the signal.
                silent.WaitForExit(5000);
            }
        }

        [Fact]
        public void StoppingTheGaugeShowsNotConnectedAndStartingItAgainReconnects()
        {
            using (var gauge = new GaugeStandIn(Device, MemoryFile(ThreeSessions)))
            using (var dialogs = new Dialogs().RefuseActivation()
                .On<AddFreindlyNameForm>(form => { form.Controls["friendlyNameTextBox"].Text = gauge.PortName; Click(form, "okButton"); return "friendly name"; }))
            {
                var homePage = OpenHomePage();
                Call(homePage, typeof(Control), "OnKeyUp", new KeyEventArgs(Keys.F1));
                Until(() => DeviceLabel(homePage).Text == Identity, "the scan connects");

                // Stopping removes the port; the page's disconnect polling must notice that on its
                // own.
                gauge.Stop();
                Until(() => DeviceLabel(homePage).Text == "Device Not Connected", "the lost gauge is shown");
                // Uploading is disabled while no gauge is connected.
                Assert.False(Get<Button>(homePage, "uploadDataButton").Enabled);
                gauge.Start();
                Until(() => DeviceLabel(homePage).Text == Identity, "the gauge is found again");
                Assert.True(Get<Button>(homePage, "uploadDataButton").Enabled);
                // The friendly name is not asked again on reconnecting, but the activation key is
                // refused once per connection.
                Assert.Equal(new[] { "friendly name", "Device answered: NO", "Device answered: NO" }, dialogs.Seen);
            }
        }
    }
}
