namespace Data_Management_Software
{
    partial class changeUnitsForm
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
            this.unitsLabel = new System.Windows.Forms.Label();
            this.unitsComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // unitsLabel
            // 
            this.unitsLabel.AutoSize = true;
            this.unitsLabel.Location = new System.Drawing.Point(12, 15);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Text = "Pressure units:";
            // 
            // unitsComboBox
            // 
            this.unitsComboBox.Location = new System.Drawing.Point(100, 12);
            this.unitsComboBox.Name = "unitsComboBox";
            this.unitsComboBox.Size = new System.Drawing.Size(140, 21);
            this.unitsComboBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(165, 48);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // changeUnitsForm
            // 
            this.AcceptButton = this.okButton;
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(254, 85);
            this.Controls.Add(this.unitsLabel);
            this.Controls.Add(this.unitsComboBox);
            this.Controls.Add(this.okButton);
            this.Name = "changeUnitsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Units";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label unitsLabel;
        private System.Windows.Forms.ComboBox unitsComboBox;
        private System.Windows.Forms.Button okButton;
    }
}
