using System;
using System.Windows.Forms;

namespace Hydro_Test_Software
{
    /// <summary>
    /// The paper size of the graph page: A4 unless A3 is chosen.
    /// </summary>
    public partial class SetGraphOptionsForm : Form
    {
        public SetGraphOptionsForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
