using System.Windows.Forms;

namespace Data_Management_Software
{
    /// <summary>
    /// A smaller legend entry for graphs with many series or loggers: a bar in the series colour,
    /// the series name and the serial number of its logger.
    /// </summary>
    public partial class graphKeyControlSmall : UserControl
    {
        public graphKeyControlSmall()
        {
            InitializeComponent();
        }
    }
}
