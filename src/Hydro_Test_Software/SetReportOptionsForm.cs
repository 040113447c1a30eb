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
    public partial class SetReportOptionsForm : Form
    {
        public List<sectionControl> sectionControlList = new List<sectionControl>();
        public int numberOfAttachments;
        public System.Windows.Forms.RadioButton printAllDataRadioButton = new System.Windows.Forms.RadioButton();
        public System.Windows.Forms.RadioButton printReducedDataRadioButton = new System.Windows.Forms.RadioButton();
        public System.Windows.Forms.ComboBox dataReductionComboBox = new System.Windows.Forms.ComboBox();
        public void setRowPosition() { }
        public SetReportOptionsForm(GraphWindowForm graphWindowForm) { }
        public SetReportOptionsForm(GraphWindowForm graphWindowForm, DefaultReportSectionsFormatClass defaultFormat) { }
    }
}
