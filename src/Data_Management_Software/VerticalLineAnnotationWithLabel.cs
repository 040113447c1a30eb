using System.Windows.Forms.DataVisualization.Charting;

namespace Data_Management_Software
{
    public class VerticalLineAnnotationWithLabel
    {
        public VerticalLineAnnotation line;
        public RectangleAnnotation label;
    }
}
