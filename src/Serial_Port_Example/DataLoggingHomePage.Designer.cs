namespace Serial_Port_Example
{
    partial class DataLoggingHomePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLoggingHomePage));
            this.labelDevicesAvailable = new System.Windows.Forms.Label();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.changeDeviceButton = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.saveSelectedButton = new System.Windows.Forms.Button();
            this.saveAllButton = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.loggingStateButton = new System.Windows.Forms.Button();
            this.saveDataToFilePanel = new System.Windows.Forms.Panel();
            this.sessionInfoPanel = new System.Windows.Forms.Panel();
            this.saveToDirectory = new System.Windows.Forms.Label();
            this.filesSaveInlabel = new System.Windows.Forms.Label();
            this.uploadingDataLabel = new System.Windows.Forms.Label();
            this.uploadProgressBar = new System.Windows.Forms.ProgressBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.deleteDeviceDataButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.loggingIntervalUnits = new System.Windows.Forms.Label();
            this.intervalTextBox = new System.Windows.Forms.TextBox();
            this.parametersPanel = new System.Windows.Forms.Panel();
            this.uploadDataButton = new System.Windows.Forms.Button();
            this.loadFromPC_Button = new System.Windows.Forms.Button();
            this.unsavedDataFilesLabel = new System.Windows.Forms.Label();
            this.deviceOptionsButton = new System.Windows.Forms.Button();
            this.makeModelSerialNumberLabel = new System.Windows.Forms.Label();
            this.taggedDataControlPanel1 = new Hydro_Test_Software.taggedDataControlPanel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dataOptionsButton = new System.Windows.Forms.Button();
            this.saveDataToFilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.parametersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDevicesAvailable
            // 
            this.labelDevicesAvailable.AutoSize = true;
            this.labelDevicesAvailable.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDevicesAvailable.Location = new System.Drawing.Point(1010, 157);
            this.labelDevicesAvailable.Name = "labelDevicesAvailable";
            this.labelDevicesAvailable.Size = new System.Drawing.Size(195, 29);
            this.labelDevicesAvailable.TabIndex = 0;
            this.labelDevicesAvailable.Text = "Devices Available";
            this.labelDevicesAvailable.Visible = false;
            this.labelDevicesAvailable.Click += new System.EventHandler(this.label1_Click);
            // 
            // portComboBox
            // 
            this.portComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portComboBox.FormattingEnabled = true;
            this.portComboBox.Location = new System.Drawing.Point(967, 196);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(276, 28);
            this.portComboBox.TabIndex = 1;
            this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.portComboBox_SelectedIndexChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.Location = new System.Drawing.Point(967, 76);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(272, 55);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Visible = false;
            this.btnConnect.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // changeDeviceButton
            // 
            this.changeDeviceButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.changeDeviceButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.changeDeviceButton.Location = new System.Drawing.Point(965, 76);
            this.changeDeviceButton.Name = "changeDeviceButton";
            this.changeDeviceButton.Size = new System.Drawing.Size(277, 54);
            this.changeDeviceButton.TabIndex = 3;
            this.changeDeviceButton.Text = "Change Device";
            this.changeDeviceButton.UseVisualStyleBackColor = false;
            this.changeDeviceButton.Visible = false;
            this.changeDeviceButton.Click += new System.EventHandler(this.changeDeviceButton_Click);
            // 
            // saveSelectedButton
            // 
            this.saveSelectedButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveSelectedButton.Location = new System.Drawing.Point(41, 344);
            this.saveSelectedButton.Name = "saveSelectedButton";
            this.saveSelectedButton.Size = new System.Drawing.Size(173, 41);
            this.saveSelectedButton.TabIndex = 9;
            this.saveSelectedButton.Text = "Save Selected ";
            this.saveSelectedButton.UseVisualStyleBackColor = true;
            this.saveSelectedButton.Click += new System.EventHandler(this.saveSelectedButton_Click);
            // 
            // saveAllButton
            // 
            this.saveAllButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveAllButton.Location = new System.Drawing.Point(243, 344);
            this.saveAllButton.Name = "saveAllButton";
            this.saveAllButton.Size = new System.Drawing.Size(110, 41);
            this.saveAllButton.TabIndex = 10;
            this.saveAllButton.Text = "Save All";
            this.saveAllButton.UseVisualStyleBackColor = true;
            this.saveAllButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(41, 407);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(142, 29);
            this.button3.TabIndex = 11;
            this.button3.Text = "Change Directory";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // loggingStateButton
            // 
            this.loggingStateButton.Enabled = false;
            this.loggingStateButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggingStateButton.Location = new System.Drawing.Point(195, 8);
            this.loggingStateButton.Name = "loggingStateButton";
            this.loggingStateButton.Size = new System.Drawing.Size(230, 47);
            this.loggingStateButton.TabIndex = 12;
            this.loggingStateButton.Text = "Start New Session";
            this.loggingStateButton.UseVisualStyleBackColor = true;
            this.loggingStateButton.Click += new System.EventHandler(this.loggingStateButton_Click);
            // 
            // saveDataToFilePanel
            // 
            this.saveDataToFilePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.saveDataToFilePanel.Controls.Add(this.sessionInfoPanel);
            this.saveDataToFilePanel.Controls.Add(this.saveToDirectory);
            this.saveDataToFilePanel.Controls.Add(this.filesSaveInlabel);
            this.saveDataToFilePanel.Controls.Add(this.button3);
            this.saveDataToFilePanel.Controls.Add(this.saveAllButton);
            this.saveDataToFilePanel.Controls.Add(this.saveSelectedButton);
            this.saveDataToFilePanel.Controls.Add(this.uploadingDataLabel);
            this.saveDataToFilePanel.Location = new System.Drawing.Point(4, 230);
            this.saveDataToFilePanel.Name = "saveDataToFilePanel";
            this.saveDataToFilePanel.Size = new System.Drawing.Size(1256, 435);
            this.saveDataToFilePanel.TabIndex = 14;
            this.saveDataToFilePanel.TabStop = true;
            this.saveDataToFilePanel.Visible = false;
            // 
            // sessionInfoPanel
            // 
            this.sessionInfoPanel.AutoScroll = true;
            this.sessionInfoPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.sessionInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.sessionInfoPanel.Name = "sessionInfoPanel";
            this.sessionInfoPanel.Size = new System.Drawing.Size(1256, 335);
            this.sessionInfoPanel.TabIndex = 32;
            // 
            // saveToDirectory
            // 
            this.saveToDirectory.AutoSize = true;
            this.saveToDirectory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveToDirectory.Location = new System.Drawing.Point(287, 412);
            this.saveToDirectory.Name = "saveToDirectory";
            this.saveToDirectory.Size = new System.Drawing.Size(140, 19);
            this.saveToDirectory.TabIndex = 30;
            this.saveToDirectory.Text = "Save to Directory  ";
            // 
            // filesSaveInlabel
            // 
            this.filesSaveInlabel.AutoSize = true;
            this.filesSaveInlabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filesSaveInlabel.Location = new System.Drawing.Point(189, 412);
            this.filesSaveInlabel.Name = "filesSaveInlabel";
            this.filesSaveInlabel.Size = new System.Drawing.Size(108, 19);
            this.filesSaveInlabel.TabIndex = 31;
            this.filesSaveInlabel.Text = "Files saved in ";
            // 
            // uploadingDataLabel
            // 
            this.uploadingDataLabel.AutoSize = true;
            this.uploadingDataLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadingDataLabel.Location = new System.Drawing.Point(6, 375);
            this.uploadingDataLabel.Name = "uploadingDataLabel";
            this.uploadingDataLabel.Size = new System.Drawing.Size(328, 29);
            this.uploadingDataLabel.TabIndex = 16;
            this.uploadingDataLabel.Text = "Uploading Data Please Wait...";
            this.uploadingDataLabel.Visible = false;
            // 
            // uploadProgressBar
            // 
            this.uploadProgressBar.Location = new System.Drawing.Point(10, 642);
            this.uploadProgressBar.Name = "uploadProgressBar";
            this.uploadProgressBar.Size = new System.Drawing.Size(1250, 23);
            this.uploadProgressBar.TabIndex = 15;
            this.uploadProgressBar.Visible = false;
            this.uploadProgressBar.Click += new System.EventHandler(this.uploadProgressBar_Click);
            // 
            // deleteDeviceDataButton
            // 
            this.deleteDeviceDataButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(188)))), ((int)(((byte)(10)))));
            this.deleteDeviceDataButton.Enabled = false;
            this.deleteDeviceDataButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteDeviceDataButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deleteDeviceDataButton.Location = new System.Drawing.Point(965, 23);
            this.deleteDeviceDataButton.Name = "deleteDeviceDataButton";
            this.deleteDeviceDataButton.Size = new System.Drawing.Size(279, 47);
            this.deleteDeviceDataButton.TabIndex = 18;
            this.deleteDeviceDataButton.Text = "Delete Device Data";
            this.deleteDeviceDataButton.UseVisualStyleBackColor = false;
            this.deleteDeviceDataButton.Visible = false;
            this.deleteDeviceDataButton.Click += new System.EventHandler(this.deleteDeviceDataButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(133, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 29);
            this.label1.TabIndex = 36;
            this.label1.Text = "Logging Interval";
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(16, 106);
            this.trackBar1.Maximum = 267;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(598, 45);
            this.trackBar1.TabIndex = 37;
            this.trackBar1.Value = 1;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // loggingIntervalUnits
            // 
            this.loggingIntervalUnits.AutoSize = true;
            this.loggingIntervalUnits.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggingIntervalUnits.Location = new System.Drawing.Point(430, 70);
            this.loggingIntervalUnits.Name = "loggingIntervalUnits";
            this.loggingIntervalUnits.Size = new System.Drawing.Size(61, 29);
            this.loggingIntervalUnits.TabIndex = 38;
            this.loggingIntervalUnits.Text = "Secs";
            // 
            // intervalTextBox
            // 
            this.intervalTextBox.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalTextBox.Location = new System.Drawing.Point(317, 67);
            this.intervalTextBox.Name = "intervalTextBox";
            this.intervalTextBox.ReadOnly = true;
            this.intervalTextBox.Size = new System.Drawing.Size(107, 36);
            this.intervalTextBox.TabIndex = 39;
            this.intervalTextBox.Text = "1";
            this.intervalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // parametersPanel
            // 
            this.parametersPanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.parametersPanel.Controls.Add(this.loggingStateButton);
            this.parametersPanel.Controls.Add(this.intervalTextBox);
            this.parametersPanel.Controls.Add(this.loggingIntervalUnits);
            this.parametersPanel.Controls.Add(this.trackBar1);
            this.parametersPanel.Controls.Add(this.label1);
            this.parametersPanel.Location = new System.Drawing.Point(285, 94);
            this.parametersPanel.Name = "parametersPanel";
            this.parametersPanel.Size = new System.Drawing.Size(630, 130);
            this.parametersPanel.TabIndex = 40;
            this.parametersPanel.Visible = false;
            // 
            // uploadDataButton
            // 
            this.uploadDataButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(180)))), ((int)(((byte)(54)))));
            this.uploadDataButton.Enabled = false;
            this.uploadDataButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadDataButton.Location = new System.Drawing.Point(29, 85);
            this.uploadDataButton.Name = "uploadDataButton";
            this.uploadDataButton.Size = new System.Drawing.Size(221, 45);
            this.uploadDataButton.TabIndex = 6;
            this.uploadDataButton.Text = "Upload Data";
            this.uploadDataButton.UseVisualStyleBackColor = false;
            this.uploadDataButton.Visible = false;
            this.uploadDataButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // loadFromPC_Button
            // 
            this.loadFromPC_Button.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.loadFromPC_Button.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadFromPC_Button.Location = new System.Drawing.Point(29, 22);
            this.loadFromPC_Button.Name = "loadFromPC_Button";
            this.loadFromPC_Button.Size = new System.Drawing.Size(221, 45);
            this.loadFromPC_Button.TabIndex = 41;
            this.loadFromPC_Button.Text = "Open File";
            this.loadFromPC_Button.UseVisualStyleBackColor = false;
            this.loadFromPC_Button.Click += new System.EventHandler(this.loadFromPC_Button_Click);
            // 
            // unsavedDataFilesLabel
            // 
            this.unsavedDataFilesLabel.AutoSize = true;
            this.unsavedDataFilesLabel.Font = new System.Drawing.Font("Tahoma", 16F);
            this.unsavedDataFilesLabel.Location = new System.Drawing.Point(5, 198);
            this.unsavedDataFilesLabel.Name = "unsavedDataFilesLabel";
            this.unsavedDataFilesLabel.Size = new System.Drawing.Size(205, 27);
            this.unsavedDataFilesLabel.TabIndex = 33;
            this.unsavedDataFilesLabel.Text = "Unsaved Data Files ";
            this.unsavedDataFilesLabel.Visible = false;
            // 
            // deviceOptionsButton
            // 
            this.deviceOptionsButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.deviceOptionsButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceOptionsButton.Location = new System.Drawing.Point(967, 142);
            this.deviceOptionsButton.Name = "deviceOptionsButton";
            this.deviceOptionsButton.Size = new System.Drawing.Size(277, 45);
            this.deviceOptionsButton.TabIndex = 42;
            this.deviceOptionsButton.Text = "Device Options";
            this.deviceOptionsButton.UseVisualStyleBackColor = false;
            this.deviceOptionsButton.Visible = false;
            this.deviceOptionsButton.Click += new System.EventHandler(this.deviceOptionsButton_Click);
            // 
            // makeModelSerialNumberLabel
            // 
            this.makeModelSerialNumberLabel.BackColor = System.Drawing.Color.Yellow;
            this.makeModelSerialNumberLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makeModelSerialNumberLabel.ForeColor = System.Drawing.Color.Black;
            this.makeModelSerialNumberLabel.Location = new System.Drawing.Point(285, 9);
            this.makeModelSerialNumberLabel.Name = "makeModelSerialNumberLabel";
            this.makeModelSerialNumberLabel.Size = new System.Drawing.Size(632, 71);
            this.makeModelSerialNumberLabel.TabIndex = 17;
            this.makeModelSerialNumberLabel.Text = "Device Not Connected";
            this.makeModelSerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.makeModelSerialNumberLabel.Click += new System.EventHandler(this.makeModelSerialNumberLabel_Click);
            // 
            // taggedDataControlPanel1
            // 
            this.taggedDataControlPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.taggedDataControlPanel1.Location = new System.Drawing.Point(4, 172);
            this.taggedDataControlPanel1.Name = "taggedDataControlPanel1";
            this.taggedDataControlPanel1.Size = new System.Drawing.Size(1256, 224);
            this.taggedDataControlPanel1.TabIndex = 43;
            this.taggedDataControlPanel1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 44;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dataOptionsButton
            // 
            this.dataOptionsButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.dataOptionsButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataOptionsButton.Location = new System.Drawing.Point(27, 142);
            this.dataOptionsButton.Name = "dataOptionsButton";
            this.dataOptionsButton.Size = new System.Drawing.Size(223, 45);
            this.dataOptionsButton.TabIndex = 45;
            this.dataOptionsButton.Text = "Options";
            this.dataOptionsButton.UseVisualStyleBackColor = false;
            this.dataOptionsButton.Visible = false;
            this.dataOptionsButton.Click += new System.EventHandler(this.dataOptionsButton_Click);
            // 
            // DataLoggingHomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 670);
            this.Controls.Add(this.dataOptionsButton);
            this.Controls.Add(this.taggedDataControlPanel1);
            this.Controls.Add(this.deviceOptionsButton);
            this.Controls.Add(this.unsavedDataFilesLabel);
            this.Controls.Add(this.loadFromPC_Button);
            this.Controls.Add(this.uploadDataButton);
            this.Controls.Add(this.makeModelSerialNumberLabel);
            this.Controls.Add(this.labelDevicesAvailable);
            this.Controls.Add(this.portComboBox);
            this.Controls.Add(this.changeDeviceButton);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.parametersPanel);
            this.Controls.Add(this.deleteDeviceDataButton);
            this.Controls.Add(this.uploadProgressBar);
            this.Controls.Add(this.saveDataToFilePanel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DataLoggingHomePage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Pressure Test Data Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.saveDataToFilePanel.ResumeLayout(false);
            this.saveDataToFilePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.parametersPanel.ResumeLayout(false);
            this.parametersPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDevicesAvailable;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button changeDeviceButton;
        public System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button saveSelectedButton;
        private System.Windows.Forms.Button saveAllButton;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button loggingStateButton;
        private System.Windows.Forms.ProgressBar uploadProgressBar;
        private System.Windows.Forms.Label uploadingDataLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label saveToDirectory;
        private System.Windows.Forms.Label filesSaveInlabel;
        private System.Windows.Forms.Button deleteDeviceDataButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label loggingIntervalUnits;
        private System.Windows.Forms.TextBox intervalTextBox;
        private System.Windows.Forms.Panel parametersPanel;
        private System.Windows.Forms.Panel saveDataToFilePanel;
        private System.Windows.Forms.Panel sessionInfoPanel;
        private System.Windows.Forms.Button uploadDataButton;
        private System.Windows.Forms.Button loadFromPC_Button;
        private System.Windows.Forms.Label unsavedDataFilesLabel;
        private System.Windows.Forms.Button deviceOptionsButton;
        private System.Windows.Forms.Label makeModelSerialNumberLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Button dataOptionsButton;
        public Hydro_Test_Software.taggedDataControlPanel taggedDataControlPanel1;

    }
}
