namespace Data_Management_Software
{
    partial class GraphWindowForm
    {
        // Placeholder until the designer code lands: creates no controls yet.
        private void InitializeComponent()
        {
        }
    }
}
