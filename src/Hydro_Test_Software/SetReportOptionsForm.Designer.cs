namespace Hydro_Test_Software
{
    partial class SetReportOptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sectionsPanel = new System.Windows.Forms.Panel();
            this.printAllDataRadioButton = new System.Windows.Forms.RadioButton();
            this.printReducedDataRadioButton = new System.Windows.Forms.RadioButton();
            this.dataReductionComboBox = new System.Windows.Forms.ComboBox();
            this.saveAsDefaultButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // sectionsPanel
            // 
            this.sectionsPanel.AutoScroll = true;
            this.sectionsPanel.Location = new System.Drawing.Point(10, 10);
            this.sectionsPanel.Name = "sectionsPanel";
            this.sectionsPanel.Size = new System.Drawing.Size(635, 300);
            this.sectionsPanel.TabIndex = 0;
            // 
            // printAllDataRadioButton
            // 
            this.printAllDataRadioButton.AutoSize = true;
            this.printAllDataRadioButton.Checked = true;
            this.printAllDataRadioButton.Location = new System.Drawing.Point(10, 320);
            this.printAllDataRadioButton.Name = "printAllDataRadioButton";
            this.printAllDataRadioButton.Size = new System.Drawing.Size(100, 17);
            this.printAllDataRadioButton.TabIndex = 1;
            this.printAllDataRadioButton.TabStop = true;
            this.printAllDataRadioButton.Text = "Print all data";
            // 
            // printReducedDataRadioButton
            // 
            this.printReducedDataRadioButton.AutoSize = true;
            this.printReducedDataRadioButton.Location = new System.Drawing.Point(10, 345);
            this.printReducedDataRadioButton.Name = "printReducedDataRadioButton";
            this.printReducedDataRadioButton.Size = new System.Drawing.Size(160, 17);
            this.printReducedDataRadioButton.TabIndex = 2;
            this.printReducedDataRadioButton.Text = "Print every Nth sample, N =";
            // 
            // dataReductionComboBox
            // 
            this.dataReductionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataReductionComboBox.Items.AddRange(new object[] { "2", "5", "10", "20", "50", "100" });
            this.dataReductionComboBox.Location = new System.Drawing.Point(180, 343);
            this.dataReductionComboBox.Name = "dataReductionComboBox";
            this.dataReductionComboBox.Size = new System.Drawing.Size(60, 21);
            this.dataReductionComboBox.TabIndex = 3;
            // 
            // saveAsDefaultButton
            // 
            this.saveAsDefaultButton.Location = new System.Drawing.Point(440, 340);
            this.saveAsDefaultButton.Name = "saveAsDefaultButton";
            this.saveAsDefaultButton.Size = new System.Drawing.Size(110, 23);
            this.saveAsDefaultButton.TabIndex = 4;
            this.saveAsDefaultButton.Text = "Save as default";
            this.saveAsDefaultButton.Click += new System.EventHandler(this.saveAsDefaultButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(570, 340);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // SetReportOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 375);
            this.Controls.Add(this.sectionsPanel);
            this.Controls.Add(this.printAllDataRadioButton);
            this.Controls.Add(this.printReducedDataRadioButton);
            this.Controls.Add(this.dataReductionComboBox);
            this.Controls.Add(this.saveAsDefaultButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SetReportOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel sectionsPanel;
        public System.Windows.Forms.RadioButton printAllDataRadioButton;
        public System.Windows.Forms.RadioButton printReducedDataRadioButton;
        public System.Windows.Forms.ComboBox dataReductionComboBox;
        private System.Windows.Forms.Button saveAsDefaultButton;
        private System.Windows.Forms.Button okButton;
    }
}
