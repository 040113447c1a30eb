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
    public partial class sectionControl : UserControl
    {
        public int rowNumber;
        public System.Windows.Forms.CheckBox excludeCheckBox = new System.Windows.Forms.CheckBox();
        public System.Windows.Forms.Label itemLabel = new System.Windows.Forms.Label();
        public System.Windows.Forms.Label fileLabel = new System.Windows.Forms.Label();
        public sectionControl() { }
    }
}
