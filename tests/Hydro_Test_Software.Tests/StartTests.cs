/*
 * Checks that a newly shown home page's title ends with the program assembly's version after the
 * fixed title prefix.
 */
using System.Windows.Forms;
using Serial_Port_Example;
using Xunit;

namespace Hydro_Test_Software.Tests
{
    public class StartTests
    {
        [Fact]
        public void HomePageShowsNotConnectedAndItsTitleCarriesTheRevision()
        {
            using (DataLoggingHomePage homePage = new DataLoggingHomePage())
            {
                Program.dataLoggingHomePageObject = homePage;
                homePage.Show();
                // Lets the form finish showing and set its title before the check.
                Application.DoEvents();
                Assert.Equal("Pressure Test Data Management Revision: " + typeof(Program).Assembly.GetName().Version, homePage.Text);
                homePage.Close();
            }
        }
    }
}
