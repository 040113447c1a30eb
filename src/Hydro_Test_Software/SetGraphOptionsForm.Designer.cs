namespace Hydro_Test_Software
{
    partial class SetGraphOptionsForm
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
            this.A4RadioButton = new System.Windows.Forms.RadioButton();
            this.A3RadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // A4RadioButton
            // 
            this.A4RadioButton.AutoSize = true;
            this.A4RadioButton.Checked = true;
            this.A4RadioButton.Location = new System.Drawing.Point(20, 20);
            this.A4RadioButton.Name = "A4RadioButton";
            this.A4RadioButton.Size = new System.Drawing.Size(120, 17);
            this.A4RadioButton.TabIndex = 0;
            this.A4RadioButton.TabStop = true;
            this.A4RadioButton.Text = "A4 graph page";
            // 
            // A3RadioButton
            // 
            this.A3RadioButton.AutoSize = true;
            this.A3RadioButton.Location = new System.Drawing.Point(20, 45);
            this.A3RadioButton.Name = "A3RadioButton";
            this.A3RadioButton.Size = new System.Drawing.Size(120, 17);
            this.A3RadioButton.TabIndex = 1;
            this.A3RadioButton.Text = "A3 graph page";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(20, 75);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // SetGraphOptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 115);
            this.Controls.Add(this.A4RadioButton);
            this.Controls.Add(this.A3RadioButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SetGraphOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Graph Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RadioButton A4RadioButton;
        public System.Windows.Forms.RadioButton A3RadioButton;
        private System.Windows.Forms.Button okButton;
    }
}
