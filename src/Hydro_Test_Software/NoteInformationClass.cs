/*
 * Holds one graph note for saving: its 1-based number, X and Y position, its text and whether a
 * timestamp is included.
 */
using System;
using Hydro_Test_Software;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;

namespace Hydro_Test_Software
{
    public class NoteInformationClass
    {

        public int noteNumber;
        public double y;
        public double x;
        public String noteText;
        public Boolean IncludeTimeStampCheckBoxChecked;
        public NoteInformationClass()
        {

        }



    }
}
