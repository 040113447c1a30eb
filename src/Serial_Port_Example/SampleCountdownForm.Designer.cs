namespace Serial_Port_Example
{
    partial class SampleCountdownForm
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.stopLoggingButton = new System.Windows.Forms.Button();
            this.continueLoggingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.Location = new System.Drawing.Point(12, 9);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(440, 70);
            this.messageLabel.TabIndex = 0;
            // 
            // stopLoggingButton
            // 
            this.stopLoggingButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopLoggingButton.Location = new System.Drawing.Point(146, 90);
            this.stopLoggingButton.Name = "stopLoggingButton";
            this.stopLoggingButton.Size = new System.Drawing.Size(150, 35);
            this.stopLoggingButton.TabIndex = 1;
            this.stopLoggingButton.Text = "Stop Logging";
            this.stopLoggingButton.UseVisualStyleBackColor = true;
            this.stopLoggingButton.Click += new System.EventHandler(this.stopLoggingButton_Click);
            // 
            // continueLoggingButton
            // 
            this.continueLoggingButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.continueLoggingButton.Location = new System.Drawing.Point(302, 90);
            this.continueLoggingButton.Name = "continueLoggingButton";
            this.continueLoggingButton.Size = new System.Drawing.Size(150, 35);
            this.continueLoggingButton.TabIndex = 2;
            this.continueLoggingButton.Text = "Keep Logging";
            this.continueLoggingButton.UseVisualStyleBackColor = true;
            this.continueLoggingButton.Click += new System.EventHandler(this.continueLoggingButton_Click);
            // 
            // SampleCountdownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 137);
            this.Controls.Add(this.continueLoggingButton);
            this.Controls.Add(this.stopLoggingButton);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SampleCountdownForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Memory";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button stopLoggingButton;
        private System.Windows.Forms.Button continueLoggingButton;
    }
}
