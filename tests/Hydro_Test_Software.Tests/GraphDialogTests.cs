/*
 * Drives the graph window's menu dialogs the way a user would, by running the call that opens a
 * dialog while a WinForms timer hands the visible form on top to scripted steps. Each test builds
 * a logging run with GaugeMemory and opens a GraphWindowForm, either directly or through the home
 * page when a dialog reopens the window. Drive then passes forms to the steps in order, and a step
 * that returns true counts as done. Clicks are posted so that a click which opens another modal
 * dialog never blocks the timer. Each test gets its own temp folder and home page, which Dispose
 * clears away together with the static resolution overrides.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Data_Management_Software;
using Serial_Port_Example;
using Xunit;

namespace Hydro_Test_Software.Tests
{
    /// <summary>
    /// The graph window's dialogs driven as a user would: a timer acts on the form on top.
    /// </summary>
    public class GraphDialogTests : IDisposable
    {
        /// <summary>
        /// Every generated run starts here, and the expected times and labels below are offsets
        /// from it, so this value and the assertions have to change together.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 3, 4, 10, 0, 0);
        /// <summary>
        /// Holds the .dat and .rpt files that the tests write; the constructor creates it and
        /// Dispose deletes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "GraphDialogTests");
        readonly DataLoggingHomePage home = new DataLoggingHomePage();

        public GraphDialogTests()
        {
            Directory.CreateDirectory(dir);
            // Code in the program that reaches the home page through Program finds this test's
            // instance instead of one left by an earlier test.
            Program.dataLoggingHomePageObject = home;
        }

        public void Dispose()
        {
            // Forms are closed before the home page is disposed and before the folder is deleted,
            // so no dialog from a failed test survives into the next one.
            CloseAll();
            home.Dispose();
            // The resolution overrides are static, so a test that sets them would carry them into
            // every later test; both are put back to -99 here.
            DataLoggingHomePage.overridePressureResolution = DataLoggingHomePage.overrideTemperatureResolution = -99;
            Directory.Delete(dir, true);
        }

        // 40 samples 10 s apart from 10:00:00, pressure 100 to 139 psi, alarms 50 and 180 psi.
        static Logging_Run RunA() => GaugeMemory.Run(GaugeMemory.Session(Start, 10, 50f, 180f, 0, GaugeMemory.Ramp(40, 3)), 3);

        /// <summary>
        /// Writes the run with the home page's serializer and returns the path, which
        /// RetrieveBinaryFile and importDataFile read back.
        /// </summary>
        string Dat(string name, Logging_Run run)
        {
            string path = Path.Combine(dir, name);
            home.SerializeObject(run, path);
            return path;
        }

        static GraphWindowForm Window(Logging_Run run)
        {
            // The file name given here is what the window shows as its session, so an import later
            // shows "Session: loggerA".
            var w = new GraphWindowForm(run, "loggerA.dat");
            w.Show();
            // Show followed by DoEvents lets the load handlers and layout run before a test reads
            // controls or chart pixels.
            Application.DoEvents();
            return w;
        }

        /// <summary>
        /// Depth-first search: a top-level item whose name matches is kept, otherwise the search
        /// goes into its drop-down, and the first non-null result wins; an unknown name gives null,
        /// and Menu then throws.
        /// </summary>
        static ToolStripMenuItem Item(ToolStripItemCollection items, string name) =>
            items.OfType<ToolStripMenuItem>().Select(i => i.Name == name ? i : Item(i.DropDownItems, name)).FirstOrDefault(i => i != null);

        /// <summary>
        /// PerformClick runs the handler at once, so a handler that shows a modal dialog keeps this
        /// call blocked until the dialog closes, which is why tests call it inside Drive.
        /// </summary>
        static void Menu(GraphWindowForm w, string name) => Item(w.menuStrip1.Items, name).PerformClick();

        // Posted, so that a click which opens another dialog does not block the timer.
        static bool Post(Form f, Action action)
        {
            // BeginInvoke queues the action on the form's thread to run after the current tick
            // returns, so a modal loop opened by the action keeps pumping the timer. Returning
            // true lets a step end with Post inside an && chain.
            f.BeginInvoke(action);
            return true;
        }

        /// <summary>
        /// Find searches all descendants; indexing with [0] throws when the name is missing, and
        /// Drive records that throw as the test's failure.
        /// </summary>
        static T Get<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true)[0];

        static bool Click(Form f, string button) => Post(f, () => Get<Button>(f, button).PerformClick());

        /// <summary>
        /// The message box form is matched by its type name, not by a type reference.
        /// </summary>
        static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        /// <summary>
        /// Runs start, which blocks in the program's dialogs, while a timer hands the visible form
        /// on top to each step in turn until that step takes it.
        /// </summary>
        static void Drive(Action start, params Func<Form, bool>[] steps)
        {
            // next is the index of the step waiting for a form, and ticks counts 50 ms ticks, so
            // the limit of 400 below is about 20 seconds.
            int next = 0, ticks = 0;
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible entry in OpenForms is taken as the form on top, since it was
                // opened most recently.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // On timeout, or once a step has thrown, every form is closed so that the modal
                // loops unwind and start returns; the assertions after it then report the cause.
                if (++ticks > 400 || failure != null)
                {
                    CloseAll();
                    return;
                }
                if (top == null || next >= steps.Length) return;
                // A step that returns false leaves next unchanged, so it sees the top form again
                // on the next tick; a step waiting for AlarmsForm simply skips ticks while the
                // graph window is still on top.
                try { if (steps[next](top)) next++; }
                catch (Exception ex) { failure = ex; }
            };
            timer.Start();
            // start blocks inside modal dialogs while the timer ticks in their message loops; the
            // finally stops the timer even when start throws.
            try { start(); }
            finally { timer.Dispose(); }
            // The failure is checked first so that a step's exception is reported rather than a
            // short step count; the second check catches a step that never found its form.
            Assert.Null(failure);
            Assert.Equal(steps.Length, next);
        }

        static void CloseAll()
        {
            // The list is copied because Close removes forms from OpenForms, and reversing it
            // closes dialogs before the windows beneath them.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                // Clearing the changed flag keeps Close from showing the save prompt, which would
                // otherwise wait for an answer that nothing gives.
                if (f is GraphWindowForm g) g.fileMayHaveChanged = false;
                f.Close();
            }
        }

        /// <summary>
        /// OnMouseDoubleClick and OnKeyDown are protected on Control, so reflection calls them on
        /// the chart to raise its events as if real input had arrived.
        /// </summary>
        static void RaiseOnChart(GraphWindowForm w, string method, EventArgs args) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.pressureTemperatureChart, new object[] { args });

        static bool AddNote(Form f, string text)
        {
            // Any other form returns false, so Drive keeps waiting until the note dialog is on
            // top.
            if (!(f is noteEntryForm n)) return false;
            n.noteTextBox.Text = text;
            return Click(n, "okButton");
        }

        [Fact]
        public void NotesAreNumberedEditedDeletedAndReturnedToTheGraph()
        {
            GraphWindowForm w = Window(RunA());
            // Each note is added through its own dialog; the list keeps them in order, with the
            // number as the annotation's text and the note itself as its tooltip.
            Drive(() => Menu(w, "addANoteToolStripMenuItem"), f => AddNote(f, "Valve opened"));
            Drive(() => Menu(w, "addANoteToolStripMenuItem"), f => AddNote(f, "Valve closed"));
            noteEntryForm first = w.noteEntryFormsList[0], second = w.noteEntryFormsList[1];
            Assert.Equal(new[] { "1", "2" }, w.noteEntryFormsList.Select(n => n.note.Text));
            Assert.Equal("Valve closed", second.note.ToolTip);
            Assert.Contains(second.note, w.pressureTemperatureChart.Annotations);

            // A new note that is cancelled leaves the graph and the list.
            Drive(() => Menu(w, "addANoteToolStripMenuItem"), f => f is noteEntryForm && Click(f, "cancelButton"));
            // The cancelled note leaves the count at 2, and no visible rectangle labelled 3
            // remains on the chart.
            Assert.Equal(2, w.noteEntryFormsList.Count);
            Assert.DoesNotContain(w.pressureTemperatureChart.Annotations.OfType<RectangleAnnotation>(), a => a.Visible && a.Text == "3");

            // Double-click on the selected note edits it.
            second.note.IsSelected = true;
            // The double-click is raised at pixel 0,0, so the note that gets edited depends only
            // on which annotation is selected.
            Drive(() => RaiseOnChart(w, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)),
                f => AddNote(f, "Valve shut"));
            Assert.Equal("Valve shut", second.text);
            Assert.Equal("Valve shut", second.note.ToolTip);

            // Delete removes the selected note and the other is renumbered.
            first.note.IsSelected = true;
            // Delete acts on the selected first note, and the remaining note becomes number 1.
            RaiseOnChart(w, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { second }, w.noteEntryFormsList);
            Assert.Equal("1", second.note.Text);
            Assert.DoesNotContain(first.note, w.pressureTemperatureChart.Annotations);

            Axis x = w.pressureTemperatureChartArea.AxisX;
            // The note is pushed one unit past the axis maximum; the menu item must then bring it
            // back between Minimum and Maximum.
            second.note.X = x.Maximum + 1;
            Menu(w, "returnHiddenNotesToGraphToolStripMenuItem");
            Assert.InRange(second.note.X, x.Minimum, x.Maximum);
        }

        [Fact]
        public void AlarmsRefuseAHighAlarmNotAboveTheLowOne()
        {
            GraphWindowForm w = Window(RunA());
            bool refused = false;
            // The run's low alarm is 50 psi, so a high of 40 is refused with a message box;
            // closing it leaves AlarmsForm open for the third step, which then enters a valid
            // value.
            Drive(() => Menu(w, "setAlarmsToolStripMenuItem"),
                f =>
                {
                    if (!(f is AlarmsForm)) return false;
                    Get<TextBox>(f, "hiAlarmTextBox").Text = "40";
                    return Click(f, "okButton");
                },
                f => IsMessageBox(f) && (refused = true) && Post(f, f.Close),
                f =>
                {
                    if (!(f is AlarmsForm)) return false;
                    Get<TextBox>(f, "hiAlarmTextBox").Text = "160.04";
                    return Click(f, "okButton");
                });
            Assert.True(refused);
            // The entered 160.04 is stored as 160.0, and the low alarm keeps the run's 50 psi.
            Assert.Equal(160.0, w.HiAlarmValue);
            Assert.Equal(50.0, w.LoAlarmValue);
            Assert.Equal("High: 160.0 PSI", w.highAlarmLabel.Text);
        }

        [Fact]
        public void TestWindowTimesSetTheWindowAndItsMinMax()
        {
            GraphWindowForm w = Window(RunA());
            DateTime shownStart = default(DateTime);
            Drive(() => Menu(w, "setToolStripMenuItem"), f =>
            {
                if (!(f is SetTestWindowTimesForm t)) return false;
                // Before it is changed, the picker is read to check that the dialog opens on the
                // run start.
                shownStart = t.startDateTimePicker.Value;
                t.startDateTimePicker.Value = Start.AddMinutes(2);
                t.endDateTimePicker.Value = Start.AddSeconds(330);
                return Click(t, "okButton");
            });
            Assert.Equal(Start, shownStart);
            Assert.Equal(Start.AddMinutes(2), w.startOfTestDateTime);
            Assert.Equal("End: " + Start.AddSeconds(330).ToLongTimeString(), w.endTimeOfTestLabel.Text);
            // RunA reads 100 + i psi at sample i, taken every 10 s, so a window from 120 s (sample
            // 12) to 330 s (sample 33) gives a minimum of 112 and a maximum of 133.
            Assert.Equal("Maximum: 133.0 PSI", w.maxTestPressureLabel.Text);
            Assert.Equal("Minimum: 112.0 PSI", w.minTestPressureLabel.Text);
        }

        [Fact]
        public void CustomerInfoShowsClientAndProjectInTheWindowLabel()
        {
            GraphWindowForm w = Window(RunA());
            Drive(() => Menu(w, "setCustomerInfoToolStripMenuItem"), f =>
            {
                if (!(f is SetJobInfoForm j)) return false;
                j.clientNameComboBox.Text = "Acme Water ";
                j.projectTitleComboBox.Text = "Main 42";
                return Click(j, "okButton");
            });
            Assert.Equal("Acme Water Main 42", w.clientJobLabel.Text);
        }

        [Fact]
        public void ReportFileReopensWithItsStateAndAChangedWindowAsksToSave()
        {
            Logging_Run run = RunA();
            // Unit 1 is shown as BAR, so the alarm values set below and their labels, with three
            // decimals, are in bar.
            run.FinalPressureUnits = 1;
            GraphWindowForm w = Window(run);
            // Job info, alarms, test lines, point markers and a note are set by hand so that each
            // of them can be checked after the report is reopened.
            w.jobInfoFormObject = new SetJobInfoForm();
            w.jobInfoFormObject.clientNameComboBox.Text = "Acme Water";
            w.jobInfoFormObject.PO_TextBox.Text = "PO-7";
            w.HiAlarmValue = 11.5;
            w.LoAlarmValue = 3.25;
            w.StartTestLine.line.X = Start.AddMinutes(2).ToOADate();
            w.EndTestLine.line.X = Start.AddMinutes(5).ToOADate();
            Menu(w, "showPointsToolStripMenuItem");
            var annotation = new RectangleAnnotation();
            var note = new noteEntryForm(annotation, 1);
            note.noteTextBox.Text = note.text = "Valve closed";
            note.includeTimeStampCheckBox.Checked = true;
            annotation.X = Start.AddMinutes(3).ToOADate();
            annotation.Y = 8.5;
            w.noteEntryFormsList.Add(note);
            string path = Path.Combine(dir, "job.rpt");
            // The report is written from the window's serializable state, and the changed flag is
            // then cleared so that Close does not prompt.
            w.SerializeObject(new GraphWindowFormSerializableDataClass(w), path);
            w.fileMayHaveChanged = false;
            w.Close();

            GraphWindowForm r = null;
            bool asked = false;
            // Hiding the alarms marks the reopened window as changed, so closing it brings up
            // saveBeforeOpenForm, which is answered No.
            Drive(() => home.RetrieveReportFile(path),
                f =>
                {
                    if (!(f is GraphWindowForm g)) return false;
                    r = g;
                    Menu(g, "showAlarmsToolStripMenuItem");
                    return Post(g, g.Close);
                },
                f => f is saveBeforeOpenForm && (asked = true) && Click(f, "noButton"));
            Assert.True(asked);
            Assert.Equal("BAR", r.finalpressureunitstring);
            // Trim is used because the label may surround the client name with spacing, while the
            // job form's PO box is compared as it was entered.
            Assert.Equal("Acme Water", r.clientJobLabel.Text.Trim());
            Assert.Equal("PO-7", r.jobInfoFormObject.PO_TextBox.Text);
            Assert.Equal("High: 11.500 BAR", r.highAlarmLabel.Text);
            Assert.Equal("Low: 3.250 BAR", r.lowAlarmLabel.Text);
            Assert.Equal("Start: " + Start.AddMinutes(2).ToLongTimeString(), r.startTimeOfTestLabel.Text);
            Assert.Equal("End: " + Start.AddMinutes(5).ToLongTimeString(), r.endTimeOfTestLabel.Text);
            Assert.Equal(MarkerStyle.Circle, r.primaryPressureSeries.MarkerStyle);
            noteEntryForm restored = Assert.Single(r.noteEntryFormsList);
            Assert.Equal("Valve closed", restored.note.ToolTip);
            Assert.Equal("1", restored.note.Text);
            Assert.True(restored.includeTimeStampCheckBox.Checked);
            Assert.Equal(8.5, restored.note.Y);
        }

        [Fact]
        public void ImportAddsASecondLoggerAndRefusesTheSameLogger()
        {
            GraphWindowForm w = Window(RunA());
            // Logger B has its own serial number and starts 30 s after A, while A2 is logged with
            // the same serial number as RunA, which is the case the import must refuse.
            string b = Dat("loggerB.dat", GaugeMemory.Run(GaugeMemory.Session(Start.AddSeconds(30), 10, 40f, 170f, 0, GaugeMemory.Ramp(30, 3, 120f, -0.5f)), 3, serial: "1651856411"));
            string a2 = Dat("loggerA2.dat", GaugeMemory.Run(GaugeMemory.Session(Start, 10, 40f, 170f, 0, GaugeMemory.Ramp(20, 1)), 1));
            GraphWindowForm joined = null, refusedWindow = null;
            // The import opens a new window holding both runs and leaves w as it was; unchecking
            // the third variable leaves B with only Pressure and Ambient.
            Drive(() => w.importDataFile(b, new GraphWindowFormSerializableDataClass(w)),
                f =>
                {
                    if (!(f is ChooseDisplayedVariableForm)) return false;
                    Get<CheckBox>(f, "thirdVariableCheckBox").Checked = false;
                    return Click(f, "okButton");
                },
                f => f is GraphWindowForm g && g != w && (joined = g) != null && Post(g, g.Close));
            Assert.Equal(new[] { "1651856300", "1651856411" }, joined.gaugeIdsList.Select(id => id.SerialNumber));
            Assert.Equal(new[] { "Pressure", "Ambient" }, joined.graphableParameters.Where(p => p.LoggerSerialNumber == "1651856411").Select(p => p.legendText));
            Assert.Equal("Session: loggerA", joined.sourceFileLabel.Text);

            bool refused = false;
            // A run from a logger that is already shown brings up a message box, yet a window
            // still opens, and the refused run is absent from its imports.
            Drive(() => w.importDataFile(a2, new GraphWindowFormSerializableDataClass(w)),
                f => IsMessageBox(f) && (refused = true) && Post(f, f.Close),
                f => f is GraphWindowForm g && g != w && (refusedWindow = g) != null && Post(g, g.Close));
            Assert.True(refused);
            Assert.DoesNotContain(refusedWindow.importedLoggingRuns, run => run.GaugeIdObject.SerialNumber == "1651856300");

            // A refused run kept among the report's imports does not stop the runs after it.
            Logging_Run keptRefused = DataLoggingHomePage.DeSerializeLoggingRunObject(a2);
            keptRefused.ProcessByteBufferFromFile(keptRefused.DataByteBuffer);
            var report = new GraphWindowFormSerializableDataClass(w) { importedLoggingRuns = new System.Collections.Generic.List<Logging_Run> { keptRefused } };
            Drive(() => w.importDataFile(b, report),
                f => f is ChooseDisplayedVariableForm && Click(f, "okButton"),
                f => IsMessageBox(f) && Post(f, f.Close),
                f => f is GraphWindowForm g && g != w && (joined = g) != null && Post(g, g.Close));
            Assert.Contains(joined.graphableParameters, p => p.LoggerSerialNumber == "1651856411");
        }

        // Opens the run from the home page, answers the save prompt, and returns the window that
        // the dialog reopens.
        GraphWindowForm Reopen(string menu, Func<Form, bool> dialog)
        {
            string path = Dat("loggerA.dat", RunA());
            GraphWindowForm first = null, reopened = null;
            // The middle step answers the save prompt with No but returns false, since !Click is
            // false, so the same step also handles the dialog, whichever of the two comes first.
            Drive(() => home.RetrieveBinaryFile(path),
                f => f is GraphWindowForm g && (first = g) != null && Post(g, () => Menu(g, menu)),
                f => f is saveBeforeOpenForm ? !Click(f, "noButton") : dialog(f),
                f => f is GraphWindowForm g && g != first && (reopened = g) != null && Post(g, g.Close));
            return reopened;
        }

        [Fact]
        public void ChangeUnitsReopensTheGraphLabelsAndAlarmsInTheNewUnit()
        {
            GraphWindowForm w = Reopen("changeUnitsToolStripMenuItem", f =>
            {
                if (!(f is changeUnitsForm)) return false;
                // Value 1 picks bar, the unit that the axis title then shows.
                Get<ComboBox>(f, "unitsComboBox").SelectedValue = 1;
                return Click(f, "okButton");
            });
            Assert.Equal("Pressure (BAR)", w.pressureTemperatureChartArea.AxisY.Title);
            // 180 psi is 12.411 bar, 50 psi is 3.447 bar and the run's maximum of 139 psi is 9.584
            // bar.
            Assert.Equal("High: 12.411 BAR", w.highAlarmLabel.Text);
            Assert.Equal("Low: 3.447 BAR", w.lowAlarmLabel.Text);
            Assert.Equal("Maximum: 9.584 BAR", w.maxTestPressureLabel.Text);
        }

        [Fact]
        public void OverrideResolutionShowsTheChosenDecimals()
        {
            GraphWindowForm w = Reopen("overrideResolutionToolStripMenuItem", f =>
            {
                if (!(f is OverrideResolutionForm)) return false;
                // Index 3 gives two pressure decimals and index 1 gives none, which is what the
                // static overrides and the axis formats F2 and F0 then show.
                Get<ComboBox>(f, "pressureResolutionComboBox").SelectedIndex = 3;
                Get<ComboBox>(f, "temperatureResolutionComboBox").SelectedIndex = 1;
                return Click(f, "okButton");
            });
            Assert.Equal(2, DataLoggingHomePage.overridePressureResolution);
            Assert.Equal(0, DataLoggingHomePage.overrideTemperatureResolution);
            Assert.Equal("High: 180.00 PSI", w.highAlarmLabel.Text);
            Assert.Equal("F2", w.pressureTemperatureChartArea.AxisY.LabelStyle.Format);
            Assert.Equal("F0", w.pressureTemperatureChartArea.AxisY2.LabelStyle.Format);
        }

        [Fact]
        public void TrimKeepsOnlyTheTestWindow()
        {
            string path = Dat("loggerA.dat", RunA());
            GraphWindowForm first = null, trimmed = null;
            Drive(() => home.RetrieveBinaryFile(path),
                f => f is GraphWindowForm g && (first = g) != null && Post(g, () => Menu(g, "setToolStripMenuItem")),
                f =>
                {
                    if (!(f is SetTestWindowTimesForm t)) return false;
                    // A start 2 s after a sample: the trim starts at that sample and keeps the end.
                    t.startDateTimePicker.Value = Start.AddSeconds(122);
                    t.endDateTimePicker.Value = Start.AddSeconds(330);
                    return Click(t, "okButton");
                },
                f => f == first && first.startOfTestDateTime == Start.AddSeconds(122) && Post(f, () => Menu(first, "useTestWindowToTrimDataToolStripMenuItem")),
                f => f is saveBeforeOpenForm ? !Click(f, "noButton") : f is GraphWindowForm g && g != first && (trimmed = g) != null && Post(g, g.Close));
            // The samples at 120 s through 330 s, indexes 12 to 33, make 22 points.
            Assert.Equal(22, trimmed.primaryPressureSeries.Points.Count);
            Assert.Equal(Start.AddMinutes(2), DateTime.FromOADate(trimmed.primaryPressureSeries.Points.First().XValue));
            Assert.Equal(Start.AddSeconds(330), DateTime.FromOADate(trimmed.primaryPressureSeries.Points.Last().XValue));
            Assert.Equal("Start: " + Start.AddMinutes(2).ToLongTimeString(), trimmed.startOfLogLabel.Text);
        }

        [Fact]
        public void TrimStopsAtTheRunStartAndAnEndOnlyTrimKeepsWholeSamplesUpToTheEnd()
        {
            // A start before the run, or a header without a period, keeps the run start.
            Logging_Run run = RunA();
            // The call runs on another task with a 5 second wait, so a hang fails the test instead
            // of blocking it; a start a minute before the run leaves the run start unchanged.
            Assert.True(System.Threading.Tasks.Task.Run(() => run.Header.ModifyStartTime(Start.AddMinutes(-1))).Wait(5000));
            Assert.Equal(Start, run.Header.RunStartTimeStamp);
            // The header's bytes are cloned, so clearing them changes only the copy and not the
            // run's own header.
            var noPeriod = new Logging_Header { ByteBuffer = (byte[])run.Header.ByteBuffer.Clone() };
            Array.Clear(noPeriod.ByteBuffer, 4, 4);
            noPeriod.ProcessByteBuffer();
            // For the header without a period, the test only checks that the call returns within 5
            // seconds.
            Assert.True(System.Threading.Tasks.Task.Run(() => noPeriod.ModifyStartTime(Start.AddMinutes(1))).Wait(5000));

            // An end 5 s after a sample keeps the six whole samples from the start to that one.
            run.TrimLoggingRunEndOnly(Start, Start.AddSeconds(55));
            // Samples at 0 through 50 s lie wholly before 55 s, and 6 samples of 3 double words
            // each give 18.
            Assert.Equal(6u * 3, run.SizeOfRunInDoubleWordWithHeaderRemoved);
        }
    }
}
