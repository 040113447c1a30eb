using System.Windows.Forms;

namespace Data_Management_Software
{
    /// <summary>
    /// One legend entry of the graph: a bar in the series colour and the series name.
    /// </summary>
    public partial class graphKeyControlNormal : UserControl
    {
        public graphKeyControlNormal()
        {
            InitializeComponent();
        }
    }
}
