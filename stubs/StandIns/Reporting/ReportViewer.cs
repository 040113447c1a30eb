// Stand-in for Microsoft.Reporting.WinForms (the report viewer, a renderer not served by any registry;
// see README). Only the members that the program calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }
    public enum ZoomMode { Percent, FullPage, PageWidth }
    public enum ProcessingMode { Local, Remote }

    public class Warning { public string Message { get; set; } }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();
        public bool ShowFindControls { get; set; } = true;
        public bool ShowRefreshButton { get; set; } = true;
        public bool ShowStopButton { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;
        public bool ShowExportButton { get; set; } = true;
        public bool ShowBackButton { get; set; } = true;
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public void SetDisplayMode(DisplayMode mode) { }
        public void RefreshReport() { }
    }

    public class ServerReport { public string BearerToken { get; set; } }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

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
        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public event SubreportProcessingEventHandler SubreportProcessing;
        public void SetParameters(IEnumerable<ReportParameter> parameters) { }
        public void SetParameters(ReportParameter parameter) { }
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "application/pdf"; encoding = null; fileNameExtension = "pdf"; streams = new string[0]; warnings = new Warning[0];
            return new byte[0];
        }
    }
}
