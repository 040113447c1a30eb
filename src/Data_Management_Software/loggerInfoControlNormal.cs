using System.Windows.Forms;

namespace Data_Management_Software
{
    /// <summary>
    /// One line of logger information (number, make, model and serial number) shown above the
    /// graph when runs from other loggers are imported.
    /// </summary>
    public partial class loggerInfoControlNormal : UserControl
    {
        public loggerInfoControlNormal()
        {
            InitializeComponent();
        }
    }
}
