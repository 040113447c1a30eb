namespace Data_Management_Software
{
    partial class graphKeyControlSmall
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.keyLine = new System.Windows.Forms.Label();
            this.keyLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // keyLine
            // 
            this.keyLine.BackColor = System.Drawing.Color.Black;
            this.keyLine.Location = new System.Drawing.Point(3, 9);
            this.keyLine.Name = "keyLine";
            this.keyLine.Size = new System.Drawing.Size(24, 3);
            this.keyLine.TabIndex = 0;
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new System.Drawing.Point(32, 4);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(48, 13);
            this.keyLabel.TabIndex = 1;
            this.keyLabel.Text = "Pressure";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(120, 4);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(0, 13);
            this.serialNumberLabel.TabIndex = 2;
            // 
            // graphKeyControlSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serialNumberLabel);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyLine);
            this.Name = "graphKeyControlSmall";
            this.Size = new System.Drawing.Size(240, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label keyLine;
        public System.Windows.Forms.Label keyLabel;
        public System.Windows.Forms.Label serialNumberLabel;
    }
}
