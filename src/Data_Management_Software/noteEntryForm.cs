using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Data_Management_Software
{
    /// <summary>
    /// Edits one graph note. The note shows its number on the graph and its text as the tooltip.
    /// </summary>
    public partial class noteEntryForm : Form
    {
        public RectangleAnnotation note;
        public string text = "";
        public int noteNumber;

        // False until the note has been accepted once, or restored from a report.
        private bool accepted = false;

        public noteEntryForm(RectangleAnnotation note, int number)
        {
            InitializeComponent();
            this.note = note;
            noteNumber = number;
            note.Text = number.ToString();
        }

        // A note restored from a report: noteLabel is the number it was saved with.
        public noteEntryForm(RectangleAnnotation note, int number, string noteLabel) : this(note, number)
        {
            note.Text = noteLabel;
            accepted = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            text = noteTextBox.Text;
            note.Text = noteNumber.ToString();
            note.ToolTip = text;
            accepted = true;
            DialogResult = DialogResult.OK;
        }

        private void noteEntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel drops the edit; a new note that was never accepted leaves the graph.
            if (DialogResult != DialogResult.OK)
            {
                noteTextBox.Text = text;
                if (!accepted)
                {
                    note.Visible = false;
                }
            }
        }
    }
}
