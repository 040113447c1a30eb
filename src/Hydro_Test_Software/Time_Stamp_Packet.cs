using System;
using System.Linq;

namespace Hydro_Test_Software
{
    /// <summary>
    /// A 12-byte time stamp packet from the logged data: the signature float, then seconds,
    /// minutes, hours, day, month counted from 0 and years since 2000, then two zero bytes.
    /// </summary>
    public class Time_Stamp_Packet
    {
        public static UInt32 SizeInBytes = 12;
        public byte[] ByteBuffer = Enumerable.Repeat((byte)(0xff), (int)(SizeInBytes)).ToArray();
        public DateTime BaseTimeStamp = new DateTime(1999, 12, 31, 0, 0, 0);
        public DateTime TimeStamp = new DateTime(1999, 12, 31, 0, 0, 0);

        /// <summary>
        /// Decodes the time bytes as Logging_Header.ProcessByteBuffer decodes the header's.
        /// </summary>
        public void ProcessByteBuffer()
        {
            TimeStamp = BaseTimeStamp;
            TimeStamp = TimeStamp.AddDays(ByteBuffer[7]);
            TimeStamp = TimeStamp.AddMonths(ByteBuffer[8]);
            TimeStamp = TimeStamp.AddHours(ByteBuffer[6]);
            TimeStamp = TimeStamp.AddYears(ByteBuffer[9]);
            TimeStamp = TimeStamp.AddMinutes(ByteBuffer[5]);
            TimeStamp = TimeStamp.AddSeconds(ByteBuffer[4]);
        }
    }
}
