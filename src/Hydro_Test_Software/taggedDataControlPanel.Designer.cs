namespace Hydro_Test_Software
{
    partial class taggedDataControlPanel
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
            this.tagsLabel = new System.Windows.Forms.Label();
            this.sessionLabel = new System.Windows.Forms.Label();
            this.startTagLabel = new System.Windows.Forms.Label();
            this.startTagComboBox = new System.Windows.Forms.ComboBox();
            this.endTagLabel = new System.Windows.Forms.Label();
            this.endTagComboBox = new System.Windows.Forms.ComboBox();
            this.viewButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.uploadAgainButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // tagsLabel
            // 
            this.tagsLabel.AutoSize = true;
            this.tagsLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagsLabel.Location = new System.Drawing.Point(20, 12);
            this.tagsLabel.Name = "tagsLabel";
            this.tagsLabel.Size = new System.Drawing.Size(260, 29);
            this.tagsLabel.TabIndex = 0;
            this.tagsLabel.Text = "No tags on the device";
            // 
            // sessionLabel
            // 
            this.sessionLabel.AutoSize = true;
            this.sessionLabel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sessionLabel.Location = new System.Drawing.Point(22, 52);
            this.sessionLabel.Name = "sessionLabel";
            this.sessionLabel.Size = new System.Drawing.Size(300, 23);
            this.sessionLabel.TabIndex = 1;
            this.sessionLabel.Text = "No logged data on the device";
            // 
            // startTagLabel
            // 
            this.startTagLabel.AutoSize = true;
            this.startTagLabel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTagLabel.Location = new System.Drawing.Point(22, 98);
            this.startTagLabel.Name = "startTagLabel";
            this.startTagLabel.Size = new System.Drawing.Size(56, 23);
            this.startTagLabel.TabIndex = 2;
            this.startTagLabel.Text = "From";
            // 
            // startTagComboBox
            // 
            this.startTagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startTagComboBox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTagComboBox.FormattingEnabled = true;
            this.startTagComboBox.Location = new System.Drawing.Point(90, 95);
            this.startTagComboBox.Name = "startTagComboBox";
            this.startTagComboBox.Size = new System.Drawing.Size(360, 31);
            this.startTagComboBox.TabIndex = 3;
            // 
            // endTagLabel
            // 
            this.endTagLabel.AutoSize = true;
            this.endTagLabel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endTagLabel.Location = new System.Drawing.Point(480, 98);
            this.endTagLabel.Name = "endTagLabel";
            this.endTagLabel.Size = new System.Drawing.Size(30, 23);
            this.endTagLabel.TabIndex = 4;
            this.endTagLabel.Text = "To";
            // 
            // endTagComboBox
            // 
            this.endTagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.endTagComboBox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endTagComboBox.FormattingEnabled = true;
            this.endTagComboBox.Location = new System.Drawing.Point(520, 95);
            this.endTagComboBox.Name = "endTagComboBox";
            this.endTagComboBox.Size = new System.Drawing.Size(360, 31);
            this.endTagComboBox.TabIndex = 5;
            // 
            // viewButton
            // 
            this.viewButton.Enabled = false;
            this.viewButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewButton.Location = new System.Drawing.Point(22, 150);
            this.viewButton.Name = "viewButton";
            this.viewButton.Size = new System.Drawing.Size(200, 47);
            this.viewButton.TabIndex = 6;
            this.viewButton.Text = "View Data";
            this.viewButton.UseVisualStyleBackColor = true;
            this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.Location = new System.Drawing.Point(250, 150);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(200, 47);
            this.saveButton.TabIndex = 7;
            this.saveButton.Text = "Save Data";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // uploadAgainButton
            // 
            this.uploadAgainButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(180)))), ((int)(((byte)(54)))));
            this.uploadAgainButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadAgainButton.Location = new System.Drawing.Point(963, 150);
            this.uploadAgainButton.Name = "uploadAgainButton";
            this.uploadAgainButton.Size = new System.Drawing.Size(277, 47);
            this.uploadAgainButton.TabIndex = 8;
            this.uploadAgainButton.Text = "Upload Again";
            this.uploadAgainButton.UseVisualStyleBackColor = false;
            this.uploadAgainButton.Click += new System.EventHandler(this.uploadAgainButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dat";
            this.saveFileDialog1.Filter = "data files (*.dat)|*.dat";
            this.saveFileDialog1.Title = "Save tagged data";
            // 
            // taggedDataControlPanel
            // 
            this.Controls.Add(this.uploadAgainButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.viewButton);
            this.Controls.Add(this.endTagComboBox);
            this.Controls.Add(this.endTagLabel);
            this.Controls.Add(this.startTagComboBox);
            this.Controls.Add(this.startTagLabel);
            this.Controls.Add(this.sessionLabel);
            this.Controls.Add(this.tagsLabel);
            this.Name = "taggedDataControlPanel";
            this.Size = new System.Drawing.Size(1256, 224);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label tagsLabel;
        private System.Windows.Forms.Label sessionLabel;
        private System.Windows.Forms.Label startTagLabel;
        private System.Windows.Forms.ComboBox startTagComboBox;
        private System.Windows.Forms.Label endTagLabel;
        private System.Windows.Forms.ComboBox endTagComboBox;
        private System.Windows.Forms.Button viewButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button uploadAgainButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
