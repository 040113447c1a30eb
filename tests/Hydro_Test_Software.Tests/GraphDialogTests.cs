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
        static readonly DateTime Start = new DateTime(2026, 3, 4, 10, 0, 0);
        readonly string dir = Path.Combine(Path.GetTempPath(), "GraphDialogTests");
        readonly DataLoggingHomePage home = new DataLoggingHomePage();

        public GraphDialogTests()
        {
            Directory.CreateDirectory(dir);
            Program.dataLoggingHomePageObject = home;
        }

        public void Dispose()
        {
            CloseAll();
            home.Dispose();
            DataLoggingHomePage.overridePressureResolution = DataLoggingHomePage.overrideTemperatureResolution = -99;
        }

        // 40 samples 10 s apart from 10:00:00, pressure 100 to 139 psi, alarms 50 and 180 psi.
        static Logging_Run RunA() => GaugeMemory.Run(GaugeMemory.Session(Start, 10, 50f, 180f, 0, GaugeMemory.Ramp(40, 3)), 3);

        string Dat(string name, Logging_Run run)
        {
            string path = Path.Combine(dir, name);
            home.SerializeObject(run, path);
            return path;
        }

        static GraphWindowForm Window(Logging_Run run)
        {
            var w = new GraphWindowForm(run, "loggerA.dat");
            w.Show();
            Application.DoEvents();
            return w;
        }

        static ToolStripMenuItem Item(ToolStripItemCollection items, string name) =>
            items.OfType<ToolStripMenuItem>().Select(i => i.Name == name ? i : Item(i.DropDownItems, name)).FirstOrDefault(i => i != null);

        static void Menu(GraphWindowForm w, string name) => Item(w.menuStrip1.Items, name).PerformClick();

        // Posted, so that a click which opens another dialog does not block the timer.
        static bool Post(Form f, Action action)
        {
            f.BeginInvoke(action);
            return true;
        }

        static T Get<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true)[0];

        static bool Click(Form f, string button) => Post(f, () => Get<Button>(f, button).PerformClick());

        static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        /// <summary>
        /// Runs start, which blocks in the program's dialogs, while a timer hands the visible form
        /// on top to each step in turn until that step takes it.
        /// </summary>
        static void Drive(Action start, params Func<Form, bool>[] steps)
        {
            int next = 0, ticks = 0;
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (++ticks > 400 || failure != null)
                {
                    CloseAll();
                    return;
                }
                if (top == null || next >= steps.Length) return;
                try { if (steps[next](top)) next++; }
                catch (Exception ex) { failure = ex; }
            };
            timer.Start();
            try { start(); }
            finally { timer.Dispose(); }
            Assert.Null(failure);
            Assert.Equal(steps.Length, next);
        }

        static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                if (f is GraphWindowForm g) g.fileMayHaveChanged = false;
                f.Close();
            }
        }

        static void RaiseOnChart(GraphWindowForm w, string method, EventArgs args) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.pressureTemperatureChart, new object[] { args });

        static bool AddNote(Form f, string text)
        {
            if (!(f is noteEntryForm n)) return false;
            n.noteTextBox.Text = text;
            return Click(n, "okButton");
        }

        [Fact]
        public void NotesAreNumberedEditedDeletedAndReturnedToTheGraph()
        {
            GraphWindowForm w = Window(RunA());
            Drive(() => Menu(w, "addANoteToolStripMenuItem"), f => AddNote(f, "Valve opened"));
            Drive(() => Menu(w, "addANoteToolStripMenuItem"), f => AddNote(f, "Valve closed"));
            noteEntryForm first = w.noteEntryFormsList[0], second = w.noteEntryFormsList[1];
            Assert.Equal(new[] { "1", "2" }, w.noteEntryFormsList.Select(n => n.note.Text));
            Assert.Equal("Valve closed", second.note.ToolTip);
            Assert.Contains(second.note, w.pressureTemperatureChart.Annotations);

            // A new note that is cancelled leaves the graph and the list.
            Drive(() => Menu(w, "addANoteToolStripMenuItem"), f => f is noteEntryForm && Click(f, "cancelButton"));
            Assert.Equal(2, w.noteEntryFormsList.Count);
            Assert.DoesNotContain(w.pressureTemperatureChart.Annotations.OfType<RectangleAnnotation>(), a => a.Visible && a.Text == "3");

            // Double-click on the selected note edits it.
            second.note.IsSelected = true;
            Drive(() => RaiseOnChart(w, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)),
                f => AddNote(f, "Valve shut"));
            Assert.Equal("Valve shut", second.text);
            Assert.Equal("Valve shut", second.note.ToolTip);

            // Delete removes the selected note and the other is renumbered.
            first.note.IsSelected = true;
            RaiseOnChart(w, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { second }, w.noteEntryFormsList);
            Assert.Equal("1", second.note.Text);
            Assert.DoesNotContain(first.note, w.pressureTemperatureChart.Annotations);

            Axis x = w.pressureTemperatureChartArea.AxisX;
            second.note.X = x.Maximum + 1;
            Menu(w, "returnHiddenNotesToGraphToolStripMenuItem");
            Assert.InRange(second.note.X, x.Minimum, x.Maximum);
        }
    }
}
