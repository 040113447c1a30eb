namespace Data_Management_Software
{
    partial class OverrideResolutionForm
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
            this.pressureLabel = new System.Windows.Forms.Label();
            this.pressureResolutionComboBox = new System.Windows.Forms.ComboBox();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.temperatureResolutionComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pressureLabel
            // 
            this.pressureLabel.AutoSize = true;
            this.pressureLabel.Location = new System.Drawing.Point(12, 15);
            this.pressureLabel.Name = "pressureLabel";
            this.pressureLabel.Text = "Pressure decimals:";
            // 
            // pressureResolutionComboBox
            // 
            this.pressureResolutionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pressureResolutionComboBox.Items.AddRange(new object[] { "None", "0", "1", "2", "3" });
            this.pressureResolutionComboBox.Location = new System.Drawing.Point(150, 12);
            this.pressureResolutionComboBox.Name = "pressureResolutionComboBox";
            this.pressureResolutionComboBox.Size = new System.Drawing.Size(80, 21);
            this.pressureResolutionComboBox.TabIndex = 0;
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.AutoSize = true;
            this.temperatureLabel.Location = new System.Drawing.Point(12, 45);
            this.temperatureLabel.Name = "temperatureLabel";
            this.temperatureLabel.Text = "Temperature decimals:";
            // 
            // temperatureResolutionComboBox
            // 
            this.temperatureResolutionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.temperatureResolutionComboBox.Items.AddRange(new object[] { "None", "0", "1", "2", "3" });
            this.temperatureResolutionComboBox.Location = new System.Drawing.Point(150, 42);
            this.temperatureResolutionComboBox.Name = "temperatureResolutionComboBox";
            this.temperatureResolutionComboBox.Size = new System.Drawing.Size(80, 21);
            this.temperatureResolutionComboBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(155, 78);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // OverrideResolutionForm
            // 
            this.AcceptButton = this.okButton;
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(244, 115);
            this.Controls.Add(this.pressureLabel);
            this.Controls.Add(this.pressureResolutionComboBox);
            this.Controls.Add(this.temperatureLabel);
            this.Controls.Add(this.temperatureResolutionComboBox);
            this.Controls.Add(this.okButton);
            this.Name = "OverrideResolutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Override Resolution";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label pressureLabel;
        private System.Windows.Forms.ComboBox pressureResolutionComboBox;
        private System.Windows.Forms.Label temperatureLabel;
        private System.Windows.Forms.ComboBox temperatureResolutionComboBox;
        private System.Windows.Forms.Button okButton;
    }
}
