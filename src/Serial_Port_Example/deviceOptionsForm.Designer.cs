namespace Serial_Port_Example
{
    partial class deviceOptionsForm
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
            this.customUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.customUnitsNameLabel = new System.Windows.Forms.Label();
            this.customUnitsNameTextBox = new System.Windows.Forms.TextBox();
            this.customUnitsFactorLabel = new System.Windows.Forms.Label();
            this.customUnitsFactorTextBox = new System.Windows.Forms.TextBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.customUnitsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // customUnitsGroupBox
            // 
            this.customUnitsGroupBox.Controls.Add(this.customUnitsNameLabel);
            this.customUnitsGroupBox.Controls.Add(this.customUnitsNameTextBox);
            this.customUnitsGroupBox.Controls.Add(this.customUnitsFactorLabel);
            this.customUnitsGroupBox.Controls.Add(this.customUnitsFactorTextBox);
            this.customUnitsGroupBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customUnitsGroupBox.Location = new System.Drawing.Point(12, 12);
            this.customUnitsGroupBox.Name = "customUnitsGroupBox";
            this.customUnitsGroupBox.Size = new System.Drawing.Size(400, 110);
            this.customUnitsGroupBox.TabIndex = 0;
            this.customUnitsGroupBox.TabStop = false;
            this.customUnitsGroupBox.Text = "Custom Unit";
            // 
            // customUnitsNameLabel
            // 
            this.customUnitsNameLabel.AutoSize = true;
            this.customUnitsNameLabel.Location = new System.Drawing.Point(10, 33);
            this.customUnitsNameLabel.Name = "customUnitsNameLabel";
            this.customUnitsNameLabel.Size = new System.Drawing.Size(52, 19);
            this.customUnitsNameLabel.TabIndex = 0;
            this.customUnitsNameLabel.Text = "Name";
            // 
            // customUnitsNameTextBox
            // 
            this.customUnitsNameTextBox.Location = new System.Drawing.Point(180, 30);
            this.customUnitsNameTextBox.Name = "customUnitsNameTextBox";
            this.customUnitsNameTextBox.Size = new System.Drawing.Size(200, 27);
            this.customUnitsNameTextBox.TabIndex = 1;
            // 
            // customUnitsFactorLabel
            // 
            this.customUnitsFactorLabel.AutoSize = true;
            this.customUnitsFactorLabel.Location = new System.Drawing.Point(10, 71);
            this.customUnitsFactorLabel.Name = "customUnitsFactorLabel";
            this.customUnitsFactorLabel.Size = new System.Drawing.Size(160, 19);
            this.customUnitsFactorLabel.TabIndex = 2;
            this.customUnitsFactorLabel.Text = "Units per psi (factor)";
            // 
            // customUnitsFactorTextBox
            // 
            this.customUnitsFactorTextBox.Location = new System.Drawing.Point(180, 68);
            this.customUnitsFactorTextBox.Name = "customUnitsFactorTextBox";
            this.customUnitsFactorTextBox.Size = new System.Drawing.Size(200, 27);
            this.customUnitsFactorTextBox.TabIndex = 3;
            // 
            // sendButton
            // 
            this.sendButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendButton.Location = new System.Drawing.Point(92, 135);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(150, 36);
            this.sendButton.TabIndex = 1;
            this.sendButton.Text = "Send to Device";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(262, 135);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 36);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // deviceOptionsForm
            // 
            this.AcceptButton = this.sendButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 185);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.customUnitsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "deviceOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Options";
            this.customUnitsGroupBox.ResumeLayout(false);
            this.customUnitsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox customUnitsGroupBox;
        private System.Windows.Forms.Label customUnitsNameLabel;
        private System.Windows.Forms.TextBox customUnitsNameTextBox;
        private System.Windows.Forms.Label customUnitsFactorLabel;
        private System.Windows.Forms.TextBox customUnitsFactorTextBox;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
