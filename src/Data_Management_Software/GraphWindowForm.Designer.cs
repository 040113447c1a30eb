namespace Data_Management_Software
{
    partial class GraphWindowForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCustomerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewCoverSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTestWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useTestWindowToTrimDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAlarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAlarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notesUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addANoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewNotesPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.returnHiddenNotesToGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableMinorTickMarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultSoftwareGuideBeforeUseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDataFiledatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overrideResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.logPanel = new System.Windows.Forms.Panel();
            this.testWindowPanel = new System.Windows.Forms.Panel();
            this.minMaxPanel = new System.Windows.Forms.Panel();
            this.alarmsPanel = new System.Windows.Forms.Panel();
            this.graphKeyPanel = new System.Windows.Forms.Panel();
            this.chartPanel = new System.Windows.Forms.Panel();
            this.logInformationPanel = new System.Windows.Forms.Label();
            this.dateOfTestLabel = new System.Windows.Forms.Label();
            this.startOfLogLabel = new System.Windows.Forms.Label();
            this.endOfLogLabel = new System.Windows.Forms.Label();
            this.totalElapsedTimeLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.startTimeOfTestLabel = new System.Windows.Forms.Label();
            this.endTimeOfTestLabel = new System.Windows.Forms.Label();
            this.testElapsedTimeLabel = new System.Windows.Forms.Label();
            this.minMaxLabel = new System.Windows.Forms.Label();
            this.maxTestPressureLabel = new System.Windows.Forms.Label();
            this.minTestPressureLabel = new System.Windows.Forms.Label();
            this.alarmSettingsLabel = new System.Windows.Forms.Label();
            this.highAlarmLabel = new System.Windows.Forms.Label();
            this.lowAlarmLabel = new System.Windows.Forms.Label();
            this.clientJobLabel = new System.Windows.Forms.Label();
            this.sourceFileLabel = new System.Windows.Forms.Label();
            this.makeModelSerialNumberLabel = new System.Windows.Forms.Label();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.TagInfoLabel = new System.Windows.Forms.Label();
            this.pressureTemperatureChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewer2 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.logPanel.SuspendLayout();
            this.testWindowPanel.SuspendLayout();
            this.minMaxPanel.SuspendLayout();
            this.alarmsPanel.SuspendLayout();
            this.graphKeyPanel.SuspendLayout();
            this.chartPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureTemperatureChart)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.customerInfoToolStripMenuItem,
            this.testWindowToolStripMenuItem,
            this.alarmsToolStripMenuItem,
            this.notesUnitsToolStripMenuItem,
            this.appendixToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.viewDataToolStripMenuItem,
            this.advancedToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem1,
            this.exportToolStripMenuItem1,
            this.printToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.saveToolStripMenuItem1.Text = "Save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.exportToolStripMenuItem1.Text = "Export";
            this.exportToolStripMenuItem1.Click += new System.EventHandler(this.exportToolStripMenuItem1_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // customerInfoToolStripMenuItem
            // 
            this.customerInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setCustomerInfoToolStripMenuItem,
            this.previewCoverSheetToolStripMenuItem});
            this.customerInfoToolStripMenuItem.Name = "customerInfoToolStripMenuItem";
            this.customerInfoToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.customerInfoToolStripMenuItem.Text = "Customer Info";
            // 
            // setCustomerInfoToolStripMenuItem
            // 
            this.setCustomerInfoToolStripMenuItem.Name = "setCustomerInfoToolStripMenuItem";
            this.setCustomerInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setCustomerInfoToolStripMenuItem.Text = "Set";
            this.setCustomerInfoToolStripMenuItem.Click += new System.EventHandler(this.customerInfoToolStripMenuItem_Click);
            // 
            // previewCoverSheetToolStripMenuItem
            // 
            this.previewCoverSheetToolStripMenuItem.Name = "previewCoverSheetToolStripMenuItem";
            this.previewCoverSheetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.previewCoverSheetToolStripMenuItem.Text = "Preview Cover Sheet";
            this.previewCoverSheetToolStripMenuItem.Click += new System.EventHandler(this.previewCoverSheetToolStripMenuItem_Click);
            // 
            // testWindowToolStripMenuItem
            // 
            this.testWindowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setToolStripMenuItem,
            this.showTestWindowToolStripMenuItem,
            this.useTestWindowToTrimDataToolStripMenuItem});
            this.testWindowToolStripMenuItem.Name = "testWindowToolStripMenuItem";
            this.testWindowToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.testWindowToolStripMenuItem.Text = "Test Window";
            // 
            // setToolStripMenuItem
            // 
            this.setToolStripMenuItem.Name = "setToolStripMenuItem";
            this.setToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setToolStripMenuItem.Text = "Set";
            this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
            // 
            // showTestWindowToolStripMenuItem
            // 
            this.showTestWindowToolStripMenuItem.Name = "showTestWindowToolStripMenuItem";
            this.showTestWindowToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.showTestWindowToolStripMenuItem.Text = "Hide";
            this.showTestWindowToolStripMenuItem.Click += new System.EventHandler(this.showTestWindowToolStripMenuItem_Click);
            // 
            // useTestWindowToTrimDataToolStripMenuItem
            // 
            this.useTestWindowToTrimDataToolStripMenuItem.Name = "useTestWindowToTrimDataToolStripMenuItem";
            this.useTestWindowToTrimDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.useTestWindowToTrimDataToolStripMenuItem.Text = "Use Test Window to Trim Data";
            this.useTestWindowToTrimDataToolStripMenuItem.Click += new System.EventHandler(this.useTestWindowToTrimDataToolStripMenuItem_Click);
            // 
            // alarmsToolStripMenuItem
            // 
            this.alarmsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAlarmsToolStripMenuItem,
            this.showAlarmsToolStripMenuItem});
            this.alarmsToolStripMenuItem.Name = "alarmsToolStripMenuItem";
            this.alarmsToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.alarmsToolStripMenuItem.Text = "Alarms";
            // 
            // setAlarmsToolStripMenuItem
            // 
            this.setAlarmsToolStripMenuItem.Name = "setAlarmsToolStripMenuItem";
            this.setAlarmsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setAlarmsToolStripMenuItem.Text = "Set";
            this.setAlarmsToolStripMenuItem.Click += new System.EventHandler(this.setAlarmsToolStripMenuItem_Click);
            // 
            // showAlarmsToolStripMenuItem
            // 
            this.showAlarmsToolStripMenuItem.Name = "showAlarmsToolStripMenuItem";
            this.showAlarmsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.showAlarmsToolStripMenuItem.Text = "Hide";
            this.showAlarmsToolStripMenuItem.Click += new System.EventHandler(this.showAlarmsToolStripMenuItem_Click);
            // 
            // notesUnitsToolStripMenuItem
            // 
            this.notesUnitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addANoteToolStripMenuItem,
            this.previewNotesPageToolStripMenuItem,
            this.returnHiddenNotesToGraphToolStripMenuItem,
            this.changeUnitsToolStripMenuItem});
            this.notesUnitsToolStripMenuItem.Name = "notesUnitsToolStripMenuItem";
            this.notesUnitsToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.notesUnitsToolStripMenuItem.Text = "Notes/Units";
            // 
            // addANoteToolStripMenuItem
            // 
            this.addANoteToolStripMenuItem.Name = "addANoteToolStripMenuItem";
            this.addANoteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addANoteToolStripMenuItem.Text = "Add a Note";
            this.addANoteToolStripMenuItem.Click += new System.EventHandler(this.addANoteToolStripMenuItem_Click);
            // 
            // previewNotesPageToolStripMenuItem
            // 
            this.previewNotesPageToolStripMenuItem.Name = "previewNotesPageToolStripMenuItem";
            this.previewNotesPageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.previewNotesPageToolStripMenuItem.Text = "Preview Notes Page";
            this.previewNotesPageToolStripMenuItem.Click += new System.EventHandler(this.previewNotesPageToolStripMenuItem_Click);
            // 
            // returnHiddenNotesToGraphToolStripMenuItem
            // 
            this.returnHiddenNotesToGraphToolStripMenuItem.Name = "returnHiddenNotesToGraphToolStripMenuItem";
            this.returnHiddenNotesToGraphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.returnHiddenNotesToGraphToolStripMenuItem.Text = "Return Hidden Notes to Graph";
            this.returnHiddenNotesToGraphToolStripMenuItem.Click += new System.EventHandler(this.returnHiddenNotesToGraphToolStripMenuItem_Click);
            // 
            // changeUnitsToolStripMenuItem
            // 
            this.changeUnitsToolStripMenuItem.Name = "changeUnitsToolStripMenuItem";
            this.changeUnitsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.changeUnitsToolStripMenuItem.Text = "Change Units";
            this.changeUnitsToolStripMenuItem.Click += new System.EventHandler(this.changeUnitsToolStripMenuItem_Click);
            // 
            // appendixToolStripMenuItem
            // 
            this.appendixToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFileToolStripMenuItem});
            this.appendixToolStripMenuItem.Name = "appendixToolStripMenuItem";
            this.appendixToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.appendixToolStripMenuItem.Text = "Appendix";
            // 
            // addFileToolStripMenuItem
            // 
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addFileToolStripMenuItem.Text = "Add File";
            this.addFileToolStripMenuItem.Click += new System.EventHandler(this.addFileToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPointsToolStripMenuItem,
            this.enableMinorTickMarksToolStripMenuItem,
            this.optionsToolStripMenuItem1});
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.graphToolStripMenuItem.Text = "Graph";
            // 
            // showPointsToolStripMenuItem
            // 
            this.showPointsToolStripMenuItem.Name = "showPointsToolStripMenuItem";
            this.showPointsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.showPointsToolStripMenuItem.Text = "Show Points";
            this.showPointsToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // enableMinorTickMarksToolStripMenuItem
            // 
            this.enableMinorTickMarksToolStripMenuItem.Name = "enableMinorTickMarksToolStripMenuItem";
            this.enableMinorTickMarksToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.enableMinorTickMarksToolStripMenuItem.Text = "Hide tick marks";
            this.enableMinorTickMarksToolStripMenuItem.Click += new System.EventHandler(this.enableMinorTickMarksToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem1
            // 
            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.optionsToolStripMenuItem1.Text = "Options";
            this.optionsToolStripMenuItem1.Click += new System.EventHandler(this.optionsToolStripMenuItem1_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.previewReportToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.reportToolStripMenuItem.Text = "Report";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.viewToolStripMenuItem.Text = "View Data";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // previewReportToolStripMenuItem
            // 
            this.previewReportToolStripMenuItem.Name = "previewReportToolStripMenuItem";
            this.previewReportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.previewReportToolStripMenuItem.Text = "Preview Report";
            this.previewReportToolStripMenuItem.Click += new System.EventHandler(this.previewReportToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // viewDataToolStripMenuItem
            // 
            this.viewDataToolStripMenuItem.Name = "viewDataToolStripMenuItem";
            this.viewDataToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.viewDataToolStripMenuItem.Text = "View Data";
            this.viewDataToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consultSoftwareGuideBeforeUseToolStripMenuItem,
            this.importDataFiledatToolStripMenuItem,
            this.overrideResolutionToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // consultSoftwareGuideBeforeUseToolStripMenuItem
            // 
            this.consultSoftwareGuideBeforeUseToolStripMenuItem.Enabled = false;
            this.consultSoftwareGuideBeforeUseToolStripMenuItem.Name = "consultSoftwareGuideBeforeUseToolStripMenuItem";
            this.consultSoftwareGuideBeforeUseToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.consultSoftwareGuideBeforeUseToolStripMenuItem.Text = "Consult the software guide before use";
            // 
            // importDataFiledatToolStripMenuItem
            // 
            this.importDataFiledatToolStripMenuItem.Name = "importDataFiledatToolStripMenuItem";
            this.importDataFiledatToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importDataFiledatToolStripMenuItem.Text = "Import Data File (.dat)";
            this.importDataFiledatToolStripMenuItem.Click += new System.EventHandler(this.importDataFiledatToolStripMenuItem_Click);
            // 
            // overrideResolutionToolStripMenuItem
            // 
            this.overrideResolutionToolStripMenuItem.Name = "overrideResolutionToolStripMenuItem";
            this.overrideResolutionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.overrideResolutionToolStripMenuItem.Text = "Override Resolution";
            this.overrideResolutionToolStripMenuItem.Click += new System.EventHandler(this.overrideResolutionToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.graphKeyPanel);
            this.panel2.Controls.Add(this.alarmsPanel);
            this.panel2.Controls.Add(this.minMaxPanel);
            this.panel2.Controls.Add(this.testWindowPanel);
            this.panel2.Controls.Add(this.logPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 737);
            this.panel2.TabIndex = 1;
            // 
            // logPanel
            // 
            this.logPanel.Controls.Add(this.logInformationPanel);
            this.logPanel.Controls.Add(this.dateOfTestLabel);
            this.logPanel.Controls.Add(this.startOfLogLabel);
            this.logPanel.Controls.Add(this.endOfLogLabel);
            this.logPanel.Controls.Add(this.totalElapsedTimeLabel);
            this.logPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.logPanel.Location = new System.Drawing.Point(0, 0);
            this.logPanel.Name = "logPanel";
            this.logPanel.Size = new System.Drawing.Size(258, 110);
            this.logPanel.TabIndex = 2;
            // 
            // testWindowPanel
            // 
            this.testWindowPanel.Controls.Add(this.label1);
            this.testWindowPanel.Controls.Add(this.startTimeOfTestLabel);
            this.testWindowPanel.Controls.Add(this.endTimeOfTestLabel);
            this.testWindowPanel.Controls.Add(this.testElapsedTimeLabel);
            this.testWindowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.testWindowPanel.Location = new System.Drawing.Point(0, 110);
            this.testWindowPanel.Name = "testWindowPanel";
            this.testWindowPanel.Size = new System.Drawing.Size(258, 88);
            this.testWindowPanel.TabIndex = 3;
            // 
            // minMaxPanel
            // 
            this.minMaxPanel.Controls.Add(this.minMaxLabel);
            this.minMaxPanel.Controls.Add(this.maxTestPressureLabel);
            this.minMaxPanel.Controls.Add(this.minTestPressureLabel);
            this.minMaxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.minMaxPanel.Location = new System.Drawing.Point(0, 198);
            this.minMaxPanel.Name = "minMaxPanel";
            this.minMaxPanel.Size = new System.Drawing.Size(258, 68);
            this.minMaxPanel.TabIndex = 4;
            // 
            // alarmsPanel
            // 
            this.alarmsPanel.Controls.Add(this.alarmSettingsLabel);
            this.alarmsPanel.Controls.Add(this.highAlarmLabel);
            this.alarmsPanel.Controls.Add(this.lowAlarmLabel);
            this.alarmsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.alarmsPanel.Location = new System.Drawing.Point(0, 266);
            this.alarmsPanel.Name = "alarmsPanel";
            this.alarmsPanel.Size = new System.Drawing.Size(258, 68);
            this.alarmsPanel.TabIndex = 5;
            // 
            // graphKeyPanel
            // 
            this.graphKeyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphKeyPanel.Location = new System.Drawing.Point(0, 334);
            this.graphKeyPanel.Name = "graphKeyPanel";
            this.graphKeyPanel.Size = new System.Drawing.Size(258, 401);
            this.graphKeyPanel.TabIndex = 6;
            // 
            // chartPanel
            // 
            this.chartPanel.Controls.Add(this.pressureTemperatureChart);
            this.chartPanel.Controls.Add(this.clientJobLabel);
            this.chartPanel.Controls.Add(this.sourceFileLabel);
            this.chartPanel.Controls.Add(this.makeModelSerialNumberLabel);
            this.chartPanel.Controls.Add(this.rangeLabel);
            this.chartPanel.Controls.Add(this.TagInfoLabel);
            this.chartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPanel.Location = new System.Drawing.Point(260, 24);
            this.chartPanel.Name = "chartPanel";
            this.chartPanel.Size = new System.Drawing.Size(1004, 737);
            this.chartPanel.TabIndex = 7;
            // 
            // logInformationPanel
            // 
            this.logInformationPanel.AutoSize = true;
            this.logInformationPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logInformationPanel.Location = new System.Drawing.Point(6, 6);
            this.logInformationPanel.Name = "logInformationPanel";
            this.logInformationPanel.TabIndex = 8;
            this.logInformationPanel.Text = "Log";
            // 
            // dateOfTestLabel
            // 
            this.dateOfTestLabel.AutoSize = true;
            this.dateOfTestLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateOfTestLabel.Location = new System.Drawing.Point(6, 26);
            this.dateOfTestLabel.Name = "dateOfTestLabel";
            this.dateOfTestLabel.TabIndex = 9;
            this.dateOfTestLabel.Text = "";
            // 
            // startOfLogLabel
            // 
            this.startOfLogLabel.AutoSize = true;
            this.startOfLogLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startOfLogLabel.Location = new System.Drawing.Point(6, 46);
            this.startOfLogLabel.Name = "startOfLogLabel";
            this.startOfLogLabel.TabIndex = 10;
            this.startOfLogLabel.Text = "";
            // 
            // endOfLogLabel
            // 
            this.endOfLogLabel.AutoSize = true;
            this.endOfLogLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endOfLogLabel.Location = new System.Drawing.Point(6, 66);
            this.endOfLogLabel.Name = "endOfLogLabel";
            this.endOfLogLabel.TabIndex = 11;
            this.endOfLogLabel.Text = "";
            // 
            // totalElapsedTimeLabel
            // 
            this.totalElapsedTimeLabel.AutoSize = true;
            this.totalElapsedTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalElapsedTimeLabel.Location = new System.Drawing.Point(6, 86);
            this.totalElapsedTimeLabel.Name = "totalElapsedTimeLabel";
            this.totalElapsedTimeLabel.TabIndex = 12;
            this.totalElapsedTimeLabel.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.Name = "label1";
            this.label1.TabIndex = 13;
            this.label1.Text = "Test Window";
            // 
            // startTimeOfTestLabel
            // 
            this.startTimeOfTestLabel.AutoSize = true;
            this.startTimeOfTestLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTimeOfTestLabel.Location = new System.Drawing.Point(6, 24);
            this.startTimeOfTestLabel.Name = "startTimeOfTestLabel";
            this.startTimeOfTestLabel.TabIndex = 14;
            this.startTimeOfTestLabel.Text = "";
            // 
            // endTimeOfTestLabel
            // 
            this.endTimeOfTestLabel.AutoSize = true;
            this.endTimeOfTestLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endTimeOfTestLabel.Location = new System.Drawing.Point(6, 44);
            this.endTimeOfTestLabel.Name = "endTimeOfTestLabel";
            this.endTimeOfTestLabel.TabIndex = 15;
            this.endTimeOfTestLabel.Text = "";
            // 
            // testElapsedTimeLabel
            // 
            this.testElapsedTimeLabel.AutoSize = true;
            this.testElapsedTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testElapsedTimeLabel.Location = new System.Drawing.Point(6, 64);
            this.testElapsedTimeLabel.Name = "testElapsedTimeLabel";
            this.testElapsedTimeLabel.TabIndex = 16;
            this.testElapsedTimeLabel.Text = "";
            // 
            // minMaxLabel
            // 
            this.minMaxLabel.AutoSize = true;
            this.minMaxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minMaxLabel.Location = new System.Drawing.Point(6, 4);
            this.minMaxLabel.Name = "minMaxLabel";
            this.minMaxLabel.TabIndex = 17;
            this.minMaxLabel.Text = "Min Max During Test";
            // 
            // maxTestPressureLabel
            // 
            this.maxTestPressureLabel.AutoSize = true;
            this.maxTestPressureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxTestPressureLabel.Location = new System.Drawing.Point(6, 24);
            this.maxTestPressureLabel.Name = "maxTestPressureLabel";
            this.maxTestPressureLabel.TabIndex = 18;
            this.maxTestPressureLabel.Text = "";
            // 
            // minTestPressureLabel
            // 
            this.minTestPressureLabel.AutoSize = true;
            this.minTestPressureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minTestPressureLabel.Location = new System.Drawing.Point(6, 44);
            this.minTestPressureLabel.Name = "minTestPressureLabel";
            this.minTestPressureLabel.TabIndex = 19;
            this.minTestPressureLabel.Text = "";
            // 
            // alarmSettingsLabel
            // 
            this.alarmSettingsLabel.AutoSize = true;
            this.alarmSettingsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmSettingsLabel.Location = new System.Drawing.Point(6, 4);
            this.alarmSettingsLabel.Name = "alarmSettingsLabel";
            this.alarmSettingsLabel.TabIndex = 20;
            this.alarmSettingsLabel.Text = "Alarm Settings";
            // 
            // highAlarmLabel
            // 
            this.highAlarmLabel.AutoSize = true;
            this.highAlarmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highAlarmLabel.Location = new System.Drawing.Point(6, 24);
            this.highAlarmLabel.Name = "highAlarmLabel";
            this.highAlarmLabel.TabIndex = 21;
            this.highAlarmLabel.Text = "";
            // 
            // lowAlarmLabel
            // 
            this.lowAlarmLabel.AutoSize = true;
            this.lowAlarmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lowAlarmLabel.Location = new System.Drawing.Point(6, 44);
            this.lowAlarmLabel.Name = "lowAlarmLabel";
            this.lowAlarmLabel.TabIndex = 22;
            this.lowAlarmLabel.Text = "";
            // 
            // clientJobLabel
            // 
            this.clientJobLabel.AutoSize = true;
            this.clientJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientJobLabel.Location = new System.Drawing.Point(6, 4);
            this.clientJobLabel.Name = "clientJobLabel";
            this.clientJobLabel.TabIndex = 23;
            this.clientJobLabel.Text = "";
            // 
            // sourceFileLabel
            // 
            this.sourceFileLabel.AutoSize = true;
            this.sourceFileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceFileLabel.Location = new System.Drawing.Point(6, 30);
            this.sourceFileLabel.Name = "sourceFileLabel";
            this.sourceFileLabel.TabIndex = 24;
            this.sourceFileLabel.Text = "";
            // 
            // makeModelSerialNumberLabel
            // 
            this.makeModelSerialNumberLabel.AutoSize = true;
            this.makeModelSerialNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makeModelSerialNumberLabel.Location = new System.Drawing.Point(6, 50);
            this.makeModelSerialNumberLabel.Name = "makeModelSerialNumberLabel";
            this.makeModelSerialNumberLabel.TabIndex = 25;
            this.makeModelSerialNumberLabel.Text = "";
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = true;
            this.rangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rangeLabel.Location = new System.Drawing.Point(6, 70);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.TabIndex = 26;
            this.rangeLabel.Text = "";
            // 
            // TagInfoLabel
            // 
            this.TagInfoLabel.AutoSize = true;
            this.TagInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TagInfoLabel.Location = new System.Drawing.Point(6, 90);
            this.TagInfoLabel.Name = "TagInfoLabel";
            this.TagInfoLabel.TabIndex = 27;
            this.TagInfoLabel.Text = "";
            // 
            // pressureTemperatureChart
            // 
            this.pressureTemperatureChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.pressureTemperatureChart.ChartAreas.Add(chartArea1);
            this.pressureTemperatureChart.Location = new System.Drawing.Point(0, 112);
            this.pressureTemperatureChart.Name = "pressureTemperatureChart";
            this.pressureTemperatureChart.Size = new System.Drawing.Size(1004, 625);
            this.pressureTemperatureChart.TabIndex = 28;
            this.pressureTemperatureChart.Text = "pressureTemperatureChart";
            this.pressureTemperatureChart.AnnotationPositionChanged += new System.EventHandler(this.deselectWhenAnnotationHasBeenMoved);
            this.pressureTemperatureChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.manageMouseClick);
            this.pressureTemperatureChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.manageMouseDoubleClick);
            this.pressureTemperatureChart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.manageKeyDown);
            this.pressureTemperatureChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pressureTemperatureChartMouseMove);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new System.Drawing.Size(396, 246);
            this.reportViewer1.TabIndex = 29;
            this.reportViewer1.Visible = false;
            // 
            // reportViewer2
            // 
            this.reportViewer2.Location = new System.Drawing.Point(0, 0);
            this.reportViewer2.Name = "reportViewer2";
            this.reportViewer2.ServerReport.BearerToken = null;
            this.reportViewer2.Size = new System.Drawing.Size(396, 246);
            this.reportViewer2.TabIndex = 30;
            this.reportViewer2.Visible = false;
            // 
            // GraphWindowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.chartPanel);
            this.Controls.Add(this.reportViewer2);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GraphWindowForm";
            this.Text = "Pressure Test Data Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphWindowForm_FormClosing);
            this.Load += new System.EventHandler(this.GraphWindowFormLoad);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.chartPanel.ResumeLayout(false);
            this.chartPanel.PerformLayout();
            this.graphKeyPanel.ResumeLayout(false);
            this.graphKeyPanel.PerformLayout();
            this.alarmsPanel.ResumeLayout(false);
            this.alarmsPanel.PerformLayout();
            this.minMaxPanel.ResumeLayout(false);
            this.minMaxPanel.PerformLayout();
            this.testWindowPanel.ResumeLayout(false);
            this.testWindowPanel.PerformLayout();
            this.logPanel.ResumeLayout(false);
            this.logPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureTemperatureChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // Menu items that the handlers need and GraphWindowForm.cs does not declare.
        private System.Windows.Forms.ToolStripMenuItem setCustomerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewCoverSheetToolStripMenuItem;
    }
}
