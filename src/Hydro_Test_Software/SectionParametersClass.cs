using System;

namespace Hydro_Test_Software
{
    /// <summary>
    /// What the default report format keeps of a section row: its place, whether it is left out and
    /// which section it is.
    /// </summary>
    [Serializable()]
    public class SectionParametersClass
    {
        public int rowNumber;
        public bool excluded;
        public string itemLabel;
    }
}
