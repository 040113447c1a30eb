using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Data_Management_Software;
using Hydro_Test_Software;
using Serial_Port_Example;

namespace Hydro_Test_Software
{
    // Placeholder: declares what the program's code uses; not yet a working form.
    public partial class SetJobInfoForm : Form
    {
        public System.Windows.Forms.ComboBox clientNameComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox projectTitleComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox jobTitleComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox locationLine1ComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox locationLine2ComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox technicainsComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox yourCompanyComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox yourCompanyAddress1ComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.ComboBox yourCompanyAddress2ComboBox = new System.Windows.Forms.ComboBox();
        public System.Windows.Forms.TextBox PO_TextBox = new System.Windows.Forms.TextBox();
        public void LoadData(GraphWindowFormSerializableDataClass data) { }
        public SetJobInfoForm() { }
    }
}
