using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Serial_Port_Example;
using Data_Management_Software;
using Xunit;

namespace Hydro_Test_Software.Tests
{
    public class Scratch
    {
        [Fact]
        public void MakeFiles()
        {
            var home = new DataLoggingHomePage();
            DateTime start = new DateTime(2026, 3, 4, 10, 0, 0);
            var a = GaugeMemory.Run(GaugeMemory.Session(start, 10, 50f, 180f, 0, GaugeMemory.Ramp(40, 3)), 3, serial: "1651856300");
            home.SerializeObject(a, "/tmp/dlg/files/loggerA.dat");
            var b = GaugeMemory.Run(GaugeMemory.Session(start.AddSeconds(30), 10, 40f, 170f, 0, GaugeMemory.Ramp(30, 3, 120f, -0.5f)), 3, serial: "1651856411");
            home.SerializeObject(b, "/tmp/dlg/files/loggerB.dat");
            var c = GaugeMemory.Run(GaugeMemory.Session(start, 10, 50f, 180f, 0, GaugeMemory.Ramp(20, 1, 90f)), 1, serial: "1651856300");
            home.SerializeObject(c, "/tmp/dlg/files/loggerA_second.dat");
            home.Dispose();
        }
    }
}
