using System;
using System.Collections.Generic;
using System.IO;
using Serial_Port_Example;

namespace Hydro_Test_Software.Tests
{
    /// <summary>
    /// Builds gauge memory in the layout of DESIGN.md and Logging_Runs from it as the upload does.
    /// </summary>
    public static class GaugeMemory
    {
        public const uint Signature = 0xA5A5A5A5;

        /// <summary>
        /// One session: its 24-byte header, then each sample's floats; a null sample stands for a
        /// time stamp packet at the time the session has reached.
        /// </summary>
        public static byte[] Session(DateTime start, int periodSeconds, float lo, float hi, short units, IEnumerable<float[]> samples)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(Signature);
            writer.Write(periodSeconds);
            writer.Write(lo);
            writer.Write(hi);
            writer.Write(units);
            writer.Write(TimeBytes(start));
            DateTime time = start;
            foreach (float[] sample in samples)
            {
                if (sample == null)
                {
                    writer.Write(TimeStampPacket(time));
                    continue;
                }
                foreach (float value in sample) writer.Write(value);
                time = time.AddSeconds(periodSeconds);
            }
            return stream.ToArray();
        }

        public static byte[] TimeStampPacket(DateTime time)
        {
            var packet = new byte[12];
            BitConverter.GetBytes(-100.2f).CopyTo(packet, 0);
            TimeBytes(time).CopyTo(packet, 4);
            return packet;
        }

        static byte[] TimeBytes(DateTime t) =>
            new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)(t.Month - 1), (byte)(t.Year - 2000) };

        /// <summary>
        /// Samples of pressure (psi) and, with more variables, temperatures in Celsius.
        /// </summary>
        public static List<float[]> Ramp(int count, int variables, float firstPressure = 100f, float step = 1f)
        {
            var samples = new List<float[]>();
            for (int i = 0; i < count; i++)
            {
                var sample = new float[variables];
                sample[0] = firstPressure + i * step;
                for (int v = 1; v < variables; v++) sample[v] = 20f + v + i * 0.1f;
                samples.Add(sample);
            }
            return samples;
        }

        /// <summary>
        /// Sets the gauge settings that the upload reads and makes a run of one session as the
        /// upload and the save handlers do.
        /// </summary>
        public static Logging_Run Run(byte[] session, int variables, uint index = 0, float fullScale = 1000f, int resolution = 1, bool temperatureFirst = false, string serial = "1651856300")
        {
            DataLoggingHomePage.DeviceFullScale = fullScale;
            DataLoggingHomePage.DeviceResolution = resolution;
            DataLoggingHomePage.DeviceNumberOfVarariables = variables;
            DataLoggingHomePage.DeviceCustomUnitsName = "Cust";
            DataLoggingHomePage.DeviceCustomUnitsFactor = 1f;
            var gaugeId = new GaugeId();
            gaugeId.LoadFromString("Maker,HT-100," + serial + ",1.0");

            var memory = new byte[session.Length + 4];
            session.CopyTo(memory, 0);
            for (int i = session.Length; i < memory.Length; i++) memory[i] = 0xFF;

            var run = new Logging_Run();
            run.LocationInLoggedDataBufferInBytes = 0;
            run.TotalSizeOfRunInBytes = (uint)session.Length;
            run.TransferAndProcessByteBuffer(memory, index, gaugeId);
            run.FinalPressureUnits = run.Header.InitialPressureUnits;
            run.ResolutionInChosenUnit = resolution;
            run.DeviceNumberOfVarariables = variables;
            run.FirstMeasuredQuantityIsTemperature = temperatureFirst;
            return run;
        }
    }
}
