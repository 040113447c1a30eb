namespace Data_Management_Software
{
    partial class AlarmsForm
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
            this.hiAlarmLabel = new System.Windows.Forms.Label();
            this.hiAlarmTextBox = new System.Windows.Forms.TextBox();
            this.loAlarmLabel = new System.Windows.Forms.Label();
            this.loAlarmTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // hiAlarmLabel
            // 
            this.hiAlarmLabel.AutoSize = true;
            this.hiAlarmLabel.Location = new System.Drawing.Point(12, 15);
            this.hiAlarmLabel.Name = "hiAlarmLabel";
            this.hiAlarmLabel.Text = "High alarm:";
            // 
            // hiAlarmTextBox
            // 
            this.hiAlarmTextBox.Location = new System.Drawing.Point(100, 12);
            this.hiAlarmTextBox.Name = "hiAlarmTextBox";
            this.hiAlarmTextBox.Size = new System.Drawing.Size(120, 20);
            this.hiAlarmTextBox.TabIndex = 0;
            // 
            // loAlarmLabel
            // 
            this.loAlarmLabel.AutoSize = true;
            this.loAlarmLabel.Location = new System.Drawing.Point(12, 45);
            this.loAlarmLabel.Name = "loAlarmLabel";
            this.loAlarmLabel.Text = "Low alarm:";
            // 
            // loAlarmTextBox
            // 
            this.loAlarmTextBox.Location = new System.Drawing.Point(100, 42);
            this.loAlarmTextBox.Name = "loAlarmTextBox";
            this.loAlarmTextBox.Size = new System.Drawing.Size(120, 20);
            this.loAlarmTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(64, 78);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(145, 78);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // AlarmsForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 115);
            this.Controls.Add(this.hiAlarmLabel);
            this.Controls.Add(this.hiAlarmTextBox);
            this.Controls.Add(this.loAlarmLabel);
            this.Controls.Add(this.loAlarmTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Alarms";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label hiAlarmLabel;
        private System.Windows.Forms.TextBox hiAlarmTextBox;
        private System.Windows.Forms.Label loAlarmLabel;
        private System.Windows.Forms.TextBox loAlarmTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
