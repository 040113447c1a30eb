/*
 * Decodes the 24-byte header at the start of a logged run: the sample period, low and high alarm
 * values, a units word carrying two flag bits, and the run start as six bytes. ProcessByteBuffer
 * derives every public field from ByteBuffer. ModifyStartTime snaps a requested start to a sample
 * boundary, writes it back into the bytes and decodes again. XML serialization keeps only
 * ByteBuffer, so ProcessByteBuffer has to run after loading before the other fields hold anything.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Hydro_Test_Software;

namespace Hydro_Test_Software
{
    [Serializable()]
    public class Logging_Header
    {
        [XmlIgnore] static public UInt32 SizeInBytes = 24;
        [XmlIgnore] public float FourByteSignature;
        [XmlIgnore] public Int64 SamplePeriodInSeconds;
        [XmlIgnore] public float LoAlarmValue;
        [XmlIgnore] public float HiAlarmValue;
        [XmlIgnore] public Int16 PressureTempUnitsWord;
        [XmlIgnore] public Boolean TempMeasuredInFarenheit = false;
        [XmlIgnore] public Boolean ExternalAmbient = false;
        [XmlIgnore] public Int32 InitialPressureUnits = 0;
        [XmlIgnore] public byte Seconds;
        [XmlIgnore] public byte Minutes;
        [XmlIgnore] public byte Hours;
        [XmlIgnore] public byte DayOfTheMonth;
        [XmlIgnore] public byte Month;
        [XmlIgnore] public byte YearsSince2000;
        [XmlIgnore] public int Year;
        [XmlIgnore]
        public Int16 FarenheitBit = 0x0080;
        [XmlIgnore]
        public Int16 ExternalAmbientBit = 0x0040;
        [XmlIgnore] public DateTime BaseTimeStamp = new DateTime(1999, 12, 31, 0, 0, 0);
        [XmlIgnore] public DateTime RunStartTimeStamp = new DateTime(1999, 12, 31, 0, 0, 0);
        /// <summary>
        /// Starts as 24 bytes of 0xff until a run's header is copied in.
        /// </summary>
        public byte[] ByteBuffer = Enumerable.Repeat((byte)(0xff), (int)(SizeInBytes)).ToArray();

        public Logging_Header()
        {
        }

        public void ProcessByteBuffer()
        {
            // Offsets 4, 8, 12 and 16 hold the period (read as a 32-bit integer), the low and high
            // alarm values as floats, and the 16-bit units word.
            SamplePeriodInSeconds = BitConverter.ToInt32(ByteBuffer, 4);
            LoAlarmValue = BitConverter.ToSingle(ByteBuffer, 8);
            HiAlarmValue = BitConverter.ToSingle(ByteBuffer, 12);
            PressureTempUnitsWord = BitConverter.ToInt16(ByteBuffer, 16);

            Int16 Test = (Int16)(PressureTempUnitsWord & FarenheitBit);
            if (Test != 0)
            {
                TempMeasuredInFarenheit = true;
            }
            // The units value is the word with both flag bits masked off; for example, word 0x00C3
            // sets both flags and leaves units 3.
            InitialPressureUnits = PressureTempUnitsWord & (~FarenheitBit);

            Int16 Test2 = (Int16)(PressureTempUnitsWord & ExternalAmbientBit);
            if (Test2 != 0)
            {
                ExternalAmbient = true;
            }
            InitialPressureUnits = InitialPressureUnits & (~ExternalAmbientBit);



            Seconds = ByteBuffer[18];
            Minutes = ByteBuffer[19];
            Hours = ByteBuffer[20];
            DayOfTheMonth = ByteBuffer[21];
            Month = ByteBuffer[22];
            YearsSince2000 = ByteBuffer[23];
            Year = 2000 + YearsSince2000;

            // Days are added before months, so from 31 December 1999 the day lands in January
            // first. For example, day 5, month byte 2, years 24 and 08:30:00 give 5 March 2024
            // 08:30:00, so the month byte counts from zero.
            RunStartTimeStamp = BaseTimeStamp;

            RunStartTimeStamp = RunStartTimeStamp.AddDays(DayOfTheMonth);
            RunStartTimeStamp = RunStartTimeStamp.AddMonths(Month);
            RunStartTimeStamp = RunStartTimeStamp.AddHours(Hours);
            RunStartTimeStamp = RunStartTimeStamp.AddYears(YearsSince2000);
            RunStartTimeStamp = RunStartTimeStamp.AddMinutes(Minutes);
            RunStartTimeStamp = RunStartTimeStamp.AddSeconds(Seconds);



        }

        /// <summary>
        /// Returns how many whole sample periods the start moved forward. For example, start
        /// 10:00:00, a 60 s period and a request for 10:02:40 step to 10:03:00, which is 20 s away
        /// and within half a period, and return 3.
        /// </summary>
        public int ModifyStartTime(DateTime inputStartTime)
        {
            int runStartCounter = 0;
            DateTime computedStartTime = RunStartTimeStamp;
            TimeSpan difference = inputStartTime - computedStartTime;

            // This loop only steps forward, so it also stops once the requested time is behind
            // it (a time earlier than the start keeps the start), or when the period is zero.
            while (true)
            {
                difference = inputStartTime - computedStartTime;
                double x = difference.TotalSeconds;
                if (x <= (double)(SamplePeriodInSeconds) / 2.0 || SamplePeriodInSeconds <= 0)
                {
                    break;
                }
                else
                {
                    computedStartTime = computedStartTime.AddSeconds(SamplePeriodInSeconds); ;
                    runStartCounter++;
                }
            }



            // Writes the snapped time in the layout ProcessByteBuffer reads, with month minus one
            // and year minus 2000. It then decodes again so RunStartTimeStamp and the byte fields
            // agree.
            ByteBuffer[18] = (byte)(computedStartTime.Second);
            ByteBuffer[19] = (byte)(computedStartTime.Minute);
            ByteBuffer[20] = (byte)(computedStartTime.Hour);
            ByteBuffer[21] = (byte)(computedStartTime.Day);
            ByteBuffer[22] = (byte)(computedStartTime.Month - 1);
            ByteBuffer[23] = (byte)(computedStartTime.Year - 2000);



            ProcessByteBuffer();
            return runStartCounter;
        }



    }

}
