// Stand-in for Microsoft.Reporting.WinForms (the report viewer, a renderer not served by any registry;
// see README). Only the members that the program calls, written from those calls. LocalReport reads the
// embedded .rdlc definition (its DataSets with their Fields, its ReportParameters, its Subreports, its
// page size and the data sets its Tablix regions list) and renders the report's name, its parameters and
// the rows of its data sources as a plain PDF with iTextSharp; the ReportViewer shows the same content
// as plain text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }
    public enum ZoomMode { Percent, FullPage, PageWidth }
    public enum ProcessingMode { Local, Remote }

    public class Warning { public string Message { get; set; } }

    public class ReportViewer : UserControl
    {
        readonly TextBox contentBox = new TextBox { Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public ReportViewer() { Controls.Add(contentBox); }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();
        /// <summary>
        /// These toolbar flags are only stored here, while the Microsoft viewer hides the matching
        /// toolbar buttons when they are set to false.
        /// </summary>
        public bool ShowFindControls { get; set; } = true;
        public bool ShowRefreshButton { get; set; } = true;
        public bool ShowStopButton { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;
        public bool ShowExportButton { get; set; } = true;
        public bool ShowBackButton { get; set; } = true;
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        /// <summary>
        /// An empty body in this stub, while the Microsoft viewer switches between its normal view
        /// and its print layout view.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode) { }

        /// <summary>
        /// Shows the report as plain text; a processing error is shown in its place, as the viewer
        /// shows errors in its own area.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                // Renders at once on the calling thread, while the Microsoft viewer processes the
                // report in the background and draws its layout rather than text.
                contentBox.Text = LocalReport.RenderText();
            }
            catch (Exception e)
            {
                contentBox.Text = "An error occurred during local report processing." + Environment.NewLine + e.Message;
            }
        }
    }

    public class ServerReport { public string BearerToken { get; set; } }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// A later data source of the same name replaces an earlier one.
    /// </summary>
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        protected override void InsertItem(int index, ReportDataSource item)
        {
            int existing = IndexOf(this.FirstOrDefault(source => source.Name == item.Name));
            if (existing >= 0)
            {
                SetItem(existing, item);
                return;
            }
            base.InsertItem(index, item);
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) : this(name, value, true) { }
        public ReportParameter(string name, string value, bool visible) { Name = name; Values = new List<string> { value }; Visible = visible; }
        public string Name { get; }
        public List<string> Values { get; }
        public bool Visible { get; }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public string ReportPath { get; internal set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        string reportEmbeddedResource;
        readonly Dictionary<string, string> parameterValues = new Dictionary<string, string>();

        /// <summary>
        /// Naming another definition drops the parameter values set for the previous one.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            set { reportEmbeddedResource = value; parameterValues.Clear(); }
        }

        /// <summary>
        /// Stored but never read in this stub, while the Microsoft LocalReport shows images from
        /// outside the report only when this is true.
        /// </summary>
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void SetParameters(ReportParameter parameter) { SetParameters(new[] { parameter }); }

        /// <summary>
        /// Every name must be declared in the definition's ReportParameters.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = Definition.Load(reportEmbeddedResource).Parameters;
            foreach (ReportParameter parameter in parameters)
            {
                if (!declared.Contains(parameter.Name))
                    throw new ArgumentException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report.");
                // Only the first value of each parameter is kept here, while the Microsoft
                // LocalReport keeps every value of a multi-value parameter.
                parameterValues[parameter.Name] = parameter.Values.FirstOrDefault();
            }
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // Only PDF is accepted and deviceInfo is ignored here, while the Microsoft LocalReport
            // also renders formats such as Excel, Word and images and reads its device settings
            // from deviceInfo.
            if (format != "PDF") throw new NotSupportedException("Only PDF rendering is available: " + format);
            mimeType = "application/pdf"; encoding = null; fileNameExtension = "pdf"; streams = new string[0]; warnings = new Warning[0];

            Definition definition = Definition.Load(reportEmbeddedResource);
            // Margins are fixed here at half an inch, with an inch at the bottom, while the
            // Microsoft renderer takes the margins set in the definition.
            var document = new Document(new Rectangle(definition.PageWidth, definition.PageHeight), 36, 36, 36, 72);
            using (var stream = new MemoryStream())
            {
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph(definition.Name, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 14)));
                document.Add(Line(definition.Parameters.Select(name => name + ": " + (parameterValues.TryGetValue(name, out string value) ? value : ""))));
                // Images are drawn last, filling the rest of the page.
                var images = new List<byte[]>();
                foreach (Section section in Sections(definition, DataSources))
                {
                    document.Add(new Paragraph(section.Title, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 9)));
                    if (section.Rows == null)
                    {
                        document.Add(Line(new[] { section.Message }));
                        continue;
                    }
                    images.AddRange(section.Rows.SelectMany(row => row.OfType<byte[]>()));
                    if (!section.Listed)
                    {
                        document.Add(Line(section.Rows.SelectMany(row => row.Select((value, i) => section.Fields[i] + ": " + Shown(value)))));
                        continue;
                    }
                    var table = new PdfPTable(section.Fields.Count) { WidthPercentage = 100, HeaderRows = 1 };
                    foreach (string field in section.Fields) table.AddCell(Cell(field));
                    foreach (object[] row in section.Rows)
                        foreach (object value in row) table.AddCell(Cell(Shown(value)));
                    document.Add(table);
                }
                foreach (byte[] bytes in images)
                {
                    Image image = Image.GetInstance(bytes);
                    image.ScaleToFit(document.PageSize.Width - document.LeftMargin - document.RightMargin, Math.Max(writer.GetVerticalPosition(true) - document.BottomMargin - 10, 150));
                    document.Add(image);
                }
                document.Close();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The content of Render as plain text: a byte[] field is named as an image.
        /// </summary>
        internal string RenderText()
        {
            Definition definition = Definition.Load(reportEmbeddedResource);
            var text = new StringBuilder(definition.Name + Environment.NewLine);
            foreach (string name in definition.Parameters)
                text.AppendLine(name + ": " + (parameterValues.TryGetValue(name, out string value) ? value : ""));
            foreach (Section section in Sections(definition, DataSources))
            {
                text.AppendLine().AppendLine(section.Title);
                if (section.Rows == null) { text.AppendLine(section.Message); continue; }
                text.AppendLine(string.Join("\t", section.Fields));
                foreach (object[] row in section.Rows)
                    text.AppendLine(string.Join("\t", row.Select(Shown)));
            }
            return text.ToString();
        }

        static PdfPCell Cell(string text) => new PdfPCell(new Phrase(text ?? "", FontFactory.GetFont(FontFactory.HELVETICA, 8))) { Padding = 2 };

        static Paragraph Line(IEnumerable<string> items) => new Paragraph(string.Join("    ", items), FontFactory.GetFont(FontFactory.HELVETICA, 8));

        static string Shown(object value) => value is byte[] bytes ? "[image, " + bytes.Length + " bytes]" : Convert.ToString(value);

        /// <summary>
        /// One section per declared data set: every row of a data set that a Tablix lists, the first
        /// row of any other (its fields shown outside a data region); then, for each subreport, the
        /// data sets that SubreportProcessing supplies for the subreport's own definition.
        /// </summary>
        IEnumerable<Section> Sections(Definition definition, ReportDataSourceCollection dataSources)
        {
            foreach (Section section in DataSetSections(definition, dataSources, ""))
                yield return section;
            foreach (string subreport in definition.Subreports)
            {
                var e = new SubreportProcessingEventArgs { ReportPath = subreport };
                SubreportProcessing?.Invoke(this, e);
                string resource = reportEmbeddedResource.Substring(0, reportEmbeddedResource.Length - definition.Name.Length - ".rdlc".Length) + subreport + ".rdlc";
                Definition subDefinition = Definition.Load(resource);
                if (subDefinition.DataSets.Any(dataSet => !e.DataSources.Any(source => source.Name == dataSet.Name && source.Value != null)))
                {
                    yield return new Section { Title = subreport, Message = "Error: Subreport could not be shown." };
                    continue;
                }
                foreach (Section section in DataSetSections(subDefinition, e.DataSources, subreport + ": "))
                    yield return section;
            }
        }

        static IEnumerable<Section> DataSetSections(Definition definition, ReportDataSourceCollection dataSources, string prefix)
        {
            foreach (DataSetDefinition dataSet in definition.DataSets)
            {
                var section = new Section { Title = prefix + dataSet.Name, Fields = dataSet.Fields.Select(field => field.Key).ToList() };
                DataTable table = dataSources.FirstOrDefault(source => source.Name == dataSet.Name)?.Value as DataTable;
                if (table == null)
                {
                    section.Message = "(no data)";
                    yield return section;
                    continue;
                }
                IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>();
                section.Listed = definition.ListedDataSets.Contains(dataSet.Name);
                if (!section.Listed) rows = rows.Take(1);
                section.Rows = rows.Select(row => dataSet.Fields.Select(field => table.Columns.Contains(field.Value) ? row[field.Value] : null)
                    .Select(value => value == DBNull.Value ? null : value).ToArray()).ToList();
                yield return section;
            }
        }

        class Section
        {
            public string Title;
            public List<string> Fields;
            public List<object[]> Rows;
            public bool Listed;
            public string Message;
        }

        class DataSetDefinition
        {
            public string Name;
            public List<KeyValuePair<string, string>> Fields;
        }

        /// <summary>
        /// What the stand-in reads of a definition.
        /// </summary>
        class Definition
        {
            public string Name;
            public List<DataSetDefinition> DataSets;
            public List<string> Parameters;
            public List<string> Subreports;
            public List<string> ListedDataSets;
            public float PageWidth;
            public float PageHeight;

            /// <summary>
            /// Reads the embedded definition from whichever loaded assembly holds it; a missing one is
            /// an error.
            /// </summary>
            public static Definition Load(string resource)
            {
                if (string.IsNullOrEmpty(resource))
                    throw new InvalidOperationException("The report definition for report '' has not been specified.");
                Assembly holder = new[] { Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies())
                    .FirstOrDefault(assembly => assembly != null && !assembly.IsDynamic && assembly.GetManifestResourceNames().Contains(resource));
                if (holder == null)
                    throw new InvalidOperationException("The report definition for report '" + resource + "' has not been specified.");
                XDocument xml;
                using (Stream stream = holder.GetManifestResourceStream(resource)) xml = XDocument.Load(stream);
                XNamespace ns = xml.Root.Name.Namespace;
                XElement page = xml.Descendants(ns + "Page").FirstOrDefault();
                string name = resource.Substring(0, resource.Length - ".rdlc".Length);
                return new Definition
                {
                    Name = name.Substring(name.LastIndexOf('.') + 1),
                    DataSets = xml.Descendants(ns + "DataSet").Select(dataSet => new DataSetDefinition
                    {
                        Name = (string)dataSet.Attribute("Name"),
                        Fields = dataSet.Descendants(ns + "Field").Select(field => new KeyValuePair<string, string>((string)field.Attribute("Name"), (string)field.Element(ns + "DataField"))).ToList()
                    }).ToList(),
                    Parameters = xml.Descendants(ns + "ReportParameter").Select(parameter => (string)parameter.Attribute("Name")).ToList(),
                    Subreports = xml.Descendants(ns + "Subreport").Select(subreport => (string)subreport.Element(ns + "ReportName")).ToList(),
                    ListedDataSets = xml.Descendants(ns + "Tablix").Select(tablix => (string)tablix.Element(ns + "DataSetName")).ToList(),
                    PageWidth = Inches(page?.Element(ns + "PageWidth"), 8.27f),
                    PageHeight = Inches(page?.Element(ns + "PageHeight"), 11.69f)
                };
            }

            /// <summary>
            /// Only sizes written in inches are read here, while RDL also allows units such as cm,
            /// mm and pt, which the Microsoft renderer converts.
            /// </summary>
            static float Inches(XElement size, float otherwise) =>
                72f * (size == null ? otherwise : float.Parse(((string)size).Replace("in", ""), System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
