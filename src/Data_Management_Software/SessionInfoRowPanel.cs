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
    public partial class SessionInfoRowPanel : UserControl
    {
        public System.Windows.Forms.CheckBox checkbox = new System.Windows.Forms.CheckBox();
        public System.Windows.Forms.TextBox filenameTextbox = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.Button viewButton = new System.Windows.Forms.Button();
        public void AssignLogginRun(Logging_Run loggingRun) { }
        public SessionInfoRowPanel() { }
    }
}
