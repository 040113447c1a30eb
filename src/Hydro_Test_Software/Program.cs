using System;
using System.Windows.Forms;
using Serial_Port_Example;

namespace Hydro_Test_Software
{
    public static class Program
    {
        /// <summary>
        /// The home page, kept here so that a graph window can reach it.
        /// </summary>
        public static DataLoggingHomePage dataLoggingHomePageObject;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            dataLoggingHomePageObject = new DataLoggingHomePage();
            Application.Run(dataLoggingHomePageObject);
        }
    }
}
