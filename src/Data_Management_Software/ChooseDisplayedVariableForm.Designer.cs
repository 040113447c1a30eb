namespace Data_Management_Software
{
    partial class ChooseDisplayedVariableForm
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
            this.questionLabel = new System.Windows.Forms.Label();
            this.firstVariableCheckBox = new System.Windows.Forms.CheckBox();
            this.secondVariableCheckBox = new System.Windows.Forms.CheckBox();
            this.thirdVariableCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // questionLabel
            // 
            this.questionLabel.AutoSize = true;
            this.questionLabel.Location = new System.Drawing.Point(12, 12);
            this.questionLabel.Name = "questionLabel";
            this.questionLabel.Text = "Measurements to show on the graph:";
            // 
            // firstVariableCheckBox
            // 
            this.firstVariableCheckBox.AutoSize = true;
            this.firstVariableCheckBox.Location = new System.Drawing.Point(20, 36);
            this.firstVariableCheckBox.Name = "firstVariableCheckBox";
            this.firstVariableCheckBox.TabIndex = 0;
            // 
            // secondVariableCheckBox
            // 
            this.secondVariableCheckBox.AutoSize = true;
            this.secondVariableCheckBox.Location = new System.Drawing.Point(20, 60);
            this.secondVariableCheckBox.Name = "secondVariableCheckBox";
            this.secondVariableCheckBox.TabIndex = 1;
            // 
            // thirdVariableCheckBox
            // 
            this.thirdVariableCheckBox.AutoSize = true;
            this.thirdVariableCheckBox.Location = new System.Drawing.Point(20, 84);
            this.thirdVariableCheckBox.Name = "thirdVariableCheckBox";
            this.thirdVariableCheckBox.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(155, 112);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ChooseDisplayedVariableForm
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(242, 149);
            this.Controls.Add(this.questionLabel);
            this.Controls.Add(this.firstVariableCheckBox);
            this.Controls.Add(this.secondVariableCheckBox);
            this.Controls.Add(this.thirdVariableCheckBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseDisplayedVariableForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose Measurements";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label questionLabel;
        private System.Windows.Forms.CheckBox firstVariableCheckBox;
        private System.Windows.Forms.CheckBox secondVariableCheckBox;
        private System.Windows.Forms.CheckBox thirdVariableCheckBox;
        private System.Windows.Forms.Button okButton;
    }
}
