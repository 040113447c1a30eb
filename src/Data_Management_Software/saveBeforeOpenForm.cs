using System;
using System.Windows.Forms;

namespace Data_Management_Software
{
    /// <summary>
    /// Asks whether to save a changed report before its window goes; Yes saves it through the
    /// window's own Save.
    /// </summary>
    public partial class saveBeforeOpenForm : Form
    {
        private GraphWindowForm graphWindowForm;

        public saveBeforeOpenForm(GraphWindowForm graphWindowForm)
        {
            InitializeComponent();
            this.graphWindowForm = graphWindowForm;
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            graphWindowForm.saveToolStripMenuItem_Click(sender, e);
            DialogResult = DialogResult.Yes;
        }
    }
}
