using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Hydro_Test_Software.Tests
{
    /// <summary>
    /// Runs the gauge stand-in (stubs/Gauge) as the start command does: socat makes a
    /// pseudo-terminal linked as /dev/ttyUSB<deviceNumber> and joins it to Gauge.exe, which loads
    /// memoryFile. The test process needs LD_PRELOAD of the modem-line library (scripts/test.sh
    /// sets it) for SerialPort to open the port. Stop removes the port; Start brings it back with
    /// the memory file's contents. A test process holds the device number from construction to
    /// Dispose, so two test runs on one machine take turns with it.
    /// </summary>
    public sealed class GaugeStandIn : IDisposable
    {
        public readonly string PortName;
        readonly string memoryFile;
        readonly int lockFile;
        Process socat;

        [DllImport("libc")]
        static extern int kill(int pid, int signal);

        [DllImport("libc")]
        static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        static extern int flock(int fd, int operation);

        [DllImport("libc")]
        static extern int close(int fd);

        public GaugeStandIn(int deviceNumber, string memoryFile)
        {
            PortName = "/dev/ttyUSB" + deviceNumber;
            this.memoryFile = Path.GetFullPath(memoryFile);
            // O_RDWR | O_CREAT, then LOCK_EX: waits while another test process uses the number.
            lockFile = open(Path.Combine(Path.GetTempPath(), "gauge-stand-in-" + deviceNumber + ".lock"), 0x42, 438);
            flock(lockFile, 2);
            Start();
        }

        public void Start()
        {
            // The firmware folder that the installer makes; connecting reads it.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "HydroApp", "Firmware"));
            string gauge = Path.Combine(Path.GetDirectoryName(typeof(GaugeStandIn).Assembly.Location), "Gauge.exe");
            var info = new ProcessStartInfo("socat", "PTY,link=" + PortName + ",raw,echo=0 \"EXEC:mono " + gauge + " " + memoryFile + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            socat = Process.Start(info);
            // Gauge.exe says on its standard error when it answers.
            string line;
            while ((line = socat.StandardError.ReadLine()) != null && !line.Contains("ready")) { }
            if (line == null || !File.Exists(PortName))
                throw new InvalidOperationException("The gauge stand-in did not start on " + PortName);
        }

        public void Stop()
        {
            if (socat == null)
                return;
            // SIGTERM: socat ends the stand-in and removes the link.
            kill(socat.Id, 15);
            socat.WaitForExit(5000);
            socat.Dispose();
            socat = null;
            for (int i = 0; i < 50 && File.Exists(PortName); i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            Stop();
            close(lockFile);
        }
    }
}
