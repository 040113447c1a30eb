namespace Hydro_Test_Software
{
    partial class SetJobInfoForm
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
            this.clientNameComboBoxLabel = new System.Windows.Forms.Label();
            this.clientNameComboBox = new System.Windows.Forms.ComboBox();
            this.projectTitleComboBoxLabel = new System.Windows.Forms.Label();
            this.projectTitleComboBox = new System.Windows.Forms.ComboBox();
            this.jobTitleComboBoxLabel = new System.Windows.Forms.Label();
            this.jobTitleComboBox = new System.Windows.Forms.ComboBox();
            this.locationLine1ComboBoxLabel = new System.Windows.Forms.Label();
            this.locationLine1ComboBox = new System.Windows.Forms.ComboBox();
            this.locationLine2ComboBoxLabel = new System.Windows.Forms.Label();
            this.locationLine2ComboBox = new System.Windows.Forms.ComboBox();
            this.PO_TextBoxLabel = new System.Windows.Forms.Label();
            this.PO_TextBox = new System.Windows.Forms.TextBox();
            this.technicainsComboBoxLabel = new System.Windows.Forms.Label();
            this.technicainsComboBox = new System.Windows.Forms.ComboBox();
            this.yourCompanyComboBoxLabel = new System.Windows.Forms.Label();
            this.yourCompanyComboBox = new System.Windows.Forms.ComboBox();
            this.yourCompanyAddress1ComboBoxLabel = new System.Windows.Forms.Label();
            this.yourCompanyAddress1ComboBox = new System.Windows.Forms.ComboBox();
            this.yourCompanyAddress2ComboBoxLabel = new System.Windows.Forms.Label();
            this.yourCompanyAddress2ComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clientNameComboBoxLabel
            // 
            this.clientNameComboBoxLabel.AutoSize = true;
            this.clientNameComboBoxLabel.Location = new System.Drawing.Point(12, 15);
            this.clientNameComboBoxLabel.Name = "clientNameComboBoxLabel";
            this.clientNameComboBoxLabel.Text = "Client name:";
            // 
            // clientNameComboBox
            // 
            this.clientNameComboBox.Location = new System.Drawing.Point(190, 12);
            this.clientNameComboBox.Name = "clientNameComboBox";
            this.clientNameComboBox.Size = new System.Drawing.Size(280, 21);
            this.clientNameComboBox.TabIndex = 0;
            // 
            // projectTitleComboBoxLabel
            // 
            this.projectTitleComboBoxLabel.AutoSize = true;
            this.projectTitleComboBoxLabel.Location = new System.Drawing.Point(12, 45);
            this.projectTitleComboBoxLabel.Name = "projectTitleComboBoxLabel";
            this.projectTitleComboBoxLabel.Text = "Project title:";
            // 
            // projectTitleComboBox
            // 
            this.projectTitleComboBox.Location = new System.Drawing.Point(190, 42);
            this.projectTitleComboBox.Name = "projectTitleComboBox";
            this.projectTitleComboBox.Size = new System.Drawing.Size(280, 21);
            this.projectTitleComboBox.TabIndex = 1;
            // 
            // jobTitleComboBoxLabel
            // 
            this.jobTitleComboBoxLabel.AutoSize = true;
            this.jobTitleComboBoxLabel.Location = new System.Drawing.Point(12, 75);
            this.jobTitleComboBoxLabel.Name = "jobTitleComboBoxLabel";
            this.jobTitleComboBoxLabel.Text = "Job title:";
            // 
            // jobTitleComboBox
            // 
            this.jobTitleComboBox.Location = new System.Drawing.Point(190, 72);
            this.jobTitleComboBox.Name = "jobTitleComboBox";
            this.jobTitleComboBox.Size = new System.Drawing.Size(280, 21);
            this.jobTitleComboBox.TabIndex = 2;
            // 
            // locationLine1ComboBoxLabel
            // 
            this.locationLine1ComboBoxLabel.AutoSize = true;
            this.locationLine1ComboBoxLabel.Location = new System.Drawing.Point(12, 105);
            this.locationLine1ComboBoxLabel.Name = "locationLine1ComboBoxLabel";
            this.locationLine1ComboBoxLabel.Text = "Location line 1:";
            // 
            // locationLine1ComboBox
            // 
            this.locationLine1ComboBox.Location = new System.Drawing.Point(190, 102);
            this.locationLine1ComboBox.Name = "locationLine1ComboBox";
            this.locationLine1ComboBox.Size = new System.Drawing.Size(280, 21);
            this.locationLine1ComboBox.TabIndex = 3;
            // 
            // locationLine2ComboBoxLabel
            // 
            this.locationLine2ComboBoxLabel.AutoSize = true;
            this.locationLine2ComboBoxLabel.Location = new System.Drawing.Point(12, 135);
            this.locationLine2ComboBoxLabel.Name = "locationLine2ComboBoxLabel";
            this.locationLine2ComboBoxLabel.Text = "Location line 2:";
            // 
            // locationLine2ComboBox
            // 
            this.locationLine2ComboBox.Location = new System.Drawing.Point(190, 132);
            this.locationLine2ComboBox.Name = "locationLine2ComboBox";
            this.locationLine2ComboBox.Size = new System.Drawing.Size(280, 21);
            this.locationLine2ComboBox.TabIndex = 4;
            // 
            // PO_TextBoxLabel
            // 
            this.PO_TextBoxLabel.AutoSize = true;
            this.PO_TextBoxLabel.Location = new System.Drawing.Point(12, 165);
            this.PO_TextBoxLabel.Name = "PO_TextBoxLabel";
            this.PO_TextBoxLabel.Text = "PO number:";
            // 
            // PO_TextBox
            // 
            this.PO_TextBox.Location = new System.Drawing.Point(190, 162);
            this.PO_TextBox.Name = "PO_TextBox";
            this.PO_TextBox.Size = new System.Drawing.Size(280, 21);
            this.PO_TextBox.TabIndex = 5;
            // 
            // technicainsComboBoxLabel
            // 
            this.technicainsComboBoxLabel.AutoSize = true;
            this.technicainsComboBoxLabel.Location = new System.Drawing.Point(12, 195);
            this.technicainsComboBoxLabel.Name = "technicainsComboBoxLabel";
            this.technicainsComboBoxLabel.Text = "Technicians:";
            // 
            // technicainsComboBox
            // 
            this.technicainsComboBox.Location = new System.Drawing.Point(190, 192);
            this.technicainsComboBox.Name = "technicainsComboBox";
            this.technicainsComboBox.Size = new System.Drawing.Size(280, 21);
            this.technicainsComboBox.TabIndex = 6;
            // 
            // yourCompanyComboBoxLabel
            // 
            this.yourCompanyComboBoxLabel.AutoSize = true;
            this.yourCompanyComboBoxLabel.Location = new System.Drawing.Point(12, 225);
            this.yourCompanyComboBoxLabel.Name = "yourCompanyComboBoxLabel";
            this.yourCompanyComboBoxLabel.Text = "Your company:";
            // 
            // yourCompanyComboBox
            // 
            this.yourCompanyComboBox.Location = new System.Drawing.Point(190, 222);
            this.yourCompanyComboBox.Name = "yourCompanyComboBox";
            this.yourCompanyComboBox.Size = new System.Drawing.Size(280, 21);
            this.yourCompanyComboBox.TabIndex = 7;
            // 
            // yourCompanyAddress1ComboBoxLabel
            // 
            this.yourCompanyAddress1ComboBoxLabel.AutoSize = true;
            this.yourCompanyAddress1ComboBoxLabel.Location = new System.Drawing.Point(12, 255);
            this.yourCompanyAddress1ComboBoxLabel.Name = "yourCompanyAddress1ComboBoxLabel";
            this.yourCompanyAddress1ComboBoxLabel.Text = "Company address 1:";
            // 
            // yourCompanyAddress1ComboBox
            // 
            this.yourCompanyAddress1ComboBox.Location = new System.Drawing.Point(190, 252);
            this.yourCompanyAddress1ComboBox.Name = "yourCompanyAddress1ComboBox";
            this.yourCompanyAddress1ComboBox.Size = new System.Drawing.Size(280, 21);
            this.yourCompanyAddress1ComboBox.TabIndex = 8;
            // 
            // yourCompanyAddress2ComboBoxLabel
            // 
            this.yourCompanyAddress2ComboBoxLabel.AutoSize = true;
            this.yourCompanyAddress2ComboBoxLabel.Location = new System.Drawing.Point(12, 285);
            this.yourCompanyAddress2ComboBoxLabel.Name = "yourCompanyAddress2ComboBoxLabel";
            this.yourCompanyAddress2ComboBoxLabel.Text = "Company address 2:";
            // 
            // yourCompanyAddress2ComboBox
            // 
            this.yourCompanyAddress2ComboBox.Location = new System.Drawing.Point(190, 282);
            this.yourCompanyAddress2ComboBox.Name = "yourCompanyAddress2ComboBox";
            this.yourCompanyAddress2ComboBox.Size = new System.Drawing.Size(280, 21);
            this.yourCompanyAddress2ComboBox.TabIndex = 9;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(395, 318);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            // 
            // SetJobInfoForm
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.Controls.Add(this.clientNameComboBoxLabel);
            this.Controls.Add(this.clientNameComboBox);
            this.Controls.Add(this.projectTitleComboBoxLabel);
            this.Controls.Add(this.projectTitleComboBox);
            this.Controls.Add(this.jobTitleComboBoxLabel);
            this.Controls.Add(this.jobTitleComboBox);
            this.Controls.Add(this.locationLine1ComboBoxLabel);
            this.Controls.Add(this.locationLine1ComboBox);
            this.Controls.Add(this.locationLine2ComboBoxLabel);
            this.Controls.Add(this.locationLine2ComboBox);
            this.Controls.Add(this.PO_TextBoxLabel);
            this.Controls.Add(this.PO_TextBox);
            this.Controls.Add(this.technicainsComboBoxLabel);
            this.Controls.Add(this.technicainsComboBox);
            this.Controls.Add(this.yourCompanyComboBoxLabel);
            this.Controls.Add(this.yourCompanyComboBox);
            this.Controls.Add(this.yourCompanyAddress1ComboBoxLabel);
            this.Controls.Add(this.yourCompanyAddress1ComboBox);
            this.Controls.Add(this.yourCompanyAddress2ComboBoxLabel);
            this.Controls.Add(this.yourCompanyAddress2ComboBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetJobInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label clientNameComboBoxLabel;
        public System.Windows.Forms.ComboBox clientNameComboBox;
        private System.Windows.Forms.Label projectTitleComboBoxLabel;
        public System.Windows.Forms.ComboBox projectTitleComboBox;
        private System.Windows.Forms.Label jobTitleComboBoxLabel;
        public System.Windows.Forms.ComboBox jobTitleComboBox;
        private System.Windows.Forms.Label locationLine1ComboBoxLabel;
        public System.Windows.Forms.ComboBox locationLine1ComboBox;
        private System.Windows.Forms.Label locationLine2ComboBoxLabel;
        public System.Windows.Forms.ComboBox locationLine2ComboBox;
        private System.Windows.Forms.Label PO_TextBoxLabel;
        public System.Windows.Forms.TextBox PO_TextBox;
        private System.Windows.Forms.Label technicainsComboBoxLabel;
        public System.Windows.Forms.ComboBox technicainsComboBox;
        private System.Windows.Forms.Label yourCompanyComboBoxLabel;
        public System.Windows.Forms.ComboBox yourCompanyComboBox;
        private System.Windows.Forms.Label yourCompanyAddress1ComboBoxLabel;
        public System.Windows.Forms.ComboBox yourCompanyAddress1ComboBox;
        private System.Windows.Forms.Label yourCompanyAddress2ComboBoxLabel;
        public System.Windows.Forms.ComboBox yourCompanyAddress2ComboBox;
        private System.Windows.Forms.Button okButton;
    }
}
