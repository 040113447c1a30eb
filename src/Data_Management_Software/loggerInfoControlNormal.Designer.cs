namespace Data_Management_Software
{
    partial class loggerInfoControlNormal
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
            this.loggerSessionInfoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // loggerSessionInfoLabel
            // 
            this.loggerSessionInfoLabel.AutoSize = true;
            this.loggerSessionInfoLabel.Location = new System.Drawing.Point(3, 3);
            this.loggerSessionInfoLabel.Name = "loggerSessionInfoLabel";
            this.loggerSessionInfoLabel.Size = new System.Drawing.Size(0, 13);
            this.loggerSessionInfoLabel.TabIndex = 0;
            // 
            // loggerInfoControlNormal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loggerSessionInfoLabel);
            this.Name = "loggerInfoControlNormal";
            this.Size = new System.Drawing.Size(240, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label loggerSessionInfoLabel;
    }
}
