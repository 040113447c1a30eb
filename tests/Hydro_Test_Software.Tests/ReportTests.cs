/*
 * Tests that drive the graph window's report features end to end on real forms. Each test writes
 * .dat or .rpt files into its own temporary folder and opens them through the home page's blocking
 * calls. Drive then runs a list of steps from a WinForms timer: each step waits for the topmost
 * visible form of its type and posts its action to that form. Steps must be listed in the order
 * their forms appear. The tests check what the steps read back: report viewer text, message box
 * text, the shown PDF, or exported files read with iTextSharp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Data_Management_Software;
using iTextSharp.text.pdf;
using Microsoft.Reporting.WinForms;
using Serial_Port_Example;
using Xunit;

namespace Hydro_Test_Software.Tests
{
    /// <summary>
    /// The report jobs, each from a .dat or .rpt opened as the home page opens it, through the graph
    /// window's own handlers and the forms they show. Steps run from a timer once their form is open,
    /// also inside the modal loops that earlier steps start.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Fixed start of every session, so a note's x can be set at a known sample, as
        /// Start.AddSeconds(3).ToOADate() is for the third second.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 3, 4, 10, 0, 0);
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, which
        /// Dispose deletes.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "reporttests-" + Guid.NewGuid().ToString("N"));
        readonly DataLoggingHomePage homePage = new DataLoggingHomePage();

        public ReportTests()
        {
            Directory.CreateDirectory(folder);
            // The program's handlers reach the home page through this static, so it must be set
            // before any file is opened.
            Program.dataLoggingHomePageObject = homePage;
        }

        public void Dispose()
        {
            homePage.Dispose();
            // Moves the process's current directory out of the folder first, in case a file dialog
            // left it there, which would stop the folder from being deleted.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }

        // ---- the jobs ----

        [Fact]
        public void ViewDataListsEverySampleOfTheLoggerAndUsesTheTemperatureReportForATemperatureOnlyRun()
        {
            string pointsText = null, temperatureText = null;
            // Twelve samples of three variables, so each row of the points table has every cell
            // filled.
            Open(Dat("run", Samples(12, 3)),
                Step<GraphWindowForm>(w => Handler(w, "viewToolStripMenuItem_Click")),
                Step<PreviewPointsForm>(f => { pointsText = ViewerText(f); f.Close(); }),
                Step<GraphWindowForm>(CloseWindow));
            // With temperature as the first variable, the program shows a message starting
            // "Temperature only", which must be closed before the window is ready.
            Open(Dat("temperature", Samples(6, 1), temperatureFirst: true),
                Message(CloseMessage("Temperature only")),
                Step<GraphWindowForm>(w => Handler(w, "viewToolStripMenuItem_Click")),
                Step<PreviewPointsForm>(f => { temperatureText = ViewerText(f); f.Close(); }),
                Step<GraphWindowForm>(CloseWindow));

            Assert.StartsWith("PointsReport", pointsText);
            // One row per sample, numbered from 1 in the first column.
            Assert.Equal(Enumerable.Range(1, 12).Select(n => n.ToString()), Rows(pointsText, "Points").Select(row => row[0]));
            Assert.All(Rows(pointsText, "Points"), row => Assert.All(row, cell => Assert.NotEqual("", cell)));
            Assert.StartsWith("TempOnlyPointsReport", temperatureText);
            Assert.Equal(6, Rows(temperatureText, "Points").Count);
        }

        [Fact]
        public void ViewDataOfAReportWithAnImportedLoggerMergesTheTracesUnderColumnHeadings()
        {
            // The import has its own serial, and its pressures start at 300, so its trace can be
            // told from the primary's 100.
            string importPath = Dat("imported", Samples(5, 1, 300f), serial: "1651856999");
            string text = null;
            Open(Dat("run", Samples(8, 1), resolution: 2),
                Step<GraphWindowForm>(w => Handler(w, "importDataFiledatToolStripMenuItem_Click")),
                Dialog(ChooseFile(importPath, "Open")),
                Step<GraphWindowForm>(w => w.importedLoggingRuns.Count == 1, w => Handler(w, "viewToolStripMenuItem_Click")),
                Step<PreviewPointsForm>(f => { text = ViewerText(f); f.Close(); }),
                Step<GraphWindowForm>(w => w.importedLoggingRuns.Count == 1, CloseWindow));

            Assert.StartsWith("MultiLoggerPointsReport", text);
            List<string[]> headings = Rows(text, "ColumnHeadingsSubreport: ColumnHeadings");
            // The second column of the headings subreport gives each logger's serial: the primary
            // first, then the import.
            Assert.Equal(new[] { "1651856300", "1651856999" }, headings.Select(row => row[1]));
            List<string[]> points = Rows(text, "Points");
            // Eight seconds of the primary run; the import's five readings share its first five.
            Assert.Equal(8, points.Count);
            // Pressure keeps the pressure axis's two decimals, the primary trace's as the import's.
            Assert.Equal(new[] { "100.00", "300.00" }, points[0].Skip(1).Take(2));
            // Column 2 is the import's pressure, filled only where the import has a reading.
            Assert.All(points.Take(5), row => Assert.NotEqual("", row[2]));
            Assert.All(points.Skip(5), row => Assert.Equal("", row[2]));
        }

        [Fact]
        public void NotesPreviewShowsTheReportsNotesAndSaysSoWhenThereAreNone()
        {
            string message = null, text = null;
            string dat = Dat("run", Samples(10, 3));
            // The first window has no notes, so previewing them gives a message instead of a form.
            // The window is then saved as noted.rpt with one note at the third second.
            Open(dat,
                Step<GraphWindowForm>(w => Handler(w, "previewNotesPageToolStripMenuItem_Click")),
                Message(f => { message = MessageText(f); f.Close(); }),
                Step<GraphWindowForm>(w => { Report(w, "noted.rpt", new NoteInformationClass { noteNumber = 1, x = Start.AddSeconds(3).ToOADate(), y = 105, noteText = "Valve opened" }); CloseWindow(w); }));
            // Opens the .rpt the way the home page opens saved reports, so the saved note comes
            // back with the window.
            OpenReport(Path.Combine(folder, "noted.rpt"),
                Step<GraphWindowForm>(w => Handler(w, "previewNotesPageToolStripMenuItem_Click")),
                Step<PreviewNotesForm>(f => { text = ViewerText(f); f.Close(); }),
                Step<GraphWindowForm>(CloseWindow));

            Assert.Equal("No notes to preview", message);
            Assert.StartsWith("NoteReport", text);
            // The notes table has a single row, whose first cell is the note number.
            Assert.Equal("1", Rows(text, "Notes").Single()[0]);
            Assert.EndsWith("Valve opened", Rows(text, "Notes").Single()[1]);
        }

        [Fact]
        public void CoverSheetPreviewShowsTheJobInfo()
        {
            string text = null;
            Open(Dat("run", Samples(5, 1)),
                Step<GraphWindowForm>(w => Handler(w, "customerInfoToolStripMenuItem_Click")),
                Step<SetJobInfoForm>(f =>
                {
                    // Fills the job info form's boxes directly, then OK stores them on the window
                    // for the cover sheet.
                    f.clientNameComboBox.Text = "Northern Water";
                    f.projectTitleComboBox.Text = "Main 7";
                    f.PO_TextBox.Text = "PO-4411";
                    Click(f, "okButton");
                }),
                Step<GraphWindowForm>(w => Handler(w, "previewCoverSheetToolStripMenuItem_Click")),
                Step<PreviewCoverSheetForm>(f => { text = ViewerText(f); f.Close(); }),
                Step<GraphWindowForm>(CloseWindow));

            Assert.StartsWith("CoverSheet", text);
            // Single report values show in the viewer text as "name: value" lines.
            Assert.Contains("PO_Field: PO-4411", text);
            Assert.Equal(new[] { "Northern Water", "Main 7" }, Rows(text, "JobInfo").Single().Take(2));
        }

        [Fact]
        public void PrintShowsTheGraphPageWithTheWindowsLabelsTheChartAndTheLoggers()
        {
            string text = null, clientJob = null;
            Open(Dat("run", Samples(10, 3)),
                Step<GraphWindowForm>(w => { clientJob = w.clientJobLabel.Text = "Northern Water Main 7"; Handler(w, "printToolStripMenuItem_Click"); }),
                Step<PrintGraphForm>(f => { text = ViewerText(f); f.Close(); }),
                Step<GraphWindowForm>(CloseWindow));

            Assert.StartsWith("GraphA4", text);
            Assert.Contains("clientJobLabel: " + clientJob, text);
            // The chart is carried as an image; the pattern asks for a size of at least ten bytes.
            Assert.Matches(@"\[image, [1-9][0-9]+ bytes\]", Rows(text, "Charts").Single()[0]);
            // The third cell of the loggers row is the logger's serial, as written by Dat.
            Assert.Equal("1651856300", Rows(text, "LoggersSubreport: Loggers").Single()[2]);
        }

        [Fact]
        public void PreviewReportShowsTheMergedSectionsInThePdfViewer()
        {
            string shown = null;
            Open(Dat("run", Samples(10, 3)),
                Step<GraphWindowForm>(w => Handler(w, "previewReportToolStripMenuItem_Click")),
                Step<PreviewPDF_Form>(f => { shown = f.Controls.OfType<AxAcroPDFLib.AxAcroPDF>().Single().Text; f.Close(); }),
                Step<GraphWindowForm>(CloseWindow));

            // Cover sheet, data, sign-off sheet and graph, one page each; no notes, so no notes page.
            Assert.Contains("Temporary Report.pdf", shown);
            Assert.EndsWith("4 page(s)", shown);
        }

        [Fact]
        public void ExportWritesTheIncludedSectionsInTheChosenOrderWithAnAttachmentAndFooters()
        {
            // A two-page PDF added as an attachment, so the export ends with two pages that come
            // from outside the report.
            string attachment = Attachment(2);
            string export = Path.Combine(folder, "exported.pdf");
            string withoutGraph = Path.Combine(folder, "without graph.pdf");
            string testDate = null;
            // Read only after the export handler returns, because the save dialog and the export
            // run inside that call.
            Guid reportNumber = Guid.Empty;
            Open(Dat("run", Samples(20, 3)),
                Step<GraphWindowForm>(w => Handler(w, "optionsToolStripMenuItem_Click")),
                Step<SetReportOptionsForm>(f =>
                {
                    // Reduced data with a factor of 5 keeps every fifth of the 20 samples, so the
                    // data page lists 5, 10, 15 and 20.
                    f.printReducedDataRadioButton.Checked = true;
                    f.dataReductionComboBox.SelectedItem = "5";
                    Row(f, "Sign Off Sheet").excludeCheckBox.Checked = true;
                    // The graph moves up to just after the cover sheet.
                    for (int i = 0; i < 3; i++) Click(Row(f, "Graph"), "upButton");
                    Click(f, "okButton");
                }),
                Step<GraphWindowForm>(w => Handler(w, "optionsToolStripMenuItem1_Click")),
                Step<SetGraphOptionsForm>(f => { f.A3RadioButton.Checked = true; Click(f, "okButton"); }),
                Step<GraphWindowForm>(w => Handler(w, "addFileToolStripMenuItem_Click")),
                Step<AddAttachmentForm>(f => Click(f, "addButton")),
                Dialog(ChooseFile(attachment, "Open")),
                Step<AddAttachmentForm>(f => Click(f, "doneButton")),
                Step<GraphWindowForm>(w => { testDate = w.dateOfTestLabel.Text; Handler(w, "exportToolStripMenuItem1_Click"); reportNumber = w.myGuid; }),
                Dialog(ChooseFile(export, "Save")),
                // Exported again without the graph page, no page keeps the graph page's footer.
                Step<GraphWindowForm>(w => Handler(w, "optionsToolStripMenuItem_Click")),
                Step<SetReportOptionsForm>(f => { Row(f, "Graph").excludeCheckBox.Checked = true; Click(f, "okButton"); }),
                Step<GraphWindowForm>(w => Handler(w, "exportToolStripMenuItem1_Click")),
                Dialog(ChooseFile(withoutGraph, "Save")),
                Step<GraphWindowForm>(CloseWindow));

            using (var reader = new PdfReader(export))
            {
                // Cover sheet, graph, data and two attachment pages make five; the sign-off sheet
                // is excluded.
                Assert.Equal(5, reader.NumberOfPages);
                string[] pages = Enumerable.Range(1, 5).Select(i => PageText(reader, i)).ToArray();
                Assert.StartsWith("CoverSheet", pages[0]);
                Assert.StartsWith("GraphA3", pages[1]);
                Assert.Equal(1191, Math.Round(reader.GetPageSize(2).Width));
                // The graph page holds an XObject resource, which is how the chart image is
                // placed.
                Assert.NotNull(PdfReader.GetPdfObject(reader.GetPageN(2).GetAsDict(PdfName.Resources).Get(PdfName.Xobject)));
                Assert.StartsWith("PointsReport", pages[2]);
                // Each data row spans five cells, and SampleNumbers takes the first of each.
                Assert.Equal(new[] { "5", "10", "15", "20" }, SampleNumbers(pages[2]));
                Assert.StartsWith("Attachment page 1", pages[3]);
                Assert.StartsWith("Attachment page 2", pages[4]);
                for (int i = 0; i < 5; i++)
                {
                    Assert.Contains("|Page " + (i + 1) + " of 5|", pages[i]);
                    Assert.Contains("|Report No. " + reportNumber + "|", pages[i]);
                    // The graph page (index 1) carries neither the test date nor the print date;
                    // every other page carries both.
                    if (i != 1) Assert.Contains("|" + testDate + "|", pages[i]);
                    if (i != 1) Assert.Contains("|Print Date: " + DateTime.Now.ToLongDateString(), pages[i]);
                }
            }
            using (var reader = new PdfReader(withoutGraph))
            {
                Assert.Equal(4, reader.NumberOfPages);
                // Without the graph page, all four pages carry the print date footer.
                for (int i = 1; i <= 4; i++) Assert.Contains("|Print Date: " + DateTime.Now.ToLongDateString(), PageText(reader, i));
            }
        }

        [Fact]
        public void SaveWritesTheReportAndAFailedWriteIsNotReportedAsSaved()
        {
            string saved = Path.Combine(folder, "job.rpt");
            var messages = new List<string>();
            bool changedAfterFailure = false;
            Open(Dat("run", Samples(5, 1)),
                Step<GraphWindowForm>(w => Handler(w, "saveToolStripMenuItem_Click")),
                Dialog(ChooseFile(saved, "Save")),
                Message(f => { messages.Add(MessageText(f)); f.Close(); }),
                Step<GraphWindowForm>(w => { w.fileMayHaveChanged = true; Handler(w, "saveToolStripMenuItem_Click"); }),
                Dialog(ChooseFile("/proc/job.rpt", "Save")),
                Message(f => { messages.Add(MessageText(f)); f.Close(); }),
                Step<GraphWindowForm>(w => { changedAfterFailure = w.fileMayHaveChanged; CloseWindow(w); }));
            Assert.True(File.Exists(saved));
            Assert.Equal("Report saved sucessfully", messages[0]);
            Assert.NotEqual("Report saved sucessfully", messages[1]);
            // After the failed write, the window must still count its contents as possibly
            // unsaved.
            Assert.True(changedAfterFailure);
        }

        [Fact]
        public void SavedDefaultSectionOrderIsKeptForTheNextWindow()
        {
            // The file that DefaultReportSectionsFormatClass keeps, by the folder and name it uses.
            var format = new DefaultReportSectionsFormatClass();
            // Reads the class's private folder and file name fields, so the test touches the same
            // defaults file the program uses.
            Func<string, string> field = name => (string)typeof(DefaultReportSectionsFormatClass).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(format);
            string defaults = Path.Combine(field("pathString"), field("SectionParametersString"));
            // Any defaults file already there is kept and written back in the finally block, so
            // the test leaves the machine's defaults as it found them.
            byte[] earlier = File.Exists(defaults) ? File.ReadAllBytes(defaults) : null;
            string message = null;
            int[] order = null;
            bool[] excluded = null;
            try
            {
                string dat = Dat("run", Samples(5, 1));
                Open(dat,
                    Step<GraphWindowForm>(w => Handler(w, "optionsToolStripMenuItem_Click")),
                    Step<SetReportOptionsForm>(f =>
                    {
                        // Moving the cover sheet down swaps it with the row below, and the second
                        // window must show that swap.
                        Click(Row(f, "Cover Sheet"), "downButton");
                        Row(f, "Notes").excludeCheckBox.Checked = true;
                        Click(f, "saveAsDefaultButton");
                    }),
                    Message(f => { message = MessageText(f); f.Close(); }),
                    Step<SetReportOptionsForm>(f => Click(f, "okButton")),
                    Step<GraphWindowForm>(CloseWindow));
                // A second window opened from the same .dat must start from the saved defaults
                // rather than from what the first window changed.
                Open(dat,
                    Step<GraphWindowForm>(w =>
                    {
                        // The list keeps its item order while rowNumber gives each item's place,
                        // so swapped rows show as swapped numbers.
                        order = w.reportOptionsFormObject.sectionControlList.Take(5).Select(s => s.rowNumber).ToArray();
                        excluded = w.reportOptionsFormObject.sectionControlList.Take(5).Select(s => s.excludeCheckBox.Checked).ToArray();
                        CloseWindow(w);
                    }));
            }
            finally
            {
                if (earlier != null) File.WriteAllBytes(defaults, earlier); else File.Delete(defaults);
            }

            Assert.Equal("Format saved as default", message);
            // The first two items swapped rows, and the third item is the one marked excluded.
            Assert.Equal(new[] { 1, 0, 2, 3, 4 }, order);
            Assert.Equal(new[] { false, false, true, false, false }, excluded);
        }

        // ---- files ----

        static List<float[]> Samples(int count, int variables, float firstPressure = 100f) => GaugeMemory.Ramp(count, variables, firstPressure);

        /// <summary>
        /// A .dat file of one session as the home page saves it.
        /// </summary>
        string Dat(string name, List<float[]> samples, bool temperatureFirst = false, string serial = "1651856300", int resolution = 1)
        {
            // The variable count is taken from the first sample, so an empty list throws here.
            int variables = samples[0].Length;
            Logging_Run run = GaugeMemory.Run(GaugeMemory.Session(Start, 1, 0f, 500f, 0, samples), variables, resolution: resolution, temperatureFirst: temperatureFirst, serial: serial);
            string path = Path.Combine(folder, name + ".dat");
            // Written with the home page's own serializer, so the file has the form the home page
            // reads.
            homePage.SerializeObject<Logging_Run>(run, path);
            return path;
        }

        /// <summary>
        /// Saves the window as a .rpt, as its save handler does, with the given notes added.
        /// </summary>
        void Report(GraphWindowForm window, string name, params NoteInformationClass[] notes)
        {
            // Builds the same serializable data the window's save handler writes, then adds the
            // notes before writing.
            var data = new GraphWindowFormSerializableDataClass(window);
            data.noteInformationList.AddRange(notes);
            homePage.SerializeObject(data, Path.Combine(folder, name));
        }

        string Attachment(int pages)
        {
            string path = Path.Combine(folder, "attachment.pdf");
            var document = new iTextSharp.text.Document();
            using (var stream = new FileStream(path, FileMode.Create))
            {
                // Its pages are kept in compressed object streams, as newer PDF writers keep them.
                PdfWriter.GetInstance(document, stream).SetFullCompression();
                document.Open();
                for (int i = 1; i <= pages; i++)
                {
                    // The document starts with one page open, so a new page is only added before
                    // the second and later paragraphs.
                    if (i > 1) document.NewPage();
                    document.Add(new iTextSharp.text.Paragraph("Attachment page " + i));
                }
                document.Close();
            }
            return path;
        }

        /// <summary>
        /// The strings a page shows, in order, each ended by "|".
        /// </summary>
        static string PageText(PdfReader reader, int page)
        {
            // Windows-1252 maps each byte to a single character, so string literals keep their
            // bytes as they are.
            string content = Encoding.GetEncoding(1252).GetString(reader.GetPageContent(page));
            // Takes each literal shown by a Tj operator, turns \( and \) into plain parentheses,
            // unescapes the rest and ends it with "|". For example, "(Page 1 of 5) Tj" gives "Page
            // 1 of 5|". Text shown with TJ arrays is not matched.
            return string.Concat(Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)\s*Tj").Cast<Match>().Select(m => Regex.Unescape(m.Groups[1].Value.Replace(@"\(", "(").Replace(@"\)", ")")) + "|"));
        }

        /// <summary>
        /// The first column of the points table on a rendered data page.
        /// </summary>
        static string[] SampleNumbers(string page)
        {
            string[] cells = page.Split('|');
            // "ambientTemp" is the last heading of the points table, so the data cells begin right
            // after it.
            int first = Array.IndexOf(cells, "ambientTemp") + 1;
            // Cells run until the footer's "Page " cell, and every fifth one starts a row. For
            // example, the cells 5, 100.00, … give 5, 10, 15, 20.
            return cells.Skip(first).TakeWhile(cell => !cell.StartsWith("Page ")).Where((cell, i) => i % 5 == 0).ToArray();
        }

        // ---- viewers ----

        static string ViewerText(Form form) => Descendants(form).OfType<ReportViewer>().Single().Controls.OfType<TextBox>().Single().Text;

        /// <summary>
        /// The rows of a section of a viewer's text: the lines after its title and field names, up to
        /// the next blank line, split at tabs.
        /// </summary>
        static List<string[]> Rows(string text, string section)
        {
            List<string> lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
            // Skips the title line and the field-name line after it, then takes the lines up to
            // the first blank one, splitting each at tabs.
            return lines.Skip(lines.IndexOf(section) + 2).TakeWhile(line => line != "").Select(line => line.Split('\t')).ToList();
        }

        /// <summary>
        /// Matches a section row by its label text; Single throws if no row, or more than one row,
        /// has that label.
        /// </summary>
        static sectionControl Row(SetReportOptionsForm options, string item) => options.sectionControlList.Single(s => s.itemLabel.Text == item);

        // ---- driving the program ----

        sealed class DriveStep
        {
            /// <summary>
            /// Checked on every tick; the step waits until the form it found is ready.
            /// </summary>
            public Func<Form, bool> Ready;
            public Action<Form> Act;
            /// <summary>
            /// The step only matches forms that are instances of this type, so Step&lt;Form&gt;
            /// matches any form and relies on Ready to narrow it.
            /// </summary>
            public Type FormType;
        }

        /// <summary>
        /// A step whose form is ready as soon as it is visible.
        /// </summary>
        static DriveStep Step<T>(Action<T> act) where T : Form => Step<T>(f => true, act);

        static DriveStep Step<T>(Func<T, bool> ready, Action<T> act) where T : Form =>
            new DriveStep { FormType = typeof(T), Ready = f => ready((T)f), Act = f => act((T)f) };

        /// <summary>
        /// RetrieveBinaryFile blocks in the graph window's modal loop, and that loop's message pump
        /// runs the timer.
        /// </summary>
        void Open(string dat, params DriveStep[] steps) => Drive(() => homePage.RetrieveBinaryFile(dat), steps);

        void OpenReport(string rpt, params DriveStep[] steps) => Drive(() => homePage.RetrieveReportFile(rpt), steps);

        /// <summary>
        /// Starts the program's own call, which blocks in its modal window, and runs each step from a
        /// timer on the topmost visible form of its type once that form is ready. A step that fails
        /// or a run past a minute closes every form left open and fails the test.
        /// </summary>
        static void Drive(Action start, DriveStep[] steps)
        {
            // The timer ticks and the posted actions all run on the UI thread, so next and failure
            // are shared without locks.
            int next = 0;
            Exception failure = null;
            DateTime deadline = DateTime.Now.AddMinutes(1);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // On timeout, the message lists every visible form, naming message boxes by their
                // text, so the failure shows where the run stopped.
                if (failure == null && DateTime.Now > deadline) failure = new TimeoutException("Step " + next + " never found its form; open: " +
                    string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name == "MessageBoxForm" ? MessageText(f) : f.GetType().Name)));
                // Closing every form lets the blocking start call return, so the test can report
                // the failure.
                if (failure != null) { CloseAll(); return; }
                if (next >= steps.Length) return;
                DriveStep step = steps[next];
                // LastOrDefault picks the most recently opened match, which is the topmost form
                // when modal forms are stacked.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && step.FormType.IsInstanceOfType(f));
                if (form == null || !step.Ready(form)) return;
                // Advanced before posting, so a later tick cannot run the same step again while
                // its action is still pending.
                next++;
                // Posted, so that a step which opens a modal form leaves this tick free to run the
                // next steps.
                form.BeginInvoke((Action)(() =>
                {
                    // Only the first failure is kept; later steps still advance, but CloseAll ends
                    // the run on the next tick.
                    try { step.Act(form); }
                    catch (Exception exception) { failure = failure ?? exception; }
                }));
            };
            // Started before start(), because start() does not return until the window closes.
            timer.Start();
            try { start(); }
            finally { timer.Stop(); timer.Dispose(); CloseAll(); }
            // A step fails after next has been advanced, so the number given is the failed step's
            // position counting from 1. On a timeout it is the index of the step that never found
            // its form.
            if (failure != null) throw new Exception("Step " + next + " failed", failure);
            // If start() returned before all the steps ran, fewer steps are counted here and the
            // test fails.
            Assert.Equal(steps.Length, next);
        }

        static void CloseAll()
        {
            // Walked newest first, so modal children close before the windows that own them.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                // Cleared on every graph window, as CloseWindow does, so no window is left
                // counting itself as changed while it closes.
                if (form is GraphWindowForm window) window.fileMayHaveChanged = false;
                // The home page stays open; Dispose disposes it.
                if (form.Visible && !(form is DataLoggingHomePage)) form.Close();
            }
        }

        static void CloseWindow(GraphWindowForm window)
        {
            window.fileMayHaveChanged = false;
            window.Close();
        }

        /// <summary>
        /// Message boxes are matched by their runtime type name.
        /// </summary>
        static DriveStep Message(Action<Form> act) => Step<Form>(f => f.GetType().Name == "MessageBoxForm", act);

        static DriveStep Dialog(Action<Form> act) => Step<Form>(f => f.GetType().Name == "DialogForm", act);

        static Action<Form> CloseMessage(string startsWith) => f =>
        {
            Assert.StartsWith(startsWith, MessageText(f));
            f.Close();
        };

        /// <summary>
        /// Reads the message box's private text field by reflection.
        /// </summary>
        static string MessageText(Form messageBox) =>
            (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messageBox);

        /// <summary>
        /// Fills the file name of the open or save dialog and presses its button.
        /// </summary>
        static Action<Form> ChooseFile(string path, string button) => dialog =>
        {
            // The file name box is the one editable box; the file type box is a drop-down list.
            Descendants(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // The button is found by its text, "Open" or "Save".
            Descendants(dialog).OfType<Button>().Single(b => b.Text == button).PerformClick();
        };

        /// <summary>
        /// Depth first, each control before its children, so controls nested in panels and in the
        /// report viewer are found.
        /// </summary>
        static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>
        /// Calls the named event handler, public or not, with a null sender and empty arguments, as
        /// if the menu item had been clicked.
        /// </summary>
        static void Handler(object target, string name) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Find searches nested controls by Name, and Single requires exactly one match.
        /// </summary>
        static void Click(Control parent, string button) => ((Button)parent.Controls.Find(button, true).Single()).PerformClick();
    }
}
