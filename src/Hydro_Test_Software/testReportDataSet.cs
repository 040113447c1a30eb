using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Hydro_Test_Software
{
    /// <summary>
    /// The typed data set that the report definitions are bound to: one table per report data set,
    /// every column a string but the chart image.
    /// </summary>
    public partial class testReportDataSet : DataSet
    {
        public testReportDataSet()
        {
            DataSetName = "testReportDataSet";
            Tables.Add(JobInfo);
            Tables.Add(Loggers);
            Tables.Add(HeaderInfo);
            Tables.Add(PrimaryPoints);
            Tables.Add(Points);
            Tables.Add(Notes);
            Tables.Add(Technicians);
            Tables.Add(Charts);
            Tables.Add(ColumnHeadings);
        }

        public JobInfoDataTable JobInfo { get; } = new JobInfoDataTable();
        public LoggersDataTable Loggers { get; } = new LoggersDataTable();
        public HeaderInfoDataTable HeaderInfo { get; } = new HeaderInfoDataTable();
        public PrimaryPointsDataTable PrimaryPoints { get; } = new PrimaryPointsDataTable();
        public PointsDataTable Points { get; } = new PointsDataTable();
        public NotesDataTable Notes { get; } = new NotesDataTable();
        public TechniciansDataTable Technicians { get; } = new TechniciansDataTable();
        public ChartsDataTable Charts { get; } = new ChartsDataTable();
        public ColumnHeadingsDataTable ColumnHeadings { get; } = new ColumnHeadingsDataTable();

        /// <summary>
        /// A table of typed rows, its columns strings unless named with their type.
        /// </summary>
        public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            protected TypedTable(string name, params string[] columns)
            {
                TableName = name;
                foreach (string column in columns)
                {
                    Columns.Add(column, typeof(string));
                }
            }

            public int Count => Rows.Count;

            protected TRow NewTypedRow() => (TRow)NewRow();

            protected override Type GetRowType() => typeof(TRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => (TRow)Activator.CreateInstance(typeof(TRow), builder);
        }

        /// <summary>
        /// A row whose columns read back as strings, an unset one as null.
        /// </summary>
        public class TypedRow : DataRow
        {
            public TypedRow(DataRowBuilder builder) : base(builder) { }

            protected string Get(string column) => this[column] as string;
        }

        public class JobInfoDataTable : TypedTable<JobInfoRow>
        {
            public JobInfoDataTable() : base("JobInfo", "clientName", "projectTitle", "jobTitle", "locationLine1", "locationLine2", "technician", "yourCompany", "yourCompanyAddress1", "yourCompanyAddress2", "reportNumber") { }
            public JobInfoRow NewJobInfoRow() => NewTypedRow();
            public void AddJobInfoRow(JobInfoRow row) => Rows.Add(row);
        }

        public class JobInfoRow : TypedRow
        {
            public JobInfoRow(DataRowBuilder builder) : base(builder) { }
            public string clientName { get => Get("clientName"); set => this["clientName"] = value; }
            public string projectTitle { get => Get("projectTitle"); set => this["projectTitle"] = value; }
            public string jobTitle { get => Get("jobTitle"); set => this["jobTitle"] = value; }
            public string locationLine1 { get => Get("locationLine1"); set => this["locationLine1"] = value; }
            public string locationLine2 { get => Get("locationLine2"); set => this["locationLine2"] = value; }
            public string technician { get => Get("technician"); set => this["technician"] = value; }
            public string yourCompany { get => Get("yourCompany"); set => this["yourCompany"] = value; }
            public string yourCompanyAddress1 { get => Get("yourCompanyAddress1"); set => this["yourCompanyAddress1"] = value; }
            public string yourCompanyAddress2 { get => Get("yourCompanyAddress2"); set => this["yourCompanyAddress2"] = value; }
            public string reportNumber { get => Get("reportNumber"); set => this["reportNumber"] = value; }
        }

        public class LoggersDataTable : TypedTable<LoggersRow>
        {
            public LoggersDataTable() : base("Loggers", "Make", "Model", "SerialNumber") { }
            public LoggersRow NewLoggersRow() => NewTypedRow();
            public void AddLoggersRow(LoggersRow row) => Rows.Add(row);
        }

        public class LoggersRow : TypedRow
        {
            public LoggersRow(DataRowBuilder builder) : base(builder) { }
            public string Make { get => Get("Make"); set => this["Make"] = value; }
            public string Model { get => Get("Model"); set => this["Model"] = value; }
            public string SerialNumber { get => Get("SerialNumber"); set => this["SerialNumber"] = value; }
        }

        public class HeaderInfoDataTable : TypedTable<HeaderInfoRow>
        {
            public HeaderInfoDataTable() : base("HeaderInfo", "ClientInfoJobName", "MakeModel", "SerialNumber", "Range", "PressureUnits", "TemperatureUnits", "ReportNumber", "TestDate") { }
            public HeaderInfoRow NewHeaderInfoRow() => NewTypedRow();
            public void AddHeaderInfoRow(HeaderInfoRow row) => Rows.Add(row);
        }

        public class HeaderInfoRow : TypedRow
        {
            public HeaderInfoRow(DataRowBuilder builder) : base(builder) { }
            public string ClientInfoJobName { get => Get("ClientInfoJobName"); set => this["ClientInfoJobName"] = value; }
            public string MakeModel { get => Get("MakeModel"); set => this["MakeModel"] = value; }
            public string SerialNumber { get => Get("SerialNumber"); set => this["SerialNumber"] = value; }
            public string Range { get => Get("Range"); set => this["Range"] = value; }
            public string PressureUnits { get => Get("PressureUnits"); set => this["PressureUnits"] = value; }
            public string TemperatureUnits { get => Get("TemperatureUnits"); set => this["TemperatureUnits"] = value; }
            public string ReportNumber { get => Get("ReportNumber"); set => this["ReportNumber"] = value; }
            public string TestDate { get => Get("TestDate"); set => this["TestDate"] = value; }
        }

        public class PrimaryPointsDataTable : TypedTable<PrimaryPointsRow>
        {
            public PrimaryPointsDataTable() : base("PrimaryPoints", "sampleNumber", "dateTime", "pressure", "RTD_Temp", "ambientTemp") { }
            public PrimaryPointsRow NewPrimaryPointsRow() => NewTypedRow();
            public void AddPrimaryPointsRow(PrimaryPointsRow row) => Rows.Add(row);
        }

        public class PrimaryPointsRow : TypedRow
        {
            public PrimaryPointsRow(DataRowBuilder builder) : base(builder) { }
            public string sampleNumber { get => Get("sampleNumber"); set => this["sampleNumber"] = value; }
            public string dateTime { get => Get("dateTime"); set => this["dateTime"] = value; }
            public string pressure { get => Get("pressure"); set => this["pressure"] = value; }
            public string RTD_Temp { get => Get("RTD_Temp"); set => this["RTD_Temp"] = value; }
            public string ambientTemp { get => Get("ambientTemp"); set => this["ambientTemp"] = value; }
        }

        public class PointsDataTable : TypedTable<PointsRow>
        {
            public PointsDataTable() : base("Points", "dateTime", "ColumnOneData", "ColumnTwoData", "ColumnThreeData", "ColumnFourData", "ColumnFiveData", "ColumnSixData") { }
            public PointsRow NewPointsRow() => NewTypedRow();
            public void AddPointsRow(PointsRow row) => Rows.Add(row);
        }

        public class PointsRow : TypedRow
        {
            public PointsRow(DataRowBuilder builder) : base(builder) { }
            public string dateTime { get => Get("dateTime"); set => this["dateTime"] = value; }
            public string ColumnOneData { get => Get("ColumnOneData"); set => this["ColumnOneData"] = value; }
            public string ColumnTwoData { get => Get("ColumnTwoData"); set => this["ColumnTwoData"] = value; }
            public string ColumnThreeData { get => Get("ColumnThreeData"); set => this["ColumnThreeData"] = value; }
            public string ColumnFourData { get => Get("ColumnFourData"); set => this["ColumnFourData"] = value; }
            public string ColumnFiveData { get => Get("ColumnFiveData"); set => this["ColumnFiveData"] = value; }
            public string ColumnSixData { get => Get("ColumnSixData"); set => this["ColumnSixData"] = value; }
        }

        public class NotesDataTable : TypedTable<NotesRow>
        {
            public NotesDataTable() : base("Notes", "noteNumber", "text") { }
            public NotesRow NewNotesRow() => NewTypedRow();
            public void AddNotesRow(NotesRow row) => Rows.Add(row);
        }

        public class NotesRow : TypedRow
        {
            public NotesRow(DataRowBuilder builder) : base(builder) { }
            public string noteNumber { get => Get("noteNumber"); set => this["noteNumber"] = value; }
            public string text { get => Get("text"); set => this["text"] = value; }
        }

        public class TechniciansDataTable : TypedTable<TechniciansRow>
        {
            public TechniciansDataTable() : base("Technicians", "Technician") { }
            public TechniciansRow NewTechniciansRow() => NewTypedRow();
            public void AddTechniciansRow(TechniciansRow row) => Rows.Add(row);
        }

        public class TechniciansRow : TypedRow
        {
            public TechniciansRow(DataRowBuilder builder) : base(builder) { }
            public string Technician { get => Get("Technician"); set => this["Technician"] = value; }
        }

        public class ChartsDataTable : TypedTable<ChartsRow>
        {
            public ChartsDataTable() : base("Charts") { Columns.Add("PressureTemperatureChartImage", typeof(byte[])); }
            public ChartsRow NewChartsRow() => NewTypedRow();
            public void AddChartsRow(ChartsRow row) => Rows.Add(row);
        }

        public class ChartsRow : TypedRow
        {
            public ChartsRow(DataRowBuilder builder) : base(builder) { }
            public byte[] PressureTemperatureChartImage { get => this["PressureTemperatureChartImage"] as byte[]; set => this["PressureTemperatureChartImage"] = value; }
        }

        public class ColumnHeadingsDataTable : TypedTable<ColumnHeadingsRow>
        {
            public ColumnHeadingsDataTable() : base("ColumnHeadings", "Name", "SerialNumber", "Units") { }
            public ColumnHeadingsRow NewColumnHeadingsRow() => NewTypedRow();
            public void AddColumnHeadingsRow(ColumnHeadingsRow row) => Rows.Add(row);
        }

        public class ColumnHeadingsRow : TypedRow
        {
            public ColumnHeadingsRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get => Get("Name"); set => this["Name"] = value; }
            public string SerialNumber { get => Get("SerialNumber"); set => this["SerialNumber"] = value; }
            public string Units { get => Get("Units"); set => this["Units"] = value; }
        }
    }
}
