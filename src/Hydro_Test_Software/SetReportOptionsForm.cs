using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data_Management_Software;

namespace Hydro_Test_Software
{
    /// <summary>
    /// The sections of the exported report in their order: cover sheet, data, notes, sign-off sheet
    /// and graph, each named by the graph window's temporary PDF, then the attachment rows, hidden
    /// until a PDF is attached. Rows merge in rowNumber order; an excluded row is left out.
    /// </summary>
    public partial class SetReportOptionsForm : Form
    {
        public List<sectionControl> sectionControlList = new List<sectionControl>();
        public int numberOfAttachments;
        const int numberOfSections = 5;
        const int maximumNumberOfAttachments = 10;

        public SetReportOptionsForm(GraphWindowForm graphWindowForm)
        {
            InitializeComponent();
            string[] itemNames = { "Cover Sheet", "Data", "Notes", "Sign Off Sheet", "Graph" };
            string[] fileNames = { graphWindowForm.coverSheetTempPDF, graphWindowForm.dataTempPDF, graphWindowForm.notesTempPDF, graphWindowForm.signOffTempPDF, graphWindowForm.graphTempPDF };
            for (int i = 0; i < numberOfSections + maximumNumberOfAttachments; i++)
            {
                sectionControl sectionControlObject = new sectionControl();
                sectionControlObject.rowNumber = i;
                sectionControlObject.itemLabel.Text = i < numberOfSections ? itemNames[i] : "Attachment";
                sectionControlObject.fileLabel.Text = i < numberOfSections ? fileNames[i] : "";
                sectionControlObject.Visible = i < numberOfSections;
                sectionControlList.Add(sectionControlObject);
                sectionsPanel.Controls.Add(sectionControlObject);
            }
            dataReductionComboBox.SelectedIndex = 0;
            setRowPosition();
        }

        /// <summary>
        /// Applies the saved default order and exclusions to the five sections.
        /// </summary>
        public SetReportOptionsForm(GraphWindowForm graphWindowForm, DefaultReportSectionsFormatClass defaultFormat) : this(graphWindowForm)
        {
            foreach (SectionParametersClass sectionParametersObject in defaultFormat.Entries)
            {
                sectionControl sectionControlObject = sectionControlList.Take(numberOfSections).First(o => o.itemLabel.Text == sectionParametersObject.itemLabel);
                sectionControlObject.rowNumber = sectionParametersObject.rowNumber;
                sectionControlObject.excludeCheckBox.Checked = sectionParametersObject.excluded;
            }
            setRowPosition();
        }

        public void setRowPosition()
        {
            foreach (sectionControl sectionControlObject in sectionControlList)
            {
                sectionControlObject.Location = new Point(0, sectionControlObject.rowNumber * sectionControlObject.Height);
            }
        }

        /// <summary>
        /// Swaps the row with the used row (one with a file) above or below it.
        /// </summary>
        public void moveRow(sectionControl sectionControlObject, int step)
        {
            sectionControl neighbour = sectionControlList.FirstOrDefault(o => o.rowNumber == sectionControlObject.rowNumber + step && o.fileLabel.Text != "");
            if (neighbour != null)
            {
                neighbour.rowNumber = sectionControlObject.rowNumber;
                sectionControlObject.rowNumber += step;
                setRowPosition();
            }
        }

        /// <summary>
        /// Shows the next free attachment row with the given PDF; false when every row is used.
        /// </summary>
        public bool addAttachment(string fileName)
        {
            if (numberOfAttachments >= maximumNumberOfAttachments)
            {
                return false;
            }
            sectionControl sectionControlObject = sectionControlList[numberOfSections + numberOfAttachments];
            sectionControlObject.fileLabel.Text = fileName;
            sectionControlObject.Visible = true;
            numberOfAttachments++;
            setRowPosition();
            return true;
        }

        /// <summary>
        /// Keeps the order of the five sections (ranked among themselves) and their exclusions for
        /// the next graph window.
        /// </summary>
        private void saveAsDefaultButton_Click(object sender, EventArgs e)
        {
            DefaultReportSectionsFormatClass defaultFormat = new DefaultReportSectionsFormatClass();
            int rank = 0;
            foreach (sectionControl sectionControlObject in sectionControlList.Take(numberOfSections).OrderBy(o => o.rowNumber))
            {
                defaultFormat.Entries.Add(new SectionParametersClass { rowNumber = rank++, excluded = sectionControlObject.excludeCheckBox.Checked, itemLabel = sectionControlObject.itemLabel.Text });
            }
            defaultFormat.Save();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
