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
    public partial class taggedDataControlPanel : UserControl
    {
        public void SetDataLoggingHomePage(DataLoggingHomePage homePage) { }
        public void setTagInfo(Logging_Run tagRun) { }
        public void setSessionInfo(Logging_Run sessionRun) { }
        public taggedDataControlPanel() { }
    }
}
