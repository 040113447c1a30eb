namespace Serial_Port_Example
{
    partial class dataOptionsForm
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
            this.dataTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.multiSessionRadioButton = new System.Windows.Forms.RadioButton();
            this.UseDataTagsRadioButton = new System.Windows.Forms.RadioButton();
            this.parametersPanelGroupBox = new System.Windows.Forms.GroupBox();
            this.ShowParametersPanelRadioButton = new System.Windows.Forms.RadioButton();
            this.HideParametersPanelRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.dataTypeGroupBox.SuspendLayout();
            this.parametersPanelGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataTypeGroupBox
            // 
            this.dataTypeGroupBox.Controls.Add(this.multiSessionRadioButton);
            this.dataTypeGroupBox.Controls.Add(this.UseDataTagsRadioButton);
            this.dataTypeGroupBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataTypeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.dataTypeGroupBox.Name = "dataTypeGroupBox";
            this.dataTypeGroupBox.Size = new System.Drawing.Size(360, 90);
            this.dataTypeGroupBox.TabIndex = 0;
            this.dataTypeGroupBox.TabStop = false;
            this.dataTypeGroupBox.Text = "Data";
            // 
            // multiSessionRadioButton
            // 
            this.multiSessionRadioButton.AutoSize = true;
            this.multiSessionRadioButton.Checked = true;
            this.multiSessionRadioButton.Location = new System.Drawing.Point(15, 26);
            this.multiSessionRadioButton.Name = "multiSessionRadioButton";
            this.multiSessionRadioButton.Size = new System.Drawing.Size(200, 23);
            this.multiSessionRadioButton.TabIndex = 0;
            this.multiSessionRadioButton.TabStop = true;
            this.multiSessionRadioButton.Text = "Sessions";
            this.multiSessionRadioButton.UseVisualStyleBackColor = true;
            // 
            // UseDataTagsRadioButton
            // 
            this.UseDataTagsRadioButton.AutoSize = true;
            this.UseDataTagsRadioButton.Location = new System.Drawing.Point(15, 55);
            this.UseDataTagsRadioButton.Name = "UseDataTagsRadioButton";
            this.UseDataTagsRadioButton.Size = new System.Drawing.Size(200, 23);
            this.UseDataTagsRadioButton.TabIndex = 1;
            this.UseDataTagsRadioButton.Text = "Use data tags";
            this.UseDataTagsRadioButton.UseVisualStyleBackColor = true;
            // 
            // parametersPanelGroupBox
            // 
            this.parametersPanelGroupBox.Controls.Add(this.ShowParametersPanelRadioButton);
            this.parametersPanelGroupBox.Controls.Add(this.HideParametersPanelRadioButton);
            this.parametersPanelGroupBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parametersPanelGroupBox.Location = new System.Drawing.Point(12, 112);
            this.parametersPanelGroupBox.Name = "parametersPanelGroupBox";
            this.parametersPanelGroupBox.Size = new System.Drawing.Size(360, 90);
            this.parametersPanelGroupBox.TabIndex = 1;
            this.parametersPanelGroupBox.TabStop = false;
            this.parametersPanelGroupBox.Text = "Logging parameters panel";
            // 
            // ShowParametersPanelRadioButton
            // 
            this.ShowParametersPanelRadioButton.AutoSize = true;
            this.ShowParametersPanelRadioButton.Location = new System.Drawing.Point(15, 26);
            this.ShowParametersPanelRadioButton.Name = "ShowParametersPanelRadioButton";
            this.ShowParametersPanelRadioButton.Size = new System.Drawing.Size(200, 23);
            this.ShowParametersPanelRadioButton.TabIndex = 0;
            this.ShowParametersPanelRadioButton.Text = "Show";
            this.ShowParametersPanelRadioButton.UseVisualStyleBackColor = true;
            // 
            // HideParametersPanelRadioButton
            // 
            this.HideParametersPanelRadioButton.AutoSize = true;
            this.HideParametersPanelRadioButton.Checked = true;
            this.HideParametersPanelRadioButton.Location = new System.Drawing.Point(15, 55);
            this.HideParametersPanelRadioButton.Name = "HideParametersPanelRadioButton";
            this.HideParametersPanelRadioButton.Size = new System.Drawing.Size(200, 23);
            this.HideParametersPanelRadioButton.TabIndex = 1;
            this.HideParametersPanelRadioButton.TabStop = true;
            this.HideParametersPanelRadioButton.Text = "Hide";
            this.HideParametersPanelRadioButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(252, 214);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(120, 36);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // dataOptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.parametersPanelGroupBox);
            this.Controls.Add(this.dataTypeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dataOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.dataTypeGroupBox.ResumeLayout(false);
            this.dataTypeGroupBox.PerformLayout();
            this.parametersPanelGroupBox.ResumeLayout(false);
            this.parametersPanelGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox dataTypeGroupBox;
        public System.Windows.Forms.RadioButton multiSessionRadioButton;
        public System.Windows.Forms.RadioButton UseDataTagsRadioButton;
        private System.Windows.Forms.GroupBox parametersPanelGroupBox;
        public System.Windows.Forms.RadioButton ShowParametersPanelRadioButton;
        public System.Windows.Forms.RadioButton HideParametersPanelRadioButton;
        private System.Windows.Forms.Button okButton;
    }
}
