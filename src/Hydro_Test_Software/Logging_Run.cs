/*
 * Holds one logged run: its header, its payload as raw bytes in DataByteBuffer, the same bytes
 * viewed as floats in Float32Buffer, device settings, and a session row for the interface.
 * TransferAndProcessByteBuffer fills it from a device download, and ProcessByteBufferFromFile
 * refills the float view from a saved byte array. The trim methods cut the payload to a time
 * window. Each path ends with FindRunEndTimeStamp, which scans the floats for timestamp packets,
 * so both buffers and the size fields must describe the same payload before it runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace Hydro_Test_Software
{
    [Serializable()]
    public class Logging_Run
    {
        /// <summary>
        /// Byte offset of this run inside the downloaded source array; it must be set before
        /// TransferAndProcessByteBuffer, and the file and trim methods reset it to zero.
        /// </summary>
        [XmlIgnore] public int LocationInLoggedDataBufferInBytes;
        /// <summary>
        /// Run sizes: the total including the 24-byte header, the payload in bytes, and the payload
        /// in 4-byte words. For example, a total of 1048 gives 1024 bytes and 256 words.
        /// </summary>
        public UInt32 TotalSizeOfRunInBytes;
        public UInt32 SizeOfRunInBytesWithHeaderRemoved;
        public UInt32 SizeOfRunInDoubleWordWithHeaderRemoved;
        [XmlIgnore] public UInt32 SessionIndex;
        public Int32 FinalPressureUnits;
        public Int32 ResolutionInChosenUnit;
        public Double DeviceFullScale;
        public Int32 DeviceResolution;
        public Serial_Port_Example.GaugeId GaugeIdObject;
        public Int32 DeviceNumberOfVarariables;
        public Boolean FirstMeasuredQuantityIsTemperature;
        public String DeviceCustomUnitsName;
        public float DeviceCustomUnitsFactor;
        
        public Logging_Header Header = new Logging_Header();

        /// <summary>
        /// 262144 bytes is exactly the 0x10000 floats of Float32Buffer, so either buffer can be
        /// copied whole into the other; unused tail bytes stay 0xff.
        /// </summary>
        public byte[] DataByteBuffer = Enumerable.Repeat((byte)(0xff), (int)(262144)).ToArray();
        [XmlIgnore] public float[] Float32Buffer = new float[0x10000];
         

        private StringBuilder BuiltString = new StringBuilder();
        [XmlIgnore] public DateTime RunEndTimeStamp = new DateTime(1999, 12, 31, 0, 0, 0);
        [XmlIgnore] public Data_Management_Software.SessionInfoRowPanel LoggingRunSessionInfo = new Data_Management_Software.SessionInfoRowPanel();

        /// <summary>
        /// A payload float equal to this value marks the start of a timestamp packet.
        /// </summary>
        [XmlIgnore] public float TimeStampSignature = -100.2F;

        public Boolean ShowFirstVariable = true;
        public Boolean ShowSecondVariable = true;
        public Boolean ShowThirdVariable = true;
        public String Tag = "";

        public Logging_Run()
        {
        }
        /// <summary>
        /// Expects TotalSizeOfRunInBytes and LocationInLoggedDataBufferInBytes to already describe
        /// this run inside SourceArray. It copies out the header and payload, decodes the header,
        /// finds the end time and labels the session row with the start and end.
        /// </summary>
        public void TransferAndProcessByteBuffer(byte[] SourceArray, UInt32 ThisSessionIndex, Serial_Port_Example.GaugeId GaugeId1)
        {
            Point TestSessionRowPoint = new Point(50, 100);
            UInt32 SessionNumber = ThisSessionIndex + 1;


            GaugeIdObject = GaugeId1;

            DeviceFullScale = Serial_Port_Example.DataLoggingHomePage.DeviceFullScale;
            DeviceResolution = Serial_Port_Example.DataLoggingHomePage.DeviceResolution;
            DeviceCustomUnitsName = Serial_Port_Example.DataLoggingHomePage.DeviceCustomUnitsName;
            DeviceCustomUnitsFactor = Serial_Port_Example.DataLoggingHomePage.DeviceCustomUnitsFactor;
            DeviceNumberOfVarariables = Serial_Port_Example.DataLoggingHomePage.DeviceNumberOfVarariables;

            SizeOfRunInBytesWithHeaderRemoved = TotalSizeOfRunInBytes - Logging_Header.SizeInBytes;
            SizeOfRunInDoubleWordWithHeaderRemoved = SizeOfRunInBytesWithHeaderRemoved / 4;

            Buffer.BlockCopy(SourceArray, LocationInLoggedDataBufferInBytes, Header.ByteBuffer, 0, (int)Logging_Header.SizeInBytes);
            // The payload is copied twice from the same source offset, once as bytes and once
            // reinterpreted as floats, so Float32Buffer[i] covers bytes 4i to 4i+3 of
            // DataByteBuffer.
            Buffer.BlockCopy(SourceArray, LocationInLoggedDataBufferInBytes + (int)(Logging_Header.SizeInBytes), this.DataByteBuffer, 0, (int)SizeOfRunInBytesWithHeaderRemoved);
            Buffer.BlockCopy(SourceArray, LocationInLoggedDataBufferInBytes + (int)(Logging_Header.SizeInBytes), this.Float32Buffer, 0, (int)SizeOfRunInBytesWithHeaderRemoved);

            Header.ProcessByteBuffer();

            SessionIndex = ThisSessionIndex;

            BuiltString.Clear();
            BuiltString.AppendFormat("Session {0}: ", SessionNumber);
            BuiltString.Append(Header.RunStartTimeStamp.ToString());
            BuiltString.Append(" to ");
            // Depends on the word count and device variable count set above, since
            // FindRunEndTimeStamp scans up to the one and divides by the other.
            RunEndTimeStamp = FindRunEndTimeStamp(Header.RunStartTimeStamp);
            BuiltString.Append(RunEndTimeStamp.ToString());

            TestSessionRowPoint.X = 0;
            // Rows stack 38 pixels apart starting at 21, so the session at index 2 sits at Y 97.
            TestSessionRowPoint.Y = 21 + (38 * (int)ThisSessionIndex);
            LoggingRunSessionInfo.AssignLogginRun(this);
            LoggingRunSessionInfo.Location = TestSessionRowPoint;
            LoggingRunSessionInfo.Visible = true;
            LoggingRunSessionInfo.checkbox.Text = BuiltString.ToString();
            LoggingRunSessionInfo.checkbox.Checked = false;

            // A zero sample period marks the run as invalid, and its checkbox, filename box and
            // view button are disabled.
            if (Header.SamplePeriodInSeconds == 0)
            {
                LoggingRunSessionInfo.filenameTextbox.Text = "Invalid Data (Data Tag)";
                LoggingRunSessionInfo.checkbox.Enabled = false;
                LoggingRunSessionInfo.filenameTextbox.Enabled = false;
                LoggingRunSessionInfo.viewButton.Enabled = false;
            }
            else
            {
                // The default filename joins the 1-based session number with the gauge serial
                // number, for example Session3_SN followed by the serial.
                LoggingRunSessionInfo.filenameTextbox.Text = "Session" + SessionNumber.ToString() + "_SN" + GaugeId1.SerialNumber;
            }


        }


        /// <summary>
        /// Refills only Float32Buffer. FindRunEndTimeStamp also reads packets from DataByteBuffer
        /// and uses the size fields, so those and Header.ByteBuffer must already hold this run.
        /// SourceArray may be at most 262144 bytes.
        /// </summary>
        public void ProcessByteBufferFromFile(byte[] SourceArray)
        {
            LocationInLoggedDataBufferInBytes = 0;
            Buffer.BlockCopy(SourceArray, 0, this.Float32Buffer, 0, SourceArray.Length);
            Header.ProcessByteBuffer();

            RunEndTimeStamp = FindRunEndTimeStamp(Header.RunStartTimeStamp);



        }



        /// <summary>
        /// Cuts the payload in two passes: first to the sample nearest the requested end, then from
        /// the sample nearest the requested start, rewriting the header's start time. Each sample
        /// is treated as DeviceNumberOfVarariables consecutive floats.
        /// </summary>
        public void TrimLoggingRun(DateTime inputRunStartTimeStamp, DateTime inputRunEndTimeStamp)
        {
            LocationInLoggedDataBufferInBytes = 0;



            Header.ProcessByteBuffer();
            DateTime computedEndTime = adjustEndTimeStamp(inputRunEndTimeStamp);

            TimeSpan xmin= computedEndTime- Header.RunStartTimeStamp;
            // Counts samples from the start to the snapped end inclusive. For example, a 10 s
            // period from 10:00:00 to 10:01:00 gives 7 samples, which with 3 variables is 84
            // bytes.
            int NumberOfSamples = (int)(xmin.TotalSeconds / Header.SamplePeriodInSeconds)+1;
            int numberOfBytes = NumberOfSamples * DeviceNumberOfVarariables;
            numberOfBytes = numberOfBytes * 4;
            
            // The fresh buffer is all 0xff, so everything past the kept bytes reads as 0xff.
            byte[] savedDataByteBuffer = Enumerable.Repeat((byte)(0xff), (int)(262144)).ToArray();

            //Copy Endpoint
            Buffer.BlockCopy(DataByteBuffer, 0, savedDataByteBuffer, 0, numberOfBytes);


            DataByteBuffer = savedDataByteBuffer;
            Buffer.BlockCopy(DataByteBuffer, 0, Float32Buffer, 0, DataByteBuffer.Length);


            SizeOfRunInBytesWithHeaderRemoved = (UInt32)(numberOfBytes);
            TotalSizeOfRunInBytes = SizeOfRunInBytesWithHeaderRemoved + Logging_Header.SizeInBytes;
            SizeOfRunInDoubleWordWithHeaderRemoved = SizeOfRunInBytesWithHeaderRemoved / 4;

            //Calculate new endpoint
            RunEndTimeStamp = FindRunEndTimeStamp(Header.RunStartTimeStamp);



            // Runs after the end trim, so RunEndTimeStamp above was found while the payload still
            // began at the original start.
            int BytesIntoFile = Header.ModifyStartTime(inputRunStartTimeStamp);
            // Turns the samples skipped at the front into a byte offset; for example, 2 samples of
            // 3 variables skip 24 bytes.
            int bytesIntoFileTwo = (BytesIntoFile*DeviceNumberOfVarariables*4);

            // Measured from the snapped start that ModifyStartTime wrote into the header.
            xmin = computedEndTime - Header.RunStartTimeStamp;
            // Continuing the example, a start snapped to 10:00:20 leaves 5 samples, so 60 bytes
            // are copied from offset 24 of the already end-trimmed buffer.
            NumberOfSamples = (int)(xmin.TotalSeconds / Header.SamplePeriodInSeconds) + 1;
            numberOfBytes = NumberOfSamples * DeviceNumberOfVarariables;
            numberOfBytes = numberOfBytes * 4;
            savedDataByteBuffer = Enumerable.Repeat((byte)(0xff), (int)(262144)).ToArray();

            Buffer.BlockCopy(DataByteBuffer, bytesIntoFileTwo, savedDataByteBuffer, 0, numberOfBytes);


            DataByteBuffer = savedDataByteBuffer;
            Buffer.BlockCopy(DataByteBuffer, 0, Float32Buffer, 0, DataByteBuffer.Length);


            SizeOfRunInBytesWithHeaderRemoved = (UInt32)(numberOfBytes);
            TotalSizeOfRunInBytes = SizeOfRunInBytesWithHeaderRemoved + Logging_Header.SizeInBytes;
            SizeOfRunInDoubleWordWithHeaderRemoved = SizeOfRunInBytesWithHeaderRemoved / 4;
            

        }

        /// <summary>
        /// Walks forward from the run start in whole sample periods to the sample nearest the
        /// requested end; like ModifyStartTime, it keeps the start for a time before the start or a
        /// zero period.
        /// </summary>
        private DateTime adjustEndTimeStamp(DateTime inputRunEndTimeStamp)
        {

            DateTime computedEndTime = Header.RunStartTimeStamp;
            int runEndCounter = 0;


            while (true)
            {
                TimeSpan difference = inputRunEndTimeStamp - computedEndTime;
                double x = difference.TotalSeconds;
                if (x <= (double)(Header.SamplePeriodInSeconds) / 2.0 || Header.SamplePeriodInSeconds <= 0)
                {
                    break;
                }
                else
                {
                    computedEndTime = computedEndTime.AddSeconds(Header.SamplePeriodInSeconds); ;
                    runEndCounter++;
                }
            }

            return computedEndTime;
        }

        public void TrimLoggingRunEndOnly(DateTime inputRunStartTimeStamp, DateTime inputRunEndTimeStamp)
        {
            LocationInLoggedDataBufferInBytes = 0;

            Header.ProcessByteBuffer();

            TimeSpan xmin = inputRunEndTimeStamp - Header.RunStartTimeStamp;
            // Whole samples up to and including the last one at or before the requested end; the
            // count is in floats, unlike in TrimLoggingRun.
            int NumberOfSamples = ((int)(xmin.TotalSeconds / Header.SamplePeriodInSeconds) + 1) * DeviceNumberOfVarariables;
            
            
            // For example, 65 s elapsed at 10 s per sample gives 7 samples, which is 21 floats
            // with 3 variables, so 84 bytes are kept.
            int numberOfBytes = NumberOfSamples;
            numberOfBytes = numberOfBytes * 4;
            
           

            byte[] savedDataByteBuffer = Enumerable.Repeat((byte)(0xff), (int)(262144)).ToArray();

            //Copy Endpoint
            Buffer.BlockCopy(DataByteBuffer, 0, savedDataByteBuffer, 0, numberOfBytes);


            DataByteBuffer = savedDataByteBuffer;
            Buffer.BlockCopy(DataByteBuffer, 0, Float32Buffer, 0, DataByteBuffer.Length);

            SizeOfRunInBytesWithHeaderRemoved = (UInt32)(numberOfBytes);
            TotalSizeOfRunInBytes = SizeOfRunInBytesWithHeaderRemoved + Logging_Header.SizeInBytes;
            SizeOfRunInDoubleWordWithHeaderRemoved = SizeOfRunInBytesWithHeaderRemoved / 4;

            RunEndTimeStamp = FindRunEndTimeStamp(Header.RunStartTimeStamp);
        }

        /// <summary>
        /// The end is the last timestamp packet's time, or the header's start if there is none,
        /// plus the whole samples counted after it times the period. For example, 30 data words
        /// after the last packet with 3 variables and a 10 s period give (30-1)/3 = 9 samples, so
        /// the end is 90 s later; integer division drops the partial sample.
        /// </summary>
        private DateTime FindRunEndTimeStamp(DateTime RunStartTimeStamp)
        {
            DateTime RunEndTimeStampToReturn;

            //Look For a time stamp
            int DoubleWordCounter = 0;
            int DoubleWordCounterSinceLastTimeStamp = 0;
            Int32 SizeOfTimeStampPacketInDoubleWords = 3;

            int numberOfTimestampsFound = 0;


            Time_Stamp_Packet TempTimeStampPacket = new Time_Stamp_Packet();

            // Walks the payload word by word. A word equal to TimeStampSignature starts a 3-word
            // packet that is parsed and skipped, and it restarts the count of data words since the
            // last packet.
            while (DoubleWordCounter < (Int64)SizeOfRunInDoubleWordWithHeaderRemoved)
            {
                if (Float32Buffer[DoubleWordCounter] == TimeStampSignature)
                {
                    // Reads the packet bytes from DataByteBuffer at the position where the float
                    // was found, which holds only while both buffers carry the same payload.
                    Buffer.BlockCopy(DataByteBuffer, DoubleWordCounter * 4, TempTimeStampPacket.ByteBuffer, 0, 12);
                    TempTimeStampPacket.ProcessByteBuffer();

                    DoubleWordCounterSinceLastTimeStamp = 0;
                    DoubleWordCounter += SizeOfTimeStampPacketInDoubleWords; //This way we skip over this double word which doesn't represent temperature or pressure
                    numberOfTimestampsFound++;
                }
                else
                {
                    DoubleWordCounterSinceLastTimeStamp++; //We use this to determine how many datapoints and therefore how many seconds since the last time stamp
                    DoubleWordCounter++;
                }
            }

            if (DeviceNumberOfVarariables == 0)
            {
                // A zero count would divide by zero below. Setting the field itself means later
                // calls on this run also use 3.
                DeviceNumberOfVarariables = 3;
            }

            //Calculate run end
            if (numberOfTimestampsFound==0)
            {
                //Determine the number of seconds since file start
                RunEndTimeStampToReturn = Header.RunStartTimeStamp.AddSeconds((DoubleWordCounterSinceLastTimeStamp-1) / DeviceNumberOfVarariables * Header.SamplePeriodInSeconds);
            }
            else
            {
                //Determine the number of seconds since last time stamp
                RunEndTimeStampToReturn = TempTimeStampPacket.TimeStamp.AddSeconds((DoubleWordCounterSinceLastTimeStamp-1) / DeviceNumberOfVarariables * Header.SamplePeriodInSeconds);
            }



            return RunEndTimeStampToReturn;
        }

    }

}
