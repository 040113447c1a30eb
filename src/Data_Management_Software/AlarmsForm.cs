using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Data_Management_Software;
using Hydro_Test_Software;
using Serial_Port_Example;

namespace Data_Management_Software
{
    // Placeholder: declares what the program's code uses; not yet a working form.
    public partial class AlarmsForm : Form
    {
        public AlarmsForm(double hi, double lo, int resolution, GraphWindowForm graphWindowForm) { }
    }
}
