using System;
using System.Windows.Forms;

namespace Hydro_Test_Software
{
    /// <summary>
    /// The job and company details printed on the report; the graph window keeps one and reads
    /// its boxes.
    /// </summary>
    public partial class SetJobInfoForm : Form
    {
        public SetJobInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the boxes from a saved report.
        /// </summary>
        public void LoadData(GraphWindowFormSerializableDataClass data)
        {
            clientNameComboBox.Text = data.clientNameComboBoxText;
            projectTitleComboBox.Text = data.projectTitleComboBoxText;
            jobTitleComboBox.Text = data.jobTitleComboBoxText;
            locationLine1ComboBox.Text = data.locationLine1ComboBoxText;
            locationLine2ComboBox.Text = data.locationLine2ComboBoxText;
            technicainsComboBox.Text = data.technicainsComboBoxText;
            yourCompanyComboBox.Text = data.yourCompanyComboBoxText;
            yourCompanyAddress1ComboBox.Text = data.yourCompanyAddress1ComboBoxText;
            yourCompanyAddress2ComboBox.Text = data.yourCompanyAddress2ComboBoxText;
            PO_TextBox.Text = data.PO_TextBoxText;
        }
    }
}
