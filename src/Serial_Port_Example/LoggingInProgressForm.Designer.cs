namespace Serial_Port_Example
{
    partial class LoggingInProgressForm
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
            this.stopLoggingAndUploadRadioButton = new System.Windows.Forms.RadioButton();
            this.uploadPartialRadioButton = new System.Windows.Forms.RadioButton();
            this.IfYouContinueLabel = new System.Windows.Forms.Label();
            this.continueButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.Location = new System.Drawing.Point(12, 9);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(440, 25);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "The device is logging a session.";
            // 
            // stopLoggingAndUploadRadioButton
            // 
            this.stopLoggingAndUploadRadioButton.Checked = true;
            this.stopLoggingAndUploadRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopLoggingAndUploadRadioButton.Location = new System.Drawing.Point(16, 42);
            this.stopLoggingAndUploadRadioButton.Name = "stopLoggingAndUploadRadioButton";
            this.stopLoggingAndUploadRadioButton.Size = new System.Drawing.Size(436, 25);
            this.stopLoggingAndUploadRadioButton.TabIndex = 1;
            this.stopLoggingAndUploadRadioButton.TabStop = true;
            this.stopLoggingAndUploadRadioButton.Text = "Stop logging and upload";
            this.stopLoggingAndUploadRadioButton.UseVisualStyleBackColor = true;
            // 
            // uploadPartialRadioButton
            // 
            this.uploadPartialRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadPartialRadioButton.Location = new System.Drawing.Point(16, 72);
            this.uploadPartialRadioButton.Name = "uploadPartialRadioButton";
            this.uploadPartialRadioButton.Size = new System.Drawing.Size(436, 25);
            this.uploadPartialRadioButton.TabIndex = 2;
            this.uploadPartialRadioButton.Text = "Upload what is logged so far and keep logging";
            this.uploadPartialRadioButton.UseVisualStyleBackColor = true;
            // 
            // IfYouContinueLabel
            // 
            this.IfYouContinueLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IfYouContinueLabel.Location = new System.Drawing.Point(12, 42);
            this.IfYouContinueLabel.Name = "IfYouContinueLabel";
            this.IfYouContinueLabel.Size = new System.Drawing.Size(440, 55);
            this.IfYouContinueLabel.TabIndex = 3;
            this.IfYouContinueLabel.Text = "If you continue, the session will be stopped and uploaded.";
            this.IfYouContinueLabel.Visible = false;
            // 
            // continueButton
            // 
            this.continueButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.continueButton.Location = new System.Drawing.Point(206, 110);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(120, 35);
            this.continueButton.TabIndex = 4;
            this.continueButton.Text = "Continue";
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(332, 110);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 35);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // LoggingInProgressForm
            // 
            this.AcceptButton = this.continueButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 157);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.IfYouContinueLabel);
            this.Controls.Add(this.uploadPartialRadioButton);
            this.Controls.Add(this.stopLoggingAndUploadRadioButton);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoggingInProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logging In Progress";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        public System.Windows.Forms.RadioButton stopLoggingAndUploadRadioButton;
        public System.Windows.Forms.RadioButton uploadPartialRadioButton;
        public System.Windows.Forms.Label IfYouContinueLabel;
        private System.Windows.Forms.Button continueButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
