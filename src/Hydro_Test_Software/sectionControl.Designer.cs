namespace Hydro_Test_Software
{
    partial class sectionControl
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
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.itemLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.excludeCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(3, 3);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(40, 23);
            this.upButton.TabIndex = 0;
            this.upButton.Text = "Up";
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(46, 3);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(50, 23);
            this.downButton.TabIndex = 1;
            this.downButton.Text = "Down";
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // itemLabel
            // 
            this.itemLabel.Location = new System.Drawing.Point(105, 8);
            this.itemLabel.Name = "itemLabel";
            this.itemLabel.Size = new System.Drawing.Size(110, 15);
            this.itemLabel.TabIndex = 2;
            // 
            // fileLabel
            // 
            this.fileLabel.AutoEllipsis = true;
            this.fileLabel.Location = new System.Drawing.Point(220, 8);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(300, 15);
            this.fileLabel.TabIndex = 3;
            // 
            // excludeCheckBox
            // 
            this.excludeCheckBox.AutoSize = true;
            this.excludeCheckBox.Location = new System.Drawing.Point(530, 6);
            this.excludeCheckBox.Name = "excludeCheckBox";
            this.excludeCheckBox.Size = new System.Drawing.Size(70, 17);
            this.excludeCheckBox.TabIndex = 4;
            this.excludeCheckBox.Text = "Exclude";
            // 
            // sectionControl
            // 
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.itemLabel);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.excludeCheckBox);
            this.Name = "sectionControl";
            this.Size = new System.Drawing.Size(610, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.Button downButton;
        public System.Windows.Forms.Label itemLabel;
        public System.Windows.Forms.Label fileLabel;
        public System.Windows.Forms.CheckBox excludeCheckBox;
    }
}
