// Stand-in for the gauge, a pressure/temperature data logger (a device; see README). It answers the
// gauge protocol of DESIGN.md on its standard input and output, which socat joins to a
// pseudo-terminal linked as /dev/ttyUSB<n>. Its memory of sessions is loaded from a text file (see
// example-memory.txt) and grows while a session logs.
// Usage: mono Gauge.exe memory.txt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace GaugeStandIn
{
    public static class Gauge
    {
        const uint Signature = 0xA5A5A5A5;
        const int MemorySize = 262144;
        const int MaximumSessions = 200;
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        static string identity = "Standin,HT-3,1651856301,1.0";
        static string deviceType = "HYDRO";
        static int variables = 3;
        static float fullScale = 1000f;
        static int resolution = 1;
        static string customName = "psi";
        static float customFactor = 1f;
        static short units = 0;

        static readonly List<byte> memory = new List<byte>();
        static int sessions = 0;
        static TimeSpan clockOffset = TimeSpan.Zero;

        // The running session: its period, when it started (PC time) and its sample count.
        static bool logging = false;
        static int period;
        static DateTime loggingStarted;
        static int samples;
        static readonly Random noise = new Random();

        static readonly Stream output = Console.OpenStandardOutput();
        static readonly object gate = new object();

        public static void Main(string[] args)
        {
            Load(args[0]);
            new Thread(LogSamples) { IsBackground = true }.Start();
            Console.Error.WriteLine("Gauge stand-in ready");

            Stream input = Console.OpenStandardInput();
            var line = new StringBuilder();
            string firmwareRevision = null;
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b != '\n')
                {
                    line.Append((char)b);
                    continue;
                }
                string command = line.ToString().Trim();
                line.Clear();
                if (command == "")
                    continue;
                lock (gate)
                {
                    if (firmwareRevision != null)
                    {
                        // FACT:FIRM: the firmware file's lines up to its last line "q".
                        if (command == "q")
                        {
                            identity = string.Join(",", identity.Split(',').Take(3)) + "," + firmwareRevision;
                            firmwareRevision = null;
                            Reply("ACK");
                        }
                        continue;
                    }
                    if (command.StartsWith("FACT:FIRM "))
                        firmwareRevision = command.Substring(10).Trim();
                    else
                    {
                        // A command with a malformed argument is ignored.
                        try { Answer(command); } catch (FormatException) { } catch (IndexOutOfRangeException) { } catch (ArgumentException) { }
                    }
                }
            }
        }

        static void Answer(string command)
        {
            string argument = command.Contains(' ') ? command.Substring(command.IndexOf(' ') + 1).Trim() : "";
            switch (command.Split(' ')[0])
            {
                case "*IDN?": Reply(identity); break;
                case "LOG:QUER": Reply(logging ? samples.ToString() : "0"); break;
                case "LOG:QUERY": Reply(logging ? "1" : "0"); break;
                case "FACT:ACTI?": Reply("NO"); break;
                case "FACT:ACTI": Reply("NO"); break; // no key is ever accepted
                case "STAT:DEV:TYPE?": Reply(deviceType); break;
                case "LOG:VAR?": Reply(variables.ToString()); break;
                case "LOG:FULLSCALE?": Reply(fullScale.ToString(Invariant)); break;
                case "LOG:RESOLUTION?": Reply(resolution.ToString()); break;
                case "STAT:CUST:NAME?": Reply(customName); break;
                case "STAT:CUST:FACT?": Reply(customFactor.ToString(Invariant)); break;
                case "STAT:CUST:NAME": customName = argument; break;
                case "STAT:CUST:FACT": float.TryParse(argument, NumberStyles.Float, Invariant, out customFactor); break;
                case "STAT:UNIT": if (argument == "CUST") units = 23; break;
                case "LOG:UPLOAD:ALL":
                case "LOG:UPLOAD":
                    output.Write(BitConverter.GetBytes(memory.Count), 0, 4);
                    output.Write(memory.ToArray(), 0, memory.Count);
                    output.Flush();
                    break;
                case "LOG:START":
                    if (memory.Count + 24 + 4 * variables > MemorySize) { Reply("FULL"); break; }
                    if (sessions >= MaximumSessions) { Reply("LIMIT"); break; }
                    Start(int.Parse(argument));
                    Reply("ACK");
                    break;
                case "LOG:STOP": logging = false; Reply("ACK"); break;
                case "LOG:DELETE": logging = false; memory.Clear(); sessions = 0; Reply("ACK"); break;
                case "SYSTem:TIME":
                    int[] t = argument.Split(',').Select(int.Parse).ToArray();
                    SetClock(Clock().Date.Add(new TimeSpan(t[0], t[1], t[2])));
                    break;
                case "SYSTem:DATE":
                    int[] d = argument.Split(',').Select(int.Parse).ToArray();
                    SetClock(new DateTime(d[0], d[1], d[2]).Add(Clock().TimeOfDay));
                    break;
                // SYSTem:DLST, FACT:CASE and STAT STORE change nothing the stand-in keeps.
            }
        }

        static void Reply(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        static DateTime Clock() => DateTime.Now + clockOffset;

        static void SetClock(DateTime time) => clockOffset = time - DateTime.Now;

        static void Start(int seconds)
        {
            DateTime start = Clock();
            AddHeader(start, seconds, 0f, fullScale, units);
            period = seconds;
            loggingStarted = DateTime.Now;
            samples = 0;
            logging = true;
            AddSample();
        }

        /// <summary>
        /// While a session runs, adds a sample of plausible readings each period.
        /// </summary>
        static void LogSamples()
        {
            while (true)
            {
                Thread.Sleep(200);
                lock (gate)
                {
                    while (logging && (DateTime.Now - loggingStarted).TotalSeconds >= samples * (double)period)
                    {
                        if (memory.Count + 4 * variables > MemorySize) { logging = false; break; }
                        AddSample();
                    }
                }
            }
        }

        static void AddSample()
        {
            double minutes = samples * period / 60.0;
            var values = new float[variables];
            values[0] = (float)(fullScale * (0.5 + 0.01 * Math.Sin(minutes / 10)) + (noise.NextDouble() - 0.5) * fullScale / 1000);
            for (int v = 1; v < variables; v++)
                values[v] = (float)(19.5 + v + 0.5 * Math.Sin(minutes / 30) + (noise.NextDouble() - 0.5) * 0.1);
            foreach (float value in values)
                memory.AddRange(BitConverter.GetBytes(value));
            samples++;
        }

        static void AddHeader(DateTime start, int seconds, float low, float high, short unitsWord)
        {
            memory.AddRange(BitConverter.GetBytes(Signature));
            memory.AddRange(BitConverter.GetBytes(seconds));
            memory.AddRange(BitConverter.GetBytes(low));
            memory.AddRange(BitConverter.GetBytes(high));
            memory.AddRange(BitConverter.GetBytes(unitsWord));
            memory.AddRange(TimeBytes(start));
            sessions++;
        }

        static byte[] TimeBytes(DateTime t) =>
            new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)(t.Month - 1), (byte)(t.Year - 2000) };

        static DateTime ParseTime(string date, string time) =>
            DateTime.ParseExact(date + " " + time, "yyyy-MM-dd HH:mm:ss", Invariant);

        /// <summary>
        /// Reads the memory file: gauge settings, then sessions (see example-memory.txt).
        /// </summary>
        static void Load(string fileName)
        {
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                string line = rawLine.Trim();
                if (line == "" || line.StartsWith("#"))
                    continue;
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string rest = line.Substring(f[0].Length).Trim();
                switch (f[0])
                {
                    case "id": identity = rest; break;
                    case "type": deviceType = rest; break;
                    case "variables": variables = int.Parse(rest); break;
                    case "fullscale": fullScale = float.Parse(rest, Invariant); break;
                    case "resolution": resolution = int.Parse(rest); break;
                    case "custom": customName = f[1]; customFactor = float.Parse(f[2], Invariant); break;
                    case "session":
                        AddHeader(ParseTime(f[1], f[2]), int.Parse(f[3]), float.Parse(f[4], Invariant), float.Parse(f[5], Invariant), short.Parse(f[6]));
                        break;
                    case "stamp":
                        memory.AddRange(BitConverter.GetBytes(-100.2f));
                        memory.AddRange(TimeBytes(ParseTime(f[1], f[2])));
                        memory.AddRange(new byte[2]);
                        break;
                    default:
                        foreach (string value in f)
                            memory.AddRange(BitConverter.GetBytes(float.Parse(value, Invariant)));
                        break;
                }
            }
        }
    }
}
