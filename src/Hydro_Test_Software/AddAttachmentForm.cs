using System;
using System.Linq;
using System.Windows.Forms;

namespace Hydro_Test_Software
{
    /// <summary>
    /// Attaches chosen PDF files to the report: each becomes the next attachment row of the report
    /// options, so it merges after the sections unless moved or excluded there.
    /// </summary>
    public partial class AddAttachmentForm : Form
    {
        private SetReportOptionsForm reportOptionsFormObject;

        public AddAttachmentForm(SetReportOptionsForm reportOptionsForm)
        {
            InitializeComponent();
            reportOptionsFormObject = reportOptionsForm;
            // Attachments restored with a saved report are listed too.
            foreach (sectionControl sectionControlObject in reportOptionsForm.sectionControlList.Skip(5))
            {
                if (sectionControlObject.fileLabel.Text != "")
                {
                    attachmentsListBox.Items.Add(sectionControlObject.fileLabel.Text);
                }
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openAttachmentDialog = new OpenFileDialog();
            openAttachmentDialog.Title = "Add attachment";
            openAttachmentDialog.Filter = "pdf Files (*.pdf)|*.pdf";
            openAttachmentDialog.Multiselect = true;
            openAttachmentDialog.CheckFileExists = true;

            if (openAttachmentDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in openAttachmentDialog.FileNames)
                {
                    if (reportOptionsFormObject.addAttachment(fileName))
                    {
                        attachmentsListBox.Items.Add(fileName);
                    }
                    else
                    {
                        MessageBox.Show("No more attachments can be added");
                        break;
                    }
                }
            }
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
