/*
 * Implements the main window of a desktop tool that finds pressure gauges on serial ports, sends
 * them text commands and reads replies ending in a carriage return, uploads their logged memory,
 * splits it into sessions and saves them as XML files or opens them in a graph window. A 500 ms UI
 * timer calls CheckForDevices while no gauge is connected; that method probes ports through
 * getRelevantDevicePorts and connects with ConnectToDevice. Actions open serialPort1, exchange
 * commands and close it again, so the port is normally closed between them. Uploads read a 4-byte
 * length and then the raw bytes, and walk them as 32-bit words: a repeat of the first word starts
 * a new session, and an all-ones word ends the data. Static fields carry device properties from
 * the upload into each saved run, and static tables map pressure unit names to conversion factors
 * and number formats.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Management;
using System.Xml.Serialization;
using System.Xml;
using Data_Management_Software;
using Hydro_Test_Software;

namespace Serial_Port_Example
{
    public partial class DataLoggingHomePage : Form
    {
        /// <summary>
        /// Starting folder for the open-file dialog. Form1_Load and loadFromPC_Button_Click replace
        /// it with the folder of each file opened, so the next dialog starts where the last file
        /// was found.
        /// </summary>
        static public string workingDirectory = "C:\\";
        /// <summary>
        /// 262144 bytes is the size of the upload byte buffer and the largest upload length handled
        /// in one pass. A gauge that reports more triggers the countdown form and a fresh pass
        /// instead of a partial read.
        /// </summary>
        public const UInt32 MaximumSizeOfByteArray = 262144;
        /// <summary>
        /// 262144 / 4 = 65536, the number of 32-bit words the byte buffer holds. The upload methods
        /// allocate their word arrays with that same count, so Buffer.BlockCopy fills them exactly.
        /// </summary>
        public const UInt32 MaximumSizeOf32BitArray = MaximumSizeOfByteArray / 4;
        public const UInt32 SizeOfTimeStampInBytes = 12;

        /// <summary>
        /// Get_Resolution replaces its computed decimal count with this value only when it lies
        /// from 0 to 3. The default of -99 is outside that range, so by default no override
        /// applies.
        /// </summary>
        public static int overridePressureResolution = -99;
        public static int overrideTemperatureResolution = -99;
        /// <summary>
        /// ConnectToDevice reads this flag after the firmware form closes. When it is true,
        /// ConnectToDevice clears it and calls changeDevice, so the reprogrammed gauge is found and
        /// identified again.
        /// </summary>
        public static bool justReprogrammed = false;
       
        /// <summary>
        /// The device values below are filled by the upload methods from the gauge's replies. The
        /// save handlers copy resolution, variable count and the temperature flag into each run
        /// before writing it, so they must still describe the gauge the runs came from.
        /// </summary>
        public static float DeviceFullScale;
        public static int DeviceResolution;
        public static int DeviceNumberOfVarariables;
        public static float DeviceCustomUnitsFactor;
        public static string DeviceCustomUnitsName;
        public static bool FirstMeasuredQuantityIsTemperature;
        /// <summary>
        /// Identity of the current gauge, loaded from the *IDN? reply. getRelevantDevicePorts
        /// reloads it for each port it probes, so after a scan it holds the last gauge that
        /// answered until ConnectToDevice loads it again. It is passed to each run's processing and
        /// to the firmware check.
        /// </summary>
        private static GaugeId GaugeId1 = new GaugeId();
        /// <summary>
        /// Set by determineDeviceType and read by getFirmwareFileNameOrStatus to choose which
        /// marker text a firmware file name must contain. Undefined matches no marker, so no
        /// firmware file is offered for it.
        /// </summary>
        public enum deviceTypes
        {
            Undefined,
            Hydro,
            ETG,
            ETG_WithTemp,
            Hydro_Temp_Probe
        };
        /// <summary>
        /// Starts as Undefined and keeps its value from one connection to the next, because
        /// determineDeviceType assigns it only on some of its paths.
        /// </summary>
        private static deviceTypes deviceType = deviceTypes.Undefined;

        /// <summary>
        /// Multiplies a pressure in PSI into each named unit, so PSI itself is 1.0. For example,
        /// 100 PSI × 0.06894757 gives about 6.89 BAR. The keys must match the names in
        /// PressureIndexToStringDictionary, because Get_Resolution looks the factor up by name and
        /// an unknown name throws KeyNotFoundException. Cust is 1.0 here; the gauge's own custom
        /// factor is held separately in DeviceCustomUnitsFactor.
        /// </summary>
        public static Dictionary<string, double> PressureConversionDictionary = new Dictionary<string, double>()
        {
            {"PSI",1.0},
            {"BAR",0.06894757},
            {"mBAR",68.94757},
            {"Kg/cm²",0.07030695},
            {"inH20@4°C",27.6807},
            {"inH20@20°C",27.7297},
            {"inH20@60°F",27.70719},
            {"mH20@4°C",0.7030889},
            {"mH20@20°C",0.70433},
            {"cmH20@4°C",70.30889},
            {"cmH20@20°C",70.433},
            {"mmH20@4°C",703.0889},
            {"mmH20@20°C",704.33},
            {"mSW@0°C 3.5%",0.6838528},
            {"ftH20@4°C",2.306725},   //27.6807/12
            {"ftH20@20°C",2.310808},   //27.7297/12
            {"ftH20@60°F",2.308933},
            {"ftSW@0°C 3.5%",2.243611},
            {"inHg@0°C",2.036026},
            {"mmHg@0°C",51.71507},
            {"KPA",6.894757},
            {"MPA",0.006894757},
            {"Torr",51.71507},
            {"Cust",1.0},
        };

        /// <summary>
        /// Maps a unit index to the name used as a key in the conversion table above.
        /// BindDataToUnitsComboBox binds this table, so a combo box shows the names and reports the
        /// integer index as its selected value.
        /// </summary>
        public static Dictionary<int, string> PressureIndexToStringDictionary = new Dictionary<int, string>()
        {
            {0, "PSI"},
            {1, "BAR"},
            {2, "mBAR"},
            {3, "Kg/cm²"},
            {4, "inH20@4°C"},
            {5, "inH20@20°C"},
            {6, "inH20@60°F"},
            {7, "mH20@4°C"},
            {8, "mH20@20°C"},
            {9, "cmH20@4°C"},
            {10, "cmH20@20°C"},
            {11, "mmH20@4°C"},
            {12, "mmH20@20°C"},
            {13, "mSW@0°C 3.5%"},
            {14, "ftH20@4°C"},
            {15, "ftH20@20°C"},
            {16, "ftH20@60°F"},
            {17, "ftSW@0°C 3.5%"},
            {18, "inHg@0°C"},
            {19, "mmHg@0°C"},
            {20, "KPA"},
            {21, "MPA"},
            {22, "Torr"},
            {23, "Cust"},
        };

        /// <summary>
        /// Keyed by the number of decimal places, 0 to 7. Each entry is a custom numeric format
        /// that prints exactly that many digits after the point. The entries for 0 to 3 places also
        /// group thousands with a separator.
        /// </summary>
        public static Dictionary<int, string> DecimalFormats = new Dictionary<int, string>()
        {
            {0, "###,##0"},
            {1, "###,##0.0"},
            {2, "##,##0.00"},
            {3, "#,##0.000"},
            {4, "##0.0000"},
            {5, "#0.00000"},
            {6, "0.000000"},
            {7, "0.0000000"},
        };
        // The purpose of this function is to determine the units display resolution to use based upon the scale and chosen measurement unit.
        // Display resolution means the number of decimal places needed after the unit selected to provide good display precision.
        // The principal, Psi_Resolution is the resolution used when the units are in Psi.  This is to be determined experimentally when the product is defined.
        public static int Get_Resolution(string Pressure_Units, double FullScale, int Psi_Resolution)
        {
            //h is tweaked to provide the needed the display resolution.
            int h;
            double temp = 1.0;
            int k;

            // Full scale converted from PSI into the chosen unit; a 100 PSI gauge shown in BAR
            // gives 6.894757. The casts to int below truncate the base-10 logarithms toward zero,
            // so 6.89 gives 0, 100 gives 2, and a value below 1, such as 0.5, also gives 0.
            double FullScalePressureInChosenUnits = FullScale * PressureConversionDictionary[Pressure_Units];

            //In this step we are determining how many decimal places are needed to resolve the least significant bit.
            //We are using the log base 10 here.

            h = Psi_Resolution - ((int)Math.Log10(FullScalePressureInChosenUnits) - (int)Math.Log10(FullScale));

            //In this step we are computing the value of LSB2 in the chosen units
            temp = FullScalePressureInChosenUnits;
            // The loop shifts the converted full scale left by h decimal places. Continuing the
            // BAR example with Psi_Resolution 2: h = 2 − (0 − 2) = 4, and temp becomes 68947.57.
            for (k = 0; k < h; k++)
                temp = temp * 10;

            // For any unit other than PSI, one place is taken away when the shifted full scale
            // exceeds 150000 and one is added when it is below 10000. The BAR example, at
            // 68947.57, lies between the two limits, so h stays 4.
            if (Pressure_Units != "PSI")
            {
                
                if (temp > 150000.0)
                    h--;
                
                else if (temp < 10000.0)
                    h++;
            }

            //This step ensures that the resolution is between 0 and 4
            if (h == 0 && temp >= 100000)
                h = -1;
            else if (h < 0)
                h = 0;
            else if (h > 4)
                h = 4;

            //If a resolution has been overridden, then override it.
            if (overridePressureResolution >= 0 &&
                overridePressureResolution < 4)
            {
                // Only override values from 0 to 3 are honoured. A value of 4 or any negative
                // value leaves the computed h in place.
                h = overridePressureResolution;
            }

            // The result is 0 to 4, or -1 when h ended at 0 with a shifted full scale of at least
            // 100000 and no override applied. For PSI with full scale 100 and Psi_Resolution 2, h
            // = 2 and temp = 10000. The PSI adjustment is skipped, so 2 is returned.
            return h;
        }
        /// <summary>
        /// Groups the values of one report: identification and note text, logging start and end
        /// times, thresholds and alarm trip times kept as text, units and resolution as integers,
        /// and battery and pressure samples as arrays of doubles.
        /// </summary>
        public struct t_ReportInfo
        {
            public string serialNumber;
            public string makeModel;
            public string customerInfo;
            public string notes;
            public DateTime startLoggingDateAndTime;
            public DateTime endLoggingDateAndTime;
            public string testDuration;
            public string minThresholdPressure;
            public string maxThresholdPressure;
            public string timeAndDateOfMaxPressure;
            public string timeAndDateOfMinPressure;
            public string timeAlarm1WasTripped;
            public string timeAlarm2WasTripped;
            public string testInterval;
            public int finalPressureUnits; 
            public int resolutionInChosenUnit;
            public double[] Vbat;
            public double[] floatingPointPressure;
        }

        public const int MAX_ARRAY_SIZE = 10250;

        /// <summary>
        /// Port name typed into ManualConnectForm. makeModelSerialNumberLabel_Click normalises it
        /// before connecting.
        /// </summary>
        private string manualComPort;

        private OpenFileDialog openDataFileDialog;
        /// <summary>
        /// Stays null until F1 is pressed while no gauge is connected. Once created, the form
        /// object is kept, and its comPortString is used by every later scan in
        /// getRelevantDevicePorts as an extra caption to match.
        /// </summary>
        AddFreindlyNameForm AddFreindlyNameFormObject;
        /// <summary>
        /// Created once together with this form and reused, so its radio buttons keep the chosen
        /// mode between dialogs. ConnectToDevice reads UseDataTagsRadioButton to choose between the
        /// tag layout and the session layout.
        /// </summary>
        dataOptionsForm dataOptionsFormObject = new dataOptionsForm();
        /// <summary>
        /// Index of the last run filled by the most recent parse. ConnectToDevice reads it after
        /// uploadTaggedData to find out whether a second run exists.
        /// </summary>
        public uint IndexOfLoggingRuns = 0;
        /// <summary>
        /// Number of runs found by the last parse, which is the last index plus one. Both save
        /// handlers loop over this many entries of ArrayOfLoggingRuns.
        /// </summary>
        private uint NumberOfLoggingRuns = 0;
        /// <summary>
        /// Holds 201 fresh runs. The parsers stop after index 199, and HideLoggingSessionPanels
        /// touches indices 0 to 199. Each upload and each call to checkToSeeIfDeviceHasDataOnIt
        /// replaces the whole array, which drops the runs found earlier.
        /// </summary>
        public Logging_Run[] ArrayOfLoggingRuns = Enumerable.Repeat(0, 201).Select(h => new Logging_Run()).ToArray();
        /// <summary>
        /// Maps a port name to display text of the form make, model, "S/N" and serial number. It is
        /// cleared at the start of each scan, and it is bound to portComboBox when more than one
        /// gauge answers.
        /// </summary>
        public Dictionary<string, string> portDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Holds "no connection" until a connect stores the real port name. The disconnect check
        /// treats that starting value as a port that is still present.
        /// </summary>
        string Connected_Comport = "no connection";

        /// <summary>
        /// While this is true, each timer tick only checks that the connected port still exists.
        /// While it is false, each tick rescans all ports with CheckForDevices.
        /// </summary>
        public bool WeAreAlreadyConnected = false;
        /// <summary>
        /// Mirrors the gauge's logging state. loggingStateButton_Click reads it to decide whether
        /// to send a start command or a stop command.
        /// </summary>
        public bool UnitIsLogging = false;
        /// <summary>
        /// Once the activation check sets this, every upload cuts the reported data length to 400
        /// bytes.
        /// </summary>
        public bool DataLimitedTo_100_Samples = false;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread between other messages. The
        /// constructor sets its interval, and Form1_Load first enables it.
        /// </summary>
        System.Windows.Forms.Timer checkforDisconnectTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Result of the last firmware check: an empty string, a status message, or the path of a
        /// newer firmware file.
        /// </summary>
        string firmwareFileNameOrStatus = "";
        /// <summary>
        /// Lists the serial ports together with their Windows captions, which come from a WMI query
        /// of Win32_SerialPort. It keeps the ports whose caption contains one of the known USB
        /// serial texts or the user's F1 string, and probes each of them with *IDN?. A port is
        /// counted only when it opens, answers within the 1 s read timeout and is added to
        /// portDictionary. Any exception closes the port and skips it. Each probed port is closed
        /// afterwards, and loggingStateButton ends up showing the state of the last gauge probed.
        /// </summary>
        int getRelevantDevicePorts()
        {
            int numberOfDevices = 0;

            using (var searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SERIALPORT"))
            {
                //This line Gets all the ports
                string[] ports = SerialPort.GetPortNames();
                //This line gets all the devices connected through serial port, 
                //lets say if I connect a mouse then the mouse will appear here along with the other devices serially connected
                var portList = searcher.Get().Cast<ManagementBaseObject>().ToList();
                // Caption text used when no F1 string has been entered. It is replaced only when
                // comPortString is neither null nor empty.
                string FriendlyPortType = "Hopefully a com port will never contain this string";

                if (AddFreindlyNameFormObject != null)
                {
                    if (AddFreindlyNameFormObject.comPortString != null)
                    {
                        if (AddFreindlyNameFormObject.comPortString != "")
                        {
                            FriendlyPortType = AddFreindlyNameFormObject.comPortString;
                        }
                    }
                }

                portDictionary.Clear();

                foreach (string portName in ports)
                {
                    //here we are getting the name/caption of the port found in between first and second loop
                    //lets say here we found some random port
                    //then from first loop we will get the port name from the GetPort function
                    //we are setting it as portName here, so portname = 'some random port'
                    string seenPortType = portList.Where(p => p["DeviceID"].ToString() == portName.ToString()).Select(q => q["Caption"].ToString()).FirstOrDefault() ?? (portName.ToString());
					// The caption is taken from the WMI entry whose DeviceID equals the port name,
					// or is the port name itself when no entry exists. The tests are
					// case-sensitive substring matches and include caption texts from localized
					// versions of Windows.
					if ((seenPortType.Contains("(CDC)") || (seenPortType.Contains("USB Serial Device") || seenPortType.Contains("MSP Application UART1") 
						|| seenPortType.Contains("virtual UART0") || seenPortType.Contains("Périphérique série USB") 
						|| seenPortType.Contains("Dispositivo serie USB") || seenPortType.Contains("TI MSP430 USB"))) ||
						seenPortType.Contains(FriendlyPortType))
					{
                        try
                        {
                            // Closing first lets the same SerialPort object move to each port in
                            // turn, because PortName cannot be changed while the port is open.
                            serialPort1.Close();
                            serialPort1.PortName = portName;
                            // These are the same speed and buffer size that ConnectToDevice uses.
                            // The 400000-byte read buffer is larger than the 262144-byte upload
                            // size.
                            serialPort1.BaudRate = 38400;
                            serialPort1.ReadBufferSize = 400000;

                            serialPort1.Open();

                            serialPort1.WriteTimeout = 500;
                            serialPort1.ReadTimeout = 1000;

                            // Leftover input is dropped and an empty line is sent to the gauge
                            // before the identity query, so old bytes are not taken for the *IDN?
                            // reply.
                            serialPort1.DiscardInBuffer();
                            flushGaugeBuffer();

                            serialPort1.WriteLine("*IDN?");

                            string str1 = serialPort1.ReadTo("\r");
                            GaugeId1.LoadFromString(str1);

                            // This text becomes the dictionary value shown in portComboBox when
                            // more than one gauge answers.
                            seenPortType = GaugeId1.Make + " " + GaugeId1.Model + " S/N " + GaugeId1.SerialNumber;

                            // Add throws for a port name that is already present. The catch below
                            // then closes the port, and the port is not counted.
                            portDictionary.Add(portName.ToString(), seenPortType);

                            UnitIsLogging = GetDataLoggingStatus();
                            // The button text follows the gauge being probed, so after a scan it
                            // reflects the last gauge probed.
                            if (UnitIsLogging)
                            {
                                loggingStateButton.Text = "Stop Session";
                            }
                            else
                            {
                                loggingStateButton.Text = "Start New Session";
                            }
                            serialPort1.Close();
                            // CheckForDevices uses this count: exactly 1 connects at once, and
                            // more than 1 shows the chooser.
                            numberOfDevices++;
                        }
                        catch (Exception)
                        {
                            if (serialPort1.IsOpen)
                                serialPort1.Close();
                        }
                    }
                }
            }
            return numberOfDevices;
        }
        /// <summary>
        /// Writes "\r" followed by the port's NewLine, which is "\n" unless changed, then waits 50
        /// ms before the caller's next write. The port must already be open.
        /// </summary>
        public void flushGaugeBuffer()
        {
            serialPort1.WriteLine("\r");
            Thread.Sleep(50);
        }

        /// <summary>
        /// Copies the saved UseDataTags and ShowParametersPanel settings into the paired radio
        /// buttons of the options dialog, sets the window's Location to (0, 0), and hooks up the
        /// 500 ms poll without starting it.
        /// </summary>
        public DataLoggingHomePage()
        {
            InitializeComponent();
            dataOptionsFormObject.multiSessionRadioButton.Checked = !Hydro_Test_Software.Properties.Settings.Default.UseDataTags;
            dataOptionsFormObject.UseDataTagsRadioButton.Checked = Hydro_Test_Software.Properties.Settings.Default.UseDataTags;
            dataOptionsFormObject.ShowParametersPanelRadioButton.Checked = Hydro_Test_Software.Properties.Settings.Default.ShowParametersPanel;
            dataOptionsFormObject.HideParametersPanelRadioButton.Checked = !Hydro_Test_Software.Properties.Settings.Default.ShowParametersPanel;
            Point startPoint = new Point(0, 0);
            this.Location = startPoint;
            checkforDisconnectTimer.Tick += new EventHandler(checkForConnectDisconnectEvent);
            checkforDisconnectTimer.Interval = 500;
        }

        /// <summary>
        /// The designer wires labelDevicesAvailable.Click to this handler. Its body is empty, so
        /// clicking the label does nothing.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs the same handshake and upload as uploadButton_Click, but does not touch the session
        /// panels and does not report an empty memory. ConnectToDevice calls it in tag mode and
        /// then passes the parsed runs to taggedDataControlPanel1. The poll timer is stopped for
        /// the whole transfer and restarted at the end.
        /// </summary>
        public void uploadTaggedData()
        {
            ArrayOfLoggingRuns = Enumerable.Repeat(0, 201).Select(h => new Logging_Run()).ToArray();
            // The form is created once per call, so its Action carries over to retries. If the
            // first dialog changed Action from "None", later passes skip the dialog and reuse that
            // choice.
            LoggingInProgressForm stopLoggingForm = new LoggingInProgressForm();

            checkforDisconnectTimer.Stop();
            Int32 NumberOfSamples = 0;
            UInt32 SignatureValue;
            UInt32 IndexInto32BitValues = 0;
            int locationInLoggedDataInBytes = 0;
            // Stays 1 until the first signature word is seen, then stays 0 for the rest of the
            // parse.
            UInt32 SessionOpenClosedFlag = 1;
            UInt32 NumberOfRetries = 0;
            int IndexIntoByteBuffer = 0;
            // Filled with 0xFF so that bytes past the uploaded length read as 0xFFFFFFFF words,
            // which the parser treats as the end of the data.
            byte[] ArrayOfBytes = Enumerable.Repeat((byte)(0xFF), 262144).ToArray();
            // 65536 words cover the 262144 bytes exactly, so the BlockCopy below fills every word.
            UInt32[] ArrayOf32BitValues = new UInt32[65536];
            String TempString;
            bool LoopExecuteAgainFlag = true;
            bool useSessionsFlag = true;
            changeDeviceButton.Enabled = false;
            // Each command reply and each byte read below must arrive within 1 s, except in the
            // byte loop, which polls BytesToRead and has its own 20 s limit.
            serialPort1.ReadTimeout = 1000;
            serialPort1.WriteTimeout = 1000;

            Int32 unstoppedSampleCount = 0;

            // The transfer runs on the UI thread. The DoEvents calls here and in the read loop let
            // the window repaint and the progress bar move while it runs.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            // Each pass runs the whole exchange again. The flag is cleared at the start of a pass
            // and set again only by an exception or by an upload that is too large for the buffer.
            while (LoopExecuteAgainFlag == true)  //Setup loop to retry the uploading and processing
            {
                LoopExecuteAgainFlag = false;   // The loop is NOT to be executed by default.

                try
                {
                    if (!serialPort1.IsOpen)
                    {
                        serialPort1.Open();
                    }
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.DiscardInBuffer();

                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = true;

                        //Check to see if we are logging and if so show the user a message
                        try
                        {
                            // A reply of "0" means the gauge is not logging. Any other reply is
                            // parsed as the running session's sample count, and 60 or more samples
                            // offers the stop-and-upload and partial-upload choices. A reply that
                            // fails to parse is swallowed by the empty catch, and UnitIsLogging
                            // keeps the value set just before the parse.
                            serialPort1.WriteLine("LOG:QUER");
                            TempString = serialPort1.ReadTo("\r");
                            if (TempString != "0")
                            {
                                UnitIsLogging = true;
                                loggingStateButton.Text = "Stop Session";
                                unstoppedSampleCount = Int32.Parse(TempString);
                                if (unstoppedSampleCount >= 60)
                                {
                                    stopLoggingForm.stopLoggingAndUploadRadioButton.Visible = true;
                                    stopLoggingForm.uploadPartialRadioButton.Visible = true;
                                    stopLoggingForm.IfYouContinueLabel.Visible = false;
                                }
                                else
                                {
                                    stopLoggingForm.stopLoggingAndUploadRadioButton.Visible = false;
                                    stopLoggingForm.uploadPartialRadioButton.Visible = false;
                                    stopLoggingForm.IfYouContinueLabel.Visible = true;
                                    stopLoggingForm.stopLoggingAndUploadRadioButton.Checked = false;
                                    stopLoggingForm.uploadPartialRadioButton.Checked = false;
                                }

                                // The dialog is shown only while Action is still "None".
                                if (stopLoggingForm.Action == "None")
                                {
                                    stopLoggingForm.ShowDialog();
                                }

                                // Cancel leaves the retry loop at once. The cleanup after the loop
                                // then restores the cursor, re-enables Change Device, closes the
                                // port and restarts the poll.
                                if (stopLoggingForm.Action == "Cancel")
                                    break;
                                if (stopLoggingForm.Action == "Stop and Upload")
                                {
                                    serialPort1.WriteLine("LOG:STOP");
                                    // Reads the gauge's ACK, so the next query gets its own reply.
                                    serialPort1.ReadTo("\r");
                                    Thread.Sleep(500);
                                    UnitIsLogging = false;
                                    loggingStateButton.Text = "Start New Session";
                                }
                                else if (stopLoggingForm.Action == "None")
                                {
                                    // An Action that is still "None" after the dialog resets the
                                    // logging flags but sends no stop command to the gauge.
                                    UnitIsLogging = false;
                                    loggingStateButton.Text = "Start New Session";
                                }
                                //else we know that the "Upload and Continue" option was selectted.
                            }
                            else
                            {
                                UnitIsLogging = false;
                                loggingStateButton.Text = "Start New Session";
                                unstoppedSampleCount = Int32.Parse(TempString);
                            }
                        }
                        catch { }

                        //Get custom units info.
                        try
                        {
                            // The custom unit name and factor are read together. A timeout or an
                            // unparsable factor resets both, to "psi" and 1.0.
                            serialPort1.WriteLine("STAT:CUST:NAME?");
                            TempString = serialPort1.ReadTo("\r");
                            DeviceCustomUnitsName = TempString;

                            serialPort1.WriteLine("STAT:CUST:FACT?");
                            TempString = serialPort1.ReadTo("\r");
                            TempString = convertNumberStringToRegionalFormat(TempString);

                            DeviceCustomUnitsFactor = float.Parse(TempString);
                        }
                        catch
                        {
                            DeviceCustomUnitsName = "psi";
                            DeviceCustomUnitsFactor = 1.0f;
                        }

                        //Get the full scale and resolution values
                        serialPort1.WriteLine("LOG:FULLSCALE?");
                        // The full-scale reply is parsed with the current culture, so its '.' is
                        // replaced by ',' where that culture writes 1.2 as "1,2". A failure here
                        // or in the resolution query is not caught locally: it goes to the outer
                        // catch, and the whole pass is retried.
                        TempString = serialPort1.ReadTo("\r");
                        if ((1.2).ToString().Contains(','))
                        {
                            TempString = TempString.Replace('.', ',');
                        }
                        DeviceFullScale = float.Parse(TempString);

                        serialPort1.WriteLine("LOG:RESOLUTION?");
                        TempString = serialPort1.ReadTo("\r");
                        DeviceResolution = int.Parse(TempString);

                        //Get the number of variables
                        try //Try to retrieve number of variables from the device.
                        {
                            // A gauge that does not answer LOG:VAR? is treated as recording
                            // pressure only, and its data is requested with LOG:UPLOAD instead of
                            // LOG:UPLOAD:ALL.
                            serialPort1.WriteLine("LOG:VAR?");
                            TempString = serialPort1.ReadTo("\r");
                            DeviceNumberOfVarariables = int.Parse(TempString);
                        }
                        catch //default to just pressure.
                        {
                            DeviceNumberOfVarariables = 1;
                            useSessionsFlag = false;
                        }

                        //Find out if a temperature value was logged.
                        try
                        {
                            // Only a device type reply containing "TEMP" marks the first measured
                            // quantity as temperature. A failed query leaves the flag false.
                            FirstMeasuredQuantityIsTemperature = false;
                            serialPort1.WriteLine("STAT:DEV:TYPE?");
                            TempString = serialPort1.ReadTo("\r");
                            if (TempString.Contains("TEMP"))
                            {
                                FirstMeasuredQuantityIsTemperature = true;
                            }
                        }
                        catch //default to just pressure.
                        {
                            FirstMeasuredQuantityIsTemperature = false;
                        }

                        //Upload the data.
                        if (useSessionsFlag)
                        {
                            // After the upload command, the code waits 500 ms and then reads the
                            // first four bytes, which give the length of the data that follows.
                            serialPort1.WriteLine("LOG:UPLOAD:ALL");
                            Thread.Sleep(500);
                            serialPort1.Read(ArrayOfBytes, 0, 4);
                        }
                        else
                        {
                            serialPort1.WriteLine("LOG:UPLOAD");
                            Thread.Sleep(500);
                            serialPort1.Read(ArrayOfBytes, 0, 4);
                        }

                        //Converts the first 4 bytes of the array into a int32, NumberOfSamples
                        NumberOfSamples = BitConverter.ToInt32(ArrayOfBytes, 0);
                        // BitConverter reads the length in the machine's byte order, and the code
                        // below uses it as a byte count. Under the activation limit it is cut to
                        // 400 bytes, which is the first 100 of the 32-bit words the parser walks.
                        if ((DataLimitedTo_100_Samples) && (NumberOfSamples > 400))
                        {
                            NumberOfSamples = 400;
                        }

                        // Example: a reported length of 262200 is 56 bytes beyond the buffer. The
                        // countdown form is shown with 56, LOG:STOP is sent if the form asks for
                        // it, and after 500 ms the whole pass repeats. At the start of that pass,
                        // DiscardInBuffer drops the rest of the unread upload.
                        int numberOfSamplesInLogMemorybeyondMaxArraySize = 0;
                        if (NumberOfSamples > MaximumSizeOfByteArray)
                        {
                            numberOfSamplesInLogMemorybeyondMaxArraySize = NumberOfSamples - (int)MaximumSizeOfByteArray;
                        }

                        if (numberOfSamplesInLogMemorybeyondMaxArraySize > 0)
                        {
                            SampleCountdownForm stopLoggingFormObject = new SampleCountdownForm(numberOfSamplesInLogMemorybeyondMaxArraySize);
                            stopLoggingFormObject.ShowDialog();

                            if (stopLoggingFormObject.StopLogging)
                            {
                                serialPort1.WriteLine("LOG:STOP");
                            }
                            
                            Thread.Sleep(500);
                            LoopExecuteAgainFlag = true;
                            
                            continue;
                        }

                        // A zero length skips both reading and parsing, so IndexOfLoggingRuns and
                        // NumberOfLoggingRuns keep the values from the previous parse.
                        if (NumberOfSamples != 0)
                        {
                            if (NumberOfSamples > MaximumSizeOfByteArray)
                            {
                                NumberOfSamples = (int)MaximumSizeOfByteArray;
                            }

                            //Change and display the progress bar
                            uploadProgressBar.Value = 0;
                            uploadProgressBar.Visible = true;
                            uploadingDataLabel.Visible = true;
                            Application.DoEvents();

                            // The stopwatch restarts on every byte, so the 20 s limit applies to a
                            // silence between bytes, not to the whole transfer. A timeout throws
                            // into the outer catch, and the next pass reads the upload again from
                            // its first byte.
                            Stopwatch sw = new Stopwatch();
                            sw.Start();
                            
                            // Each pass reads the upload from its first byte.
                            IndexIntoByteBuffer = 0;
                            //Gets the bytes of data that we have requested
                            while (IndexIntoByteBuffer < NumberOfSamples)
                            {
                                if (serialPort1.BytesToRead != 0)
                                {
                                    sw.Restart();
                                    ArrayOfBytes[IndexIntoByteBuffer] = (byte)serialPort1.ReadByte();
                                    IndexIntoByteBuffer++;
                                    // Progress is a whole percentage; for example, 131072 of
                                    // 262144 bytes gives 50. The product stays within Int32,
                                    // because the length is at most 262144.
                                    uploadProgressBar.Value = (IndexIntoByteBuffer * 100) / (NumberOfSamples);
                                    Application.DoEvents();
                                }
                                else if (sw.ElapsedMilliseconds > 20000)
                                {
                                    throw new TimeoutException();
                                }
                            }

                            //Once we have all of the bytes we can hide the progress bar
                            uploadProgressBar.Visible = false;
                            uploadingDataLabel.Visible = false;
                            Application.DoEvents();

                            // The first word of the upload is taken as the session signature. Each
                            // later word equal to it marks the start of another session.
                            SignatureValue = BitConverter.ToUInt32(ArrayOfBytes, 0);

                            //Gets out the big array thing
                            Buffer.BlockCopy(ArrayOfBytes, 0, ArrayOf32BitValues, 0, ArrayOfBytes.Length);

                            // The parse state is reset so each pass parses from the first word.
                            IndexOfLoggingRuns = 0;
                            IndexInto32BitValues = 0;
                            locationInLoggedDataInBytes = 0;
                            SessionOpenClosedFlag = 1;

                            // The first signature opens run 0 at byte 0 with a size of 4. Each
                            // ordinary word adds 4 bytes to the open run, and each later signature
                            // processes the open run and opens the next one at that byte offset.
                            // An all-ones word, the end of the array, or the closing of run 199
                            // processes the last open run and stops the walk. Example: the words
                            // S, a, b, S, c, 0xFFFFFFFF give run 0 at byte 0 with 12 bytes and run
                            // 1 at byte 12 with 8 bytes, so NumberOfLoggingRuns becomes 2.
                            while ((uint)ArrayOf32BitValues.Length > IndexInto32BitValues)
                            {
                                //Initial conditions setting
                                if (ArrayOf32BitValues[IndexInto32BitValues] == SignatureValue &&
                                    SessionOpenClosedFlag == 1)
                                {
                                    SessionOpenClosedFlag = 0;
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].LocationInLoggedDataBufferInBytes = locationInLoggedDataInBytes;
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TotalSizeOfRunInBytes = 4;
                                }
                                else if (ArrayOf32BitValues[IndexInto32BitValues] == SignatureValue &&
                                    SessionOpenClosedFlag == 0)
                                {
                                    // Each run receives the whole byte buffer and its own index,
                                    // after its byte location and size have been set by the steps
                                    // above.
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TransferAndProcessByteBuffer(ArrayOfBytes, IndexOfLoggingRuns, GaugeId1);

                                    // At most indices 0 to 199 are filled, so index 200 of the
                                    // 201-entry array is not used by the parse.
                                    if (IndexOfLoggingRuns < 199)
                                    {
                                        IndexOfLoggingRuns++;
                                        ArrayOfLoggingRuns[IndexOfLoggingRuns].LocationInLoggedDataBufferInBytes = locationInLoggedDataInBytes;
                                        ArrayOfLoggingRuns[IndexOfLoggingRuns].TotalSizeOfRunInBytes = 4;
                                    }
                                    else
                                    {
                                        //If it exceeds the maximum session size, show what we have uploaded and exit.
                                        ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo.Visible = true;
                                        break;
                                    }
                                }
                                else if (ArrayOf32BitValues[IndexInto32BitValues] == 0xFFFFFFFF)
                                {
                                    // The signature tests come first, so a word equal to the
                                    // signature is handled as a session boundary even when it is
                                    // all ones.
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TransferAndProcessByteBuffer(ArrayOfBytes, IndexOfLoggingRuns, GaugeId1);
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo.Visible = true;
                                    break;
                                }
                                else
                                {
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TotalSizeOfRunInBytes += 4;
                                }

                                IndexInto32BitValues++;
                                locationInLoggedDataInBytes += 4;

                                if ((uint)ArrayOf32BitValues.Length <= IndexInto32BitValues)
                                {
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TransferAndProcessByteBuffer(ArrayOfBytes, IndexOfLoggingRuns, GaugeId1);
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo.Visible = true;
                                    break;
                                }

                            }
                            // The run count is the last index used plus one.
                            NumberOfLoggingRuns = IndexOfLoggingRuns + 1;
                        }

                    }//endif Port is open

                }//end try

                catch (Exception f)
                {
                    // Any exception from opening, querying, parsing or reading lands here, and the
                    // pass is repeated. After the 101st failure the exception text is shown and
                    // the loop ends. The port is not closed here, so the next pass reuses it if it
                    // is still open.
                    NumberOfRetries++;
                    LoopExecuteAgainFlag = true;
                    Application.DoEvents();
                    uploadProgressBar.Visible = false;
                    //If it fails, it will increment the value of NumberOfRetries.
                    //After 100 tries, it will stop uploading and exit.
                    if (NumberOfRetries > 100)
                    {
                        MessageBox.Show(f.ToString());
                        break;
                    }
                }//endcatch
            }//endwhile
            // This cleanup runs after a finished upload, after Cancel, and after the retries are
            // used up.
            Cursor.Current = Cursors.Default;
            changeDeviceButton.Enabled = true;
            Application.DoEvents();
            try
            {
                serialPort1.Close();
            }
            catch { }

            // Restarts the poll that was stopped at the top of the method.
            checkforDisconnectTimer.Start();
        }
        /// <summary>
        /// Handles the Upload Data button. It runs the same retry loop and parse as
        /// uploadTaggedData, and lists each parsed run in sessionInfoPanel so it can be ticked and
        /// saved. The save panel is hidden while the pass runs and appears when the first signature
        /// is found.
        /// </summary>
        private void uploadButton_Click(object sender, EventArgs e)
        {
            ArrayOfLoggingRuns = Enumerable.Repeat(0, 201).Select(h => new Logging_Run()).ToArray();
            LoggingInProgressForm stopLoggingForm = new LoggingInProgressForm();

            checkforDisconnectTimer.Stop();
            Int32 NumberOfSamples = 0;
            UInt32 SignatureValue;
            UInt32 IndexInto32BitValues = 0;
            int locationInLoggedDataInBytes = 0;
            UInt32 SessionOpenClosedFlag = 1;
            UInt32 NumberOfRetries = 0;
            int IndexIntoByteBuffer = 0;
            byte[] ArrayOfBytes = Enumerable.Repeat((byte)(0xFF), 262144).ToArray();
            UInt32[] ArrayOf32BitValues = new UInt32[65536];
            String TempString;
            bool LoopExecuteAgainFlag = true;
            bool useSessionsFlag = true;
            // The device buttons stay disabled until the handler ends. The DoEvents calls inside
            // would otherwise let a click start another command on the same port in the middle of
            // the transfer.
            uploadDataButton.Enabled = false;
            loggingStateButton.Enabled = false;
            deleteDeviceDataButton.Enabled = false;
            changeDeviceButton.Enabled = false;
            serialPort1.ReadTimeout = 1000;
            serialPort1.WriteTimeout = 1000;

            Int32 unstoppedSampleCount = 0;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            while (LoopExecuteAgainFlag == true)  //Setup loop to retry the uploading and processing
            {
                LoopExecuteAgainFlag = false;   // The loop is NOT to be executed by default.

                try
                {
                    if (!serialPort1.IsOpen)
                    {
                        serialPort1.Open();
                    }
                    if (serialPort1.IsOpen)
                    {
                        // Hidden at the start of every pass, and shown again only when a session
                        // is found.
                        saveDataToFilePanel.Visible = false;

                        serialPort1.DiscardInBuffer();

                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = true;

                        //Check to see if we are logging and if so show the user a message
                        try
                        {
                            serialPort1.WriteLine("LOG:QUER");
                            TempString = serialPort1.ReadTo("\r");
                            if (TempString != "0")
                            {
                                UnitIsLogging = true;
                                loggingStateButton.Text = "Stop Session";
                                unstoppedSampleCount = Int32.Parse(TempString);
                                if (unstoppedSampleCount >= 60)
                                {
                                    stopLoggingForm.stopLoggingAndUploadRadioButton.Visible = true;
                                    stopLoggingForm.uploadPartialRadioButton.Visible = true;
                                    stopLoggingForm.IfYouContinueLabel.Visible = false;
                                }
                                else
                                {
                                    stopLoggingForm.stopLoggingAndUploadRadioButton.Visible = false;
                                    stopLoggingForm.uploadPartialRadioButton.Visible = false;
                                    stopLoggingForm.IfYouContinueLabel.Visible = true;
                                    stopLoggingForm.stopLoggingAndUploadRadioButton.Checked = false;
                                    stopLoggingForm.uploadPartialRadioButton.Checked = false;
                                }

                                if (stopLoggingForm.Action == "None")
                                {
                                    stopLoggingForm.ShowDialog();
                                }

                                if (stopLoggingForm.Action == "Cancel")
                                    break;
                                if (stopLoggingForm.Action == "Stop and Upload")
                                {
                                    serialPort1.WriteLine("LOG:STOP");
                                    // Reads the gauge's ACK, so the next query gets its own reply.
                                    serialPort1.ReadTo("\r");
                                    Thread.Sleep(500);
                                    UnitIsLogging = false;
                                    loggingStateButton.Text = "Start New Session";
                                }
                                else if (stopLoggingForm.Action == "None")
                                {
                                    UnitIsLogging = false;
                                    loggingStateButton.Text = "Start New Session";
                                }
                                //else we know that the "Upload and Continue" option was selectted.
                            }
                            else
                            {
                                UnitIsLogging = false;
                                loggingStateButton.Text = "Start New Session";
                                unstoppedSampleCount = Int32.Parse(TempString);
                            }
                        }
                        catch { }

                        //Get custom units info.
                        try
                        {
                            serialPort1.WriteLine("STAT:CUST:NAME?");
                            TempString = serialPort1.ReadTo("\r");
                            DeviceCustomUnitsName = TempString;

                            serialPort1.WriteLine("STAT:CUST:FACT?");
                            TempString = serialPort1.ReadTo("\r");
                            TempString = convertNumberStringToRegionalFormat(TempString);

                            DeviceCustomUnitsFactor = float.Parse(TempString);
                        }
                        catch
                        {
                            DeviceCustomUnitsName = "psi";
                            DeviceCustomUnitsFactor = 1.0f;
                        }

                        //Get the full scale and resolution values
                        serialPort1.WriteLine("LOG:FULLSCALE?");
                        TempString = serialPort1.ReadTo("\r");
                        if ((1.2).ToString().Contains(','))
                        {
                            TempString = TempString.Replace('.', ',');
                        }
                        DeviceFullScale = float.Parse(TempString);

                        serialPort1.WriteLine("LOG:RESOLUTION?");
                        TempString = serialPort1.ReadTo("\r");
                        DeviceResolution = int.Parse(TempString);

                        //Get the number of variables
                        try //Try to retrieve number of variables from the device.
                        {
                            serialPort1.WriteLine("LOG:VAR?");
                            TempString = serialPort1.ReadTo("\r");
                            DeviceNumberOfVarariables = int.Parse(TempString);
                        }
                        catch //default to just pressure.
                        {
                            DeviceNumberOfVarariables = 1;
                            useSessionsFlag = false;
                        }

                        //Find out if a temperature value was logged.
                        try
                        {
                            FirstMeasuredQuantityIsTemperature = false;
                            serialPort1.WriteLine("STAT:DEV:TYPE?");
                            TempString = serialPort1.ReadTo("\r");
                            if (TempString.Contains("TEMP"))
                            {
                                FirstMeasuredQuantityIsTemperature = true;
                            }
                        }
                        catch //default to just pressure.
                        {
                            FirstMeasuredQuantityIsTemperature = false;
                        }

                        //Upload the data.
                        if (useSessionsFlag)
                        {
                            serialPort1.WriteLine("LOG:UPLOAD:ALL");
                            Thread.Sleep(500);
                            serialPort1.Read(ArrayOfBytes, 0, 4);
                        }
                        else
                        {
                            serialPort1.WriteLine("LOG:UPLOAD");
                            Thread.Sleep(500);
                            serialPort1.Read(ArrayOfBytes, 0, 4);
                        }

                        //Converts the first 4 bytes of the array into a int32, NumberOfSamples
                        NumberOfSamples = BitConverter.ToInt32(ArrayOfBytes, 0);
                        if ((DataLimitedTo_100_Samples) && (NumberOfSamples > 400))
                        {
                            NumberOfSamples = 400;
                        }

                        int numberOfSamplesInLogMemorybeyondMaxArraySize = 0;
                        if (NumberOfSamples > MaximumSizeOfByteArray)
                        {
                            numberOfSamplesInLogMemorybeyondMaxArraySize = NumberOfSamples - (int)MaximumSizeOfByteArray;
                        }

                        if (numberOfSamplesInLogMemorybeyondMaxArraySize > 0)
                        {
                            SampleCountdownForm stopLoggingFormObject = new SampleCountdownForm(numberOfSamplesInLogMemorybeyondMaxArraySize);
                            stopLoggingFormObject.ShowDialog();

                            if (stopLoggingFormObject.StopLogging)
                            {
                                serialPort1.WriteLine("LOG:STOP");
                            }
                            
                            Thread.Sleep(500);
                            LoopExecuteAgainFlag = true;
                            
                            continue;
                        }

                        // A zero length is reported as an empty memory, and nothing is parsed.
                        if (NumberOfSamples == 0)
                        {
                            MessageBox.Show("MEMORY IS EMPTY");
                        }
                        else
                        {
                            if (NumberOfSamples > MaximumSizeOfByteArray)
                            {
                                NumberOfSamples = (int)MaximumSizeOfByteArray;
                            }

                            //Change and display the progress bar
                            uploadProgressBar.Value = 0;
                            uploadProgressBar.Visible = true;
                            uploadingDataLabel.Visible = true;
                            Application.DoEvents();

                            Stopwatch sw = new Stopwatch();
                            sw.Start();
                            
                            // Each pass reads the upload from its first byte.
                            IndexIntoByteBuffer = 0;
                            //Gets the bytes of data that we have requested
                            while (IndexIntoByteBuffer < NumberOfSamples)
                            {
                                if (serialPort1.BytesToRead != 0)
                                {
                                    sw.Restart();
                                    ArrayOfBytes[IndexIntoByteBuffer] = (byte)serialPort1.ReadByte();
                                    IndexIntoByteBuffer++;
                                    uploadProgressBar.Value = (IndexIntoByteBuffer * 100) / (NumberOfSamples);
                                    Application.DoEvents();
                                }
                                else if (sw.ElapsedMilliseconds > 20000)
                                {
                                    throw new TimeoutException();
                                }
                            }

                            //Once we have all of the bytes we can hide the progress bar
                            uploadProgressBar.Visible = false;
                            uploadingDataLabel.Visible = false;
                            Application.DoEvents();

                            SignatureValue = BitConverter.ToUInt32(ArrayOfBytes, 0);

                            //Gets out the big array thing
                            Buffer.BlockCopy(ArrayOfBytes, 0, ArrayOf32BitValues, 0, ArrayOfBytes.Length);

                            IndexOfLoggingRuns = 0;
                            IndexInto32BitValues = 0;
                            locationInLoggedDataInBytes = 0;
                            SessionOpenClosedFlag = 1;
                            // Scrolls the list back to the top and hides the info panels of the
                            // fresh runs created at the top of this method.
                            sessionInfoPanel.AutoScrollPosition = new Point(sessionInfoPanel.AutoScrollPosition.X, 0);

                            // populate the panels with data.
                            HideLoggingSessionPanels();

                            // Clearing the panel makes sure only runs from this upload are listed.
                            // Each run's info control is added below as the run is processed.
                            sessionInfoPanel.Controls.Clear();

                            while ((uint)ArrayOf32BitValues.Length > IndexInto32BitValues)
                            {
                                //Initial conditions setting
                                if (ArrayOf32BitValues[IndexInto32BitValues] == SignatureValue &&
                                    SessionOpenClosedFlag == 1)
                                {
                                    SessionOpenClosedFlag = 0;
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].LocationInLoggedDataBufferInBytes = locationInLoggedDataInBytes;
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TotalSizeOfRunInBytes = 4;
                                    // The first signature makes the session list, its heading and
                                    // the save panel visible.
                                    sessionInfoPanel.Visible = true;
                                    unsavedDataFilesLabel.Visible = true;
                                    saveDataToFilePanel.Visible = true;
                                }
                                else if (ArrayOf32BitValues[IndexInto32BitValues] == SignatureValue &&
                                    SessionOpenClosedFlag == 0)
                                {
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TransferAndProcessByteBuffer(ArrayOfBytes, IndexOfLoggingRuns, GaugeId1);
                                    sessionInfoPanel.Controls.Add(ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo);

                                    if (IndexOfLoggingRuns < 199)
                                    {
                                        IndexOfLoggingRuns++;
                                        ArrayOfLoggingRuns[IndexOfLoggingRuns].LocationInLoggedDataBufferInBytes = locationInLoggedDataInBytes;
                                        ArrayOfLoggingRuns[IndexOfLoggingRuns].TotalSizeOfRunInBytes = 4;
                                    }
                                    else
                                    {
                                        //If it exceeds the maximum session size, show what we have uploaded and exit.
                                        ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo.Visible = true;
                                        break;
                                    }
                                }
                                else if (ArrayOf32BitValues[IndexInto32BitValues] == 0xFFFFFFFF)
                                {
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TransferAndProcessByteBuffer(ArrayOfBytes, IndexOfLoggingRuns, GaugeId1);
                                    sessionInfoPanel.Controls.Add(ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo);
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo.Visible = true;
                                    break;
                                }
                                else
                                {
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TotalSizeOfRunInBytes += 4;
                                }

                                IndexInto32BitValues++;
                                locationInLoggedDataInBytes += 4;

                                if ((uint)ArrayOf32BitValues.Length <= IndexInto32BitValues)
                                {
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].TransferAndProcessByteBuffer(ArrayOfBytes, IndexOfLoggingRuns, GaugeId1);
                                    sessionInfoPanel.Controls.Add(ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo);
                                    ArrayOfLoggingRuns[IndexOfLoggingRuns].LoggingRunSessionInfo.Visible = true;
                                    break;
                                }

                            }
                            NumberOfLoggingRuns = IndexOfLoggingRuns + 1;
                        }

                    }//endif Port is open

                }//end try

                catch (Exception f)
                {
                    // Here the port is closed and the code waits one second before the retry, so
                    // the next pass reopens the port from scratch.
                    NumberOfRetries++;
                    LoopExecuteAgainFlag = true;
                    Application.DoEvents();
                    uploadProgressBar.Visible = false;
                    saveDataToFilePanel.Visible = false;
                    
                    try
                    {
                        serialPort1.Close();
                        Thread.Sleep(1000);
                    }
                    catch { }
                    //If it fails, it will increment the value of NumberOfRetries.
                    //After 100 tries, it will stop uploading and exit.
                    if (NumberOfRetries > 100)
                    {
                        MessageBox.Show(f.ToString());
                        break;
                    }
                }//endcatch
            }//endwhile
            // The buttons are re-enabled even after Cancel or a failed upload.
            Cursor.Current = Cursors.Default;
            uploadDataButton.Enabled = true;
            loggingStateButton.Enabled = true;
            deleteDeviceDataButton.Enabled = true;
            changeDeviceButton.Enabled = true;
            Application.DoEvents();
            try
            {
                serialPort1.Close();
            }
            catch { }

            checkforDisconnectTimer.Start();
        }
        /// <summary>
        /// Used by ConnectToDevice before offering a firmware upgrade. It runs the same handshake
        /// as an upload but stops an active session without asking, skips the custom-unit queries
        /// and the 400-byte limit, and reads only the 4-byte length. It returns true when that
        /// length is nonzero. It starts with returnFlag true, so giving up after 101 failures also
        /// reports that data is present. It also replaces ArrayOfLoggingRuns with empty runs.
        /// </summary>
        bool checkToSeeIfDeviceHasDataOnIt()
        {
            ArrayOfLoggingRuns = Enumerable.Repeat(0, 201).Select(h => new Logging_Run()).ToArray();
            LoggingInProgressForm stopLoggingForm = new LoggingInProgressForm();

            Int32 NumberOfSamples = 0;
            UInt32 NumberOfRetries = 0;
            byte[] ArrayOfBytes = Enumerable.Repeat((byte)(0xFF), 262144).ToArray();
            String TempString;
            bool LoopExecuteAgainFlag = true;
            bool useSessionsFlag = true;
            serialPort1.ReadTimeout = 1000;
            serialPort1.WriteTimeout = 1000;

            Int32 unstoppedSampleCount = 0;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            bool returnFlag = true;

            while (LoopExecuteAgainFlag == true)  //Setup loop to retry the uploading and processing
            {
                LoopExecuteAgainFlag = false;   // The loop is NOT to be executed by default.

                try
                {
                    if (!serialPort1.IsOpen)
                    {
                        serialPort1.Open();
                    }
                    if (serialPort1.IsOpen)
                    {
                        saveDataToFilePanel.Visible = false;

                        serialPort1.DiscardInBuffer();

                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = true;

                        //Check to see if we are logging and if so stop logging
                        try
                        {
                            serialPort1.WriteLine("LOG:QUER");
                            TempString = serialPort1.ReadTo("\r");
                            if (TempString != "0")
                            {
                                UnitIsLogging = true;
                                loggingStateButton.Text = "Stop Session";
                                unstoppedSampleCount = Int32.Parse(TempString);
                                stopLoggingForm.stopLoggingAndUploadRadioButton.Visible = false;
                                stopLoggingForm.uploadPartialRadioButton.Visible = false;
                                stopLoggingForm.IfYouContinueLabel.Visible = true;
                                stopLoggingForm.stopLoggingAndUploadRadioButton.Checked = false;
                                stopLoggingForm.uploadPartialRadioButton.Checked = false;
                                // Logging is stopped here without asking. The form's controls are
                                // set above, but the form is not shown in this method.
                                serialPort1.WriteLine("LOG:STOP");
                                Thread.Sleep(500);
                                UnitIsLogging = false;
                                loggingStateButton.Text = "Start New Session";
                            }
                            else
                            {
                                UnitIsLogging = false;
                                loggingStateButton.Text = "Start New Session";
                                unstoppedSampleCount = Int32.Parse(TempString);
                            }
                        }
                        catch { }

                        //Get the full scale and resolution values
                        serialPort1.WriteLine("LOG:FULLSCALE?");
                        TempString = serialPort1.ReadTo("\r");
                        if ((1.2).ToString().Contains(','))
                        {
                            TempString = TempString.Replace('.', ',');
                        }
                        DeviceFullScale = float.Parse(TempString);

                        serialPort1.WriteLine("LOG:RESOLUTION?");
                        TempString = serialPort1.ReadTo("\r");
                        DeviceResolution = int.Parse(TempString);

                        //Get the number of variables
                        try //Try to retrieve number of variables from the device.
                        {
                            serialPort1.WriteLine("LOG:VAR?");
                            TempString = serialPort1.ReadTo("\r");
                            DeviceNumberOfVarariables = int.Parse(TempString);
                        }
                        catch //default to just pressure.
                        {
                            DeviceNumberOfVarariables = 1;
                            useSessionsFlag = false;
                        }

                        //Find out if a temperature value was logged.
                        try
                        {
                            FirstMeasuredQuantityIsTemperature = false;
                            serialPort1.WriteLine("STAT:DEV:TYPE?");
                            TempString = serialPort1.ReadTo("\r");
                            if (TempString.Contains("TEMP"))
                            {
                                FirstMeasuredQuantityIsTemperature = true;
                            }
                        }
                        catch //default to just pressure.
                        {
                            FirstMeasuredQuantityIsTemperature = false;
                        }

                        //Upload the data.
                        if (useSessionsFlag)
                        {
                            serialPort1.WriteLine("LOG:UPLOAD:ALL");
                            Thread.Sleep(500);
                            // Only the length is read. The port is closed at the end of the method
                            // with the rest of the upload still unread.
                            serialPort1.Read(ArrayOfBytes, 0, 4);
                        }
                        else
                        {
                            serialPort1.WriteLine("LOG:UPLOAD");
                            Thread.Sleep(500);
                            serialPort1.Read(ArrayOfBytes, 0, 4);
                        }

                        //Converts the first 4 bytes of the array into a int32, NumberOfSamples
                        NumberOfSamples = BitConverter.ToInt32(ArrayOfBytes, 0);

                        int numberOfSamplesInLogMemorybeyondMaxArraySize = 0;
                        if (NumberOfSamples > MaximumSizeOfByteArray)
                        {
                            numberOfSamplesInLogMemorybeyondMaxArraySize = NumberOfSamples - (int)MaximumSizeOfByteArray;
                        }

                        if (numberOfSamplesInLogMemorybeyondMaxArraySize > 0)
                        {
                            SampleCountdownForm stopLoggingFormObject = new SampleCountdownForm(numberOfSamplesInLogMemorybeyondMaxArraySize);
                            stopLoggingFormObject.ShowDialog();

                            if (stopLoggingFormObject.StopLogging)
                            {
                                serialPort1.WriteLine("LOG:STOP");
                            }
                            Thread.Sleep(500);
                            LoopExecuteAgainFlag = true;
                            continue;
                        }

                        // A zero length means there is nothing on the gauge, so false is returned.
                        if (NumberOfSamples == 0)
                        {
                            returnFlag = false;
                        }
                        else
                        {
                            returnFlag = true;
                        }
                    }//endif Port is open

                }//end try

                catch (Exception f)
                {
                    NumberOfRetries++;
                    LoopExecuteAgainFlag = true;
                    Application.DoEvents();
                    uploadProgressBar.Visible = false;
                    saveDataToFilePanel.Visible = false;
                    //If it fails, it will increment the value of NumberOfRetries.
                    //After 100 tries, it will stop uploading and exit.
                    if (NumberOfRetries > 100)
                    {
                        MessageBox.Show(f.ToString());
                        break;
                    }
                }//endcatch
            }//endwhile
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
            try
            {
                serialPort1.Close();
            }
            catch { }

            return returnFlag;
        }
        /// <summary>
        /// Example: "12.5" becomes "12,5" when the current culture prints 1.2 as "1,2", and stays
        /// unchanged otherwise. Any other characters, including a ',' already present, are left as
        /// they are.
        /// </summary>
        string convertNumberStringToRegionalFormat(string inputString)
        {
            // The regional settings for some countries could include the comma and not the decimal point in a number    
            if ((1.2).ToString().Contains(','))
            {
                inputString = inputString.Replace('.', ',');
            }
            return inputString;
        }
        /// <summary>
        /// Hides the info panels of runs 0 to 199 in the current array, handling pending messages
        /// after each one.
        /// </summary>
        private void HideLoggingSessionPanels()
        {
            int currentRunNumber;

            for (currentRunNumber = 0; currentRunNumber < 200; currentRunNumber++)
            {
                ArrayOfLoggingRuns[currentRunNumber].LoggingRunSessionInfo.Visible = false;
                Application.DoEvents();
            }
        }
        /// <summary>
        /// With exactly one command-line argument (two entries, counting the program path), the
        /// form hides, opens that .dat or .rpt file in the graph window and then closes, and the
        /// poll is not enabled. Errors in that path are ignored. Otherwise the poll starts, the
        /// save folder defaults to the user's Documents folder, the tooltips are set and the title
        /// shows the assembly version.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Assume the applicatio is being activeted from the commoand line to read a data file.
            String[] commandLineArguments = System.Environment.GetCommandLineArgs();

            // KeyPreview lets the form see keys before the focused control does. Form1_KeyDown is
            // also attached to KeyUp here, on top of the designer's KeyDown wiring, so it runs for
            // both events.
            KeyPreview = true;
            KeyUp += new System.Windows.Forms.KeyEventHandler(Form1_KeyDown);
            if (commandLineArguments.Count() == 2)
            {
                Hide();
                try
                {
                    String fileName = commandLineArguments[1];
                    workingDirectory = System.IO.Path.GetDirectoryName(fileName);
                    if (fileName.EndsWith(".dat"))
                        RetrieveBinaryFile(fileName);
                    else if (fileName.EndsWith(".rpt"))
                            RetrieveReportFile(fileName);
                }
                catch
                {
                }
                Close();
            }
            else
            {
                checkforDisconnectTimer.Enabled = true;
            }

            // SpecialFolder.Personal is the user's Documents folder. CreateBinaryFile writes into
            // whatever path this label holds.
            saveToDirectory.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            ToolTip tooltip1 = new ToolTip();
            tooltip1.AutoPopDelay = 10000;
            tooltip1.InitialDelay = 1000;
            tooltip1.ReshowDelay = 500;
            tooltip1.ShowAlways = true;
            
          
            tooltip1.SetToolTip(this.uploadDataButton, "Uploads data from gauge. Also stops an active logging session.");
            tooltip1.SetToolTip(this.loadFromPC_Button, "View data from a file previously stored on disk");
            tooltip1.SetToolTip(this.loggingStateButton, "Stop an active logging session and/or starts a new logging session using the parameters to the right");
            tooltip1.SetToolTip(this.changeDeviceButton, "Changes device if there is more that one device recognized");
            tooltip1.SetToolTip(this.deleteDeviceDataButton, "Clears all sessions from the device");
            tooltip1.SetToolTip(this.makeModelSerialNumberLabel, "Identifies the device that is currenttly connected");
            tooltip1.SetToolTip(this.trackBar1, "Use this track bar to set logging intervals of 1-90 Sec, 2-90 mins or 2-24 hours");
            tooltip1.SetToolTip(this.parametersPanel, "The interval and start on alarm options overide the settings on the device when you click the start new session button. These controls are also available in the device.");
            loadVersionText();
        }
        /// <summary>
        /// F1 opens the friendly-name form only while the label still reads "Device Not Connected".
        /// The stored form object is then read by the next port scan.
        /// </summary>
        void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "F1")
            {
                if (makeModelSerialNumberLabel.Text == "Device Not Connected") 
                {
                    AddFreindlyNameFormObject = new AddFreindlyNameForm();
                    AddFreindlyNameFormObject.ShowDialog();
                    e = null;
                }
            }
        }
        /// <summary>
        /// The assembly FullName has the form "Name, Version=a.b.c.d, Culture=..., ...". The second
        /// space-separated token loses its trailing comma, and the text after '=' is appended to
        /// the window title.
        /// </summary>
        private void loadVersionText()
        {
            
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            string[] assemblyVersionTextString = assembly.FullName.Split(' ');
            string versionNumberText = assemblyVersionTextString[1];
            versionNumberText = versionNumberText.Trim(',');
            string[] eventualStrings = versionNumberText.Split('=');
            versionNumberText = eventualStrings[1];

            this.Text = "Pressure Test Data Management Revision: " + versionNumberText;
        }


        /// <summary>
        /// Scans the ports. With exactly one gauge it connects at once and shows Change Device.
        /// With several it binds them to the chooser and sets WeAreAlreadyConnected, so the poll
        /// stops rescanning while the user chooses. With none it clears the flag, so the next tick
        /// scans again.
        /// </summary>
        private int CheckForDevices()
        {
            int numberOfDevices = 0;
            numberOfDevices = getRelevantDevicePorts();
            if (numberOfDevices == 1)
            {
                // The gauge that answered, not the last port probed, which may have failed.
                ConnectToDevice(portDictionary.Keys.First());
                Connected_Comport = serialPort1.PortName;
                portComboBox.Visible = false;
                labelDevicesAvailable.Visible = false;
                btnConnect.Visible = false;
                changeDeviceButton.Visible = true;
                WeAreAlreadyConnected = true;
            }
            else if (numberOfDevices > 1)
            {
                // A BindingSource over the dictionary exposes KeyValuePair items. DisplayMember
                // "Value" shows the gauge text, and ValueMember "Key" makes SelectedValue the port
                // name that ConnectButton_Click passes on.
                portComboBox.DataSource = new BindingSource(portDictionary, null);
                portComboBox.DisplayMember = "Value";
                portComboBox.ValueMember = "Key";
                portComboBox.SelectedIndex = 0;

                portComboBox.Visible = true;
                labelDevicesAvailable.Visible = true;
                btnConnect.Visible = true;
                WeAreAlreadyConnected = true;
            }
            else
            {
                portComboBox.Visible = false;
                labelDevicesAvailable.Visible = false;
                btnConnect.Visible = false;
                WeAreAlreadyConnected = false;
            }
            return numberOfDevices;
        }
        /// <summary>
        /// Opens the named port, identifies the gauge, enables the device controls, checks
        /// activation, device type and firmware, sets the gauge clock, and lays out the form for
        /// tag or session mode, uploading at once in tag mode. Up to four attempts are made, each
        /// ending with the port closed, and the fourth failure shows its error. The poll timer is
        /// stopped throughout and restarted on exit.
        /// </summary>
        private void ConnectToDevice(string PortName)
        {
            checkforDisconnectTimer.Stop();
            string str1;
            bool loopCondition = true;
            int retryNumber = 0;
            while (loopCondition)
            {
                try
                {
                    // The flag is cleared first, so a pass that runs to the end also ends the
                    // loop. Only the catch sets it again.
                    loopCondition = false;

                    serialPort1.PortName = PortName;
                    serialPort1.BaudRate = 38400;
                    serialPort1.ReadBufferSize = 400000;
                    // Open throws if the port is already open. That counts as a failed attempt,
                    // and the Close after the try lets the next attempt open the port.
                    serialPort1.Open();
                    serialPort1.ReadTimeout = 1000;
                    serialPort1.WriteTimeout = 1000;
                    Connected_Comport = serialPort1.PortName;

                    serialPort1.DiscardInBuffer();

                    serialPort1.DtrEnable = true;
                    serialPort1.RtsEnable = true;

                    serialPort1.WriteLine("*IDN?");
                    str1 = serialPort1.ReadTo("\r");
                    GaugeId1.LoadFromString(str1);

                    makeModelSerialNumberLabel.BackColor = Color.FromArgb(0, 96, 156);
                    makeModelSerialNumberLabel.ForeColor = Color.White;
                    makeModelSerialNumberLabel.Text = GaugeId1.Make + "    Model " + GaugeId1.Model + "    S/N " + GaugeId1.SerialNumber;
                    uploadDataButton.Enabled = true;
                    deleteDeviceDataButton.Enabled = true;
                    loggingStateButton.Enabled = true;
                    changeDeviceButton.Enabled = true;
                    deviceOptionsButton.Visible = true;

                    try
                    {
                        // A reply without "YES" from a gauge whose serial number passes the fixed
                        // tests sets the 400-byte upload limit and opens the activation form with
                        // the open port. A serial number that is not an integer makes Int32.Parse
                        // throw, and the catch then only sends an empty line.
                        serialPort1.WriteLine("FACT:ACTI?");
                        String Str8 = serialPort1.ReadTo("\r");
                        int gaugeSerialNumber = Int32.Parse(GaugeId1.SerialNumber);
                        if (!Str8.Contains("YES") && (gaugeSerialNumber > 1651856235 || gaugeSerialNumber == 1632856149))
                        {
                            DataLimitedTo_100_Samples = true;
                            ActivationKeyForm ActivationKeyFormObject = new ActivationKeyForm(serialPort1);
                            ActivationKeyFormObject.ShowDialog();
                        }
                    }
                    catch
                    {
                        flushGaugeBuffer();
                    }

                    // The device type must be known before the firmware check, because
                    // getFirmwareFileNameOrStatus chooses its file by deviceType.
                    determineDeviceType();

                    // SetTimeOnGauge runs twice in a row. Each run sends the daylight-saving
                    // state, the time and the date.
                    SetTimeOnGauge();

                    SetTimeOnGauge();

                    // An empty result does nothing, and text without ".txt" is shown as a message.
                    // A file path offers the upgrade only when checkToSeeIfDeviceHasDataOnIt finds
                    // no logged data, and that check also stops any running session and closes the
                    // port.
                    firmwareFileNameOrStatus = getFirmwareFileNameOrStatus(GaugeId1);
                    if (firmwareFileNameOrStatus != "")
                    {
                        if (!firmwareFileNameOrStatus.Contains(".txt"))
                        {
                            MessageBox.Show(firmwareFileNameOrStatus);
                        }
                        else
                        {
                            if (!checkToSeeIfDeviceHasDataOnIt())
                            {
                                FirmwareWarningForm firmwareWarningFormObject = new FirmwareWarningForm(GaugeId1, firmwareFileNameOrStatus, serialPort1);
                                firmwareWarningFormObject.ShowDialog();
                                // After reprogramming, changeDevice rescans the ports, and the
                                // port name is then set to the literal "invalid" before the Close
                                // at the end of the attempt.
                                if (justReprogrammed)
                                {
                                    justReprogrammed = false;
                                    changeDevice();
                                    serialPort1.PortName = "invalid";
                                }
                            }
                            else
                            {
                                MessageBox.Show("Devices containing logged data will not be upgraded.");
                            }
                        }
                    }

                    // Tag mode hides the upload, delete and parameter controls and moves the
                    // device buttons up: Change Device and Connect to y 22, the two options
                    // buttons to 88 and the chooser to 142. Session mode puts them back at 76, 142
                    // and 196.
                    if (dataOptionsFormObject.UseDataTagsRadioButton.Checked)
                    {
                        unsavedDataFilesLabel.Visible = false;
                        uploadDataButton.Visible = false;
                        deleteDeviceDataButton.Visible = false;
                        parametersPanel.Visible = false;
                        changeDeviceButton.Location = new Point(changeDeviceButton.Location.X, 22);
                        btnConnect.Location = new Point(btnConnect.Location.X, 22);
                        deviceOptionsButton.Location = new Point(deviceOptionsButton.Location.X, 88);
                        dataOptionsButton.Location = new Point(dataOptionsButton.Location.X, 88);
                        dataOptionsButton.Visible = true;
                        portComboBox.Location = new Point(portComboBox.Location.X, 142);
                        uploadTaggedData();
                        // The panel gets this page before its tag info, and both setters run only
                        // after uploadTaggedData has refilled ArrayOfLoggingRuns.
                        taggedDataControlPanel1.SetDataLoggingHomePage(this);
                        taggedDataControlPanel1.setTagInfo(ArrayOfLoggingRuns[0]);//Call after upload
                        // After a parse, an index of 1 means the upload produced exactly two runs,
                        // and the second one is passed on as the session info.
                        if (IndexOfLoggingRuns == 1)
                        {
                            taggedDataControlPanel1.setSessionInfo(ArrayOfLoggingRuns[1]);
                        }//Call after upload
                        taggedDataControlPanel1.Visible = true;
                    }
                    else
                    {
                        unsavedDataFilesLabel.Visible = false;
                        uploadDataButton.Visible = true;
                        deleteDeviceDataButton.Visible = true;
                        // The parameters panel is shown only when the saved setting asks for it.
                        if (Hydro_Test_Software.Properties.Settings.Default.ShowParametersPanel)
                        {
                            parametersPanel.Visible = true;
                        }
                        changeDeviceButton.Location = new Point(changeDeviceButton.Location.X, 76);
                        btnConnect.Location = new Point(btnConnect.Location.X, 76);
                        deviceOptionsButton.Location = new Point(deviceOptionsButton.Location.X, 142);
                        dataOptionsButton.Location = new Point(dataOptionsButton.Location.X, 142);
                        dataOptionsButton.Visible = true;
                        portComboBox.Location = new Point(portComboBox.Location.X, 196);
                        taggedDataControlPanel1.Visible = false;
                    }
                }
                catch (Exception MyException)
                {
                    // Each failure counts as one attempt. The fourth failure shows the exception
                    // message and closes the port.
                    loopCondition = true;
                    retryNumber++;
                    if (retryNumber > 3)
                    {
                        MessageBox.Show(MyException.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        serialPort1.Close();
                        break;
                    }
                }
                // The port is closed after every attempt, successful or not, so it is closed when
                // ConnectToDevice returns. Later actions reopen it.
                serialPort1.Close();

            }//end while
            checkforDisconnectTimer.Start();
        }

        /// <summary>
        /// If STAT:DEV:TYPE? answers, a reply containing "TEMP" gives Hydro_Temp_Probe, and any
        /// other reply leaves deviceType unchanged. Only when that query fails does the variable
        /// count decide: 3 gives Hydro, 2 gives ETG_WithTemp and 1 gives ETG. Any other count
        /// leaves deviceType unchanged, and a second failure gives ETG. That path also updates
        /// DeviceNumberOfVarariables.
        /// </summary>
        private void determineDeviceType()
        {
            string measuredQuantityString;
            try
            {
                serialPort1.WriteLine("STAT:DEV:TYPE?");
                measuredQuantityString = serialPort1.ReadTo("\r");
                if (measuredQuantityString.Contains("TEMP"))
                {
                    deviceType = deviceTypes.Hydro_Temp_Probe;
                }
            }
            catch
            {
                try
                {
                    serialPort1.WriteLine("LOG:VAR?");
                    measuredQuantityString = serialPort1.ReadTo("\r");
                    DeviceNumberOfVarariables = int.Parse(measuredQuantityString);
                    if (DeviceNumberOfVarariables == 3)
                    {
                        deviceType = deviceTypes.Hydro;
                    }
                    else if (DeviceNumberOfVarariables == 2)
                    {
                        deviceType = deviceTypes.ETG_WithTemp;
                    }
                    else if (DeviceNumberOfVarariables == 1)
                    {
                        deviceType = deviceTypes.ETG;
                    }
                }
                catch
                {
                    deviceType = deviceTypes.ETG;
                }
            }
        }
        /// <summary>
        /// Looks in the HydroApp\Firmware folder under the shared application-data folder, which it
        /// also makes the process's current directory, for a file whose name contains the marker
        /// for deviceType. When several files match, the last one in GetFiles order wins. If the
        /// folder is missing, the exception reaches ConnectToDevice and counts as a failed attempt.
        /// </summary>
        string getFirmwareFileNameOrStatus(GaugeId GaugeIdObject)
        {
            string path1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "HydroApp", "Firmware");

            System.IO.Directory.SetCurrentDirectory(@path1);
            string[] firmwareFiles = System.IO.Directory.GetFiles(@path1);
            string fileName = "";
            string returnValue = "";

            foreach (string firmwareFile in firmwareFiles)
            {
                if (deviceType == deviceTypes.ETG)
                {
                    if (firmwareFile.Contains("ETG Rev"))
                    {
                        fileName = firmwareFile;
                    }
                }
                else if (deviceType == deviceTypes.ETG_WithTemp)
                {
                    if (firmwareFile.Contains("ETG_WithTemp Rev"))
                    {
                        fileName = firmwareFile;
                    }
                }
                else if (deviceType == deviceTypes.Hydro)
                {
                    if (firmwareFile.Contains("Hydro Rev"))
                    {
                        fileName = firmwareFile;
                    }
                }
                else if (deviceType == deviceTypes.Hydro_Temp_Probe)
                {
                    if (firmwareFile.Contains("HTP Rev"))
                    {
                        fileName = firmwareFile;
                    }
                }
            }
            if (fileName == "")
            {
                return returnValue;
            }
            string[] fileNameArray;
            // The last space-separated token of the full path, with its final four characters (the
            // ".txt" extension) removed, is parsed as the file's version. The gauge's
            // FirmwareRevision is parsed as the device's version, and both use the regional
            // decimal conversion.
            fileNameArray = fileName.Split(' ');
            string versionNumberText = fileNameArray.Last();
            versionNumberText = versionNumberText.Remove(versionNumberText.Count() - 4);
            double versionNumberDevice = 0;
            double versionNumberFile = 0;

            // A parse failure leaves that version at 0. If both fail, the two are equal and the
            // empty string is returned.
            try
            {
                versionNumberDevice = Double.Parse(convertNumberStringToRegionalFormat((GaugeIdObject.FirmwareRevision.Trim())));
                versionNumberFile = Double.Parse(convertNumberStringToRegionalFormat(versionNumberText.Trim()));
            }
            catch
            {
            }
            // A newer file returns its path, and an older file returns the update notice. Equal
            // versions return the empty string.
            if (versionNumberFile > versionNumberDevice)
            {
                returnValue =  fileName;
            }

            if (versionNumberFile < versionNumberDevice)
            {
                returnValue = @"You may not be running the latest software.  Please go to www.welberen.com to update the software";
            }

            return returnValue;
        }

        // This method opens a com port and get the make model serial number number
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            taggedDataControlPanel1.Visible = false;
            btnConnect.Visible = false;
            changeDeviceButton.Visible = true;
            // SelectedValue is the port-name key bound in CheckForDevices.
            ConnectToDevice((string)portComboBox.SelectedValue);
            portComboBox.Visible = false;
            labelDevicesAvailable.Visible = false;
            btnConnect.Visible = false;
            uploadDataButton.Enabled = true;
            deleteDeviceDataButton.Enabled = true;
            loggingStateButton.Enabled = true;
            saveDataToFilePanel.Visible = false;
            Application.DoEvents();
        }
        /// <summary>
        /// The poll is stopped so it does not scan the ports while changeDevice is scanning them.
        /// </summary>
        private void changeDeviceButton_Click(object sender, EventArgs e)
        {
            checkforDisconnectTimer.Stop();
            taggedDataControlPanel1.Visible = false;
            changeDevice();
            checkforDisconnectTimer.Start();
        }

        /// <summary>
        /// Returns the form to the disconnected state, closes the port, waits 500 ms and rescans.
        /// When exactly one gauge answers, CheckForDevices connects to it at once. Otherwise the
        /// chooser controls are shown, also when no gauge answered.
        /// </summary>
        public void changeDevice()
        {
            unsavedDataFilesLabel.Visible = false;
            saveDataToFilePanel.Visible = false;
            changeDeviceButton.Visible = false;
            uploadDataButton.Enabled = false;
            deleteDeviceDataButton.Enabled = false;
            loggingStateButton.Enabled = false;
            deviceOptionsButton.Visible = false;
            WeAreAlreadyConnected = false;
            btnConnect.Visible = true;
            parametersPanel.Visible = false;

            try
            {
                deviceOptionsButton.Visible = false;
                serialPort1.Close();
                makeModelSerialNumberLabel.ForeColor = Color.Black;
                makeModelSerialNumberLabel.BackColor = Color.Yellow;
                makeModelSerialNumberLabel.Text = "Device Not Connected";
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Thread.Sleep(500);
            int detectedDevices = CheckForDevices();
            if (detectedDevices != 1)// more than one device or they are all lost.
            {
                portComboBox.Visible = true;
                labelDevicesAvailable.Visible = true;
                btnConnect.Visible = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Closes the port if it is still open when the window closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
                serialPort1.Close();
        }

        /// <summary>
        /// Binds the unit table so SelectedValue is the integer unit index. DropDownList lets the
        /// user pick only the listed names.
        /// </summary>
        public static void BindDataToUnitsComboBox(ComboBox unitsComboBox)
        {
            unitsComboBox.DataSource = new BindingSource(PressureIndexToStringDictionary, null);
            unitsComboBox.DisplayMember = "Value";
            unitsComboBox.ValueMember = "Key";
            unitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// For each run from the last upload whose checkbox is ticked, copies the units and the
        /// device-wide values into the entry named by the run's SessionIndex and writes that entry
        /// with CreateBinaryFile. The message counts only successful writes. When none succeed,
        /// including when a write failed, it asks the user to tick the files.
        /// </summary>
        private void saveSelectedButton_Click(object sender, EventArgs e)
        {
            UInt32 SessionIndex = 0;
            int numberOfFastLogCsvFile = 0;
            int numberOfFilesSaved = 0;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            for (numberOfFastLogCsvFile = 0; (UInt32)numberOfFastLogCsvFile < (NumberOfLoggingRuns); numberOfFastLogCsvFile++)
            {
                if (ArrayOfLoggingRuns[numberOfFastLogCsvFile].LoggingRunSessionInfo.checkbox.Checked)
                {
                    SessionIndex = ArrayOfLoggingRuns[numberOfFastLogCsvFile].SessionIndex;

                    // The final units are set to the units recorded in the run's header, so a
                    // saved file starts out in the units the gauge logged in.
                    ArrayOfLoggingRuns[SessionIndex].FinalPressureUnits = 
                        ArrayOfLoggingRuns[SessionIndex].Header.InitialPressureUnits;

                    ArrayOfLoggingRuns[SessionIndex].ResolutionInChosenUnit = DeviceResolution;
                    
                    ArrayOfLoggingRuns[SessionIndex].DeviceNumberOfVarariables = DeviceNumberOfVarariables;

                    ArrayOfLoggingRuns[SessionIndex].FirstMeasuredQuantityIsTemperature = FirstMeasuredQuantityIsTemperature;

                    bool result = CreateBinaryFile(SessionIndex);
                    if (result)
                    {
                        numberOfFilesSaved++;
                    }
                }
            }

            if (numberOfFilesSaved > 1)
            {
                MessageBox.Show("Saved " + numberOfFilesSaved.ToString() + " files");
            }
            else if (numberOfFilesSaved == 1)
            {
                MessageBox.Show("Saved " + numberOfFilesSaved.ToString() + " file");
            }
            else
            {
                MessageBox.Show("Check off the box next to the file(s) you want to save");
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Writes the run to the name in its filename box plus ".dat" inside saveToDirectory,
        /// replacing any file already there. A delete error is shown and false is returned. A name
        /// containing "Invalid" is not written. It also makes saveToDirectory the process's current
        /// directory.
        /// </summary>
        private bool CreateBinaryFile(UInt32 SessionIndex)
        {
            string fileName =
                ArrayOfLoggingRuns[SessionIndex].LoggingRunSessionInfo.filenameTextbox.Text + ".dat";
            string fileNameWithPathInfo;

            bool returnValue = true;


            Directory.SetCurrentDirectory(saveToDirectory.Text);
            fileNameWithPathInfo = Path.Combine(saveToDirectory.Text, fileName);

            try
            {
                // Deleting a file that does not exist does nothing, so only real errors, such as a
                // file in use or denied access, reach the catch.
                File.Delete(fileNameWithPathInfo);
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                returnValue = false;
            }

            // A file that could not be deleted is left as it is, as in GraphWindowForm.CreateReport.
            if (returnValue == false)
            {
                return returnValue;
            }

            File.Delete(fileNameWithPathInfo);
            if (ArrayOfLoggingRuns[SessionIndex].LoggingRunSessionInfo.filenameTextbox.Text.Contains("Invalid"))
            {
                returnValue = false;
            }
            else
            {
                // The .dat file is XmlSerializer output, which DeSerializeLoggingRunObject reads
                // back. A failed write is not counted as saved.
                returnValue = SerializeObject<Logging_Run>(ArrayOfLoggingRuns[SessionIndex], fileNameWithPathInfo);
            }

            return returnValue;
        }

        /// <summary>
        /// The poll is stopped while the dialog and the graph window are open. If the dialog is
        /// cancelled, FileName is empty, neither extension test matches and nothing opens. Errors
        /// in this handler are swallowed.
        /// </summary>
        private void loadFromPC_Button_Click(object sender, EventArgs e)
        {
            checkforDisconnectTimer.Stop();
            
            try
            {
                openDataFileDialog = new OpenFileDialog();
                openDataFileDialog.InitialDirectory = workingDirectory;
                openDataFileDialog.Title = "Open files";
                openDataFileDialog.DefaultExt = "rpt";
                // One filter entry accepts both the .dat and the .rpt extension.
                openDataFileDialog.Filter = "data or report files (*.dat, *.rpt) | *.dat; *.rpt";
                openDataFileDialog.CheckFileExists = true;
                openDataFileDialog.CheckPathExists = true;
                openDataFileDialog.ShowDialog();

                workingDirectory = System.IO.Path.GetDirectoryName(openDataFileDialog.FileName);

                // The file is opened by its extension, the end of its name.
                if (openDataFileDialog.FileName.EndsWith(".dat"))
                {
                    RetrieveBinaryFile(openDataFileDialog.FileName);
                }
                else if (openDataFileDialog.FileName.EndsWith(".rpt"))
                {
                    RetrieveReportFile(openDataFileDialog.FileName);
                }
            }
            catch { }
            checkforDisconnectTimer.Start();
        }
        /// <summary>
        /// A null object writes nothing. A serialization or write error is shown, and false is
        /// returned.
        /// </summary>
        public  bool  SerializeObject<T>(T serializableObject, String fileName)
        {
            if (serializableObject == null) { return false;  }
            
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());
                // The object is first serialized into memory and then saved through an
                // XmlDocument, so the target file is written only after serialization has
                // succeeded.
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    // The stream position is reset so Load reads from the start. Without it, Load
                    // would start at the end of the stream and find no XML.
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(fileName);
                }
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deserializes a .dat file, rebuilds its data from DataByteBuffer and shows it modally in
        /// the graph window while this form is hidden. A file that fails to deserialize yields
        /// null, and the exception that follows is shown with a warning sound, and false is
        /// returned.
        /// </summary>
        public bool RetrieveBinaryFile(String filnameWithPath)
        {
            bool returnStatus = true;
            try
            {
                Logging_Run loggingRunObject;
                loggingRunObject = DeSerializeLoggingRunObject(filnameWithPath);
                loggingRunObject.ProcessByteBufferFromFile(loggingRunObject.DataByteBuffer);
                // A temperature-only file opens as a preview: the menus and the min/max, alarm and
                // test-window panels are hidden before the window is shown.
                if (loggingRunObject.FirstMeasuredQuantityIsTemperature)
                {
                    MessageBox.Show("Temperature only data files are meant to be imported into existing pressure reports, they can only be opened to preview the graph and data");
                    GraphWindowForm GraphWindowFormObject;
                    GraphWindowFormObject = new GraphWindowForm(loggingRunObject, filnameWithPath);
                    Hide();
                    GraphWindowFormObject.fileToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.customerInfoToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.testWindowToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.alarmsToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.notesUnitsToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.appendixToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.graphToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.reportToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.advancedToolStripMenuItem.Visible = false;
                    GraphWindowFormObject.minMaxPanel.Visible = false;
                    GraphWindowFormObject.alarmsPanel.Visible = false;
                    GraphWindowFormObject.testWindowPanel.Visible = false;
                    GraphWindowFormObject.ShowDialog();
                    Show();
                }
                else
                {
                    GraphWindowForm GraphWindowFormObject;
                    GraphWindowFormObject = new GraphWindowForm(loggingRunObject, filnameWithPath);
                    Hide();
                    GraphWindowFormObject.ShowDialog();
                    Show();
                }
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.ToString());
                System.Media.SystemSounds.Exclamation.Play();
                returnStatus = false;
            }
            return returnStatus;
        }
        /// <summary>
        /// A .rpt file holds a main run plus imported runs, and each run is rebuilt from its own
        /// buffer. If any imported run was measured in Fahrenheit, the main header is marked
        /// Fahrenheit too; this method never clears that mark.
        /// </summary>
        public bool RetrieveReportFile(String filnameWithPath)
        {
            bool returnStatus = true;
            try
            {
                GraphWindowFormSerializableDataClass graphWindowFormSerializableDataClassObject;
                graphWindowFormSerializableDataClassObject = DeSerializeGraphWindowFormSerializableDataObject(filnameWithPath);
                graphWindowFormSerializableDataClassObject.Logging_RunObject.ProcessByteBufferFromFile(graphWindowFormSerializableDataClassObject.Logging_RunObject.DataByteBuffer);
                foreach (Logging_Run runObject in graphWindowFormSerializableDataClassObject.importedLoggingRuns)
                {
                    runObject.ProcessByteBufferFromFile(runObject.DataByteBuffer);
                    if (runObject.Header.TempMeasuredInFarenheit)
                    {
                        graphWindowFormSerializableDataClassObject.Logging_RunObject.Header.TempMeasuredInFarenheit = true;
                    }
                }

                GraphWindowForm GraphWindowFormObject;
                GraphWindowFormObject = new GraphWindowForm(graphWindowFormSerializableDataClassObject, filnameWithPath);
                Hide();
                GraphWindowFormObject.ShowDialog();
                Show();
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.ToString());
                System.Media.SystemSounds.Exclamation.Play();
                returnStatus = false;
            }
            return returnStatus;
        }

        /// <summary>
        /// Loads the file into an XmlDocument that has no resolver, then deserializes its text
        /// through an XmlTextReader that prohibits DTDs and resolves no external resources. It
        /// returns null for an empty name and for any load or deserialize error, so callers must
        /// handle null.
        /// </summary>
        public static Logging_Run DeSerializeLoggingRunObject(String fileName)
        {

            if (string.IsNullOrEmpty(fileName)) { return null; }
            
            Logging_Run objectOut = null;

            try
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                string xmlData = xmlDocument.OuterXml;

                using (StringReader stringReader = new StringReader(xmlData))
                {
                    Type outType = typeof(Logging_Run);

                    XmlSerializer serializer = new XmlSerializer(outType);
                    using (XmlReader reader = new XmlTextReader(stringReader) { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit })
                    {
                        objectOut = (Logging_Run)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception) { }

            return objectOut;
        }
        /// <summary>
        /// Works the same way as DeSerializeLoggingRunObject, but for the report class that
        /// RetrieveReportFile opens.
        /// </summary>
        public GraphWindowFormSerializableDataClass DeSerializeGraphWindowFormSerializableDataObject(String fileName)
        {

            if (string.IsNullOrEmpty(fileName)) { return null; }

            GraphWindowFormSerializableDataClass objectOut = null;

            try
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                string xmlData = xmlDocument.OuterXml;

                using (StringReader stringReader = new StringReader(xmlData))
                {
                    Type outType = typeof(GraphWindowFormSerializableDataClass);

                    XmlSerializer serializer = new XmlSerializer(outType);
                    using (XmlReader reader = new XmlTextReader(stringReader) { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit })
                    {
                        objectOut = (GraphWindowFormSerializableDataClass)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception) { }

            return objectOut;
        }
        /// <summary>
        /// The timer is disabled while the tick runs, because ConnectToDevice can show modal
        /// dialogs whose message loop would otherwise deliver more ticks. While connected, a tick
        /// only checks that Connected_Comport is still listed. While disconnected, it rescans,
        /// which connects at once when exactly one gauge answers.
        /// </summary>
        private void checkForConnectDisconnectEvent(Object sender, EventArgs e )
        {
            checkforDisconnectTimer.Enabled = false;

            if (WeAreAlreadyConnected)
            {
                string[] ports = SerialPort.GetPortNames();
                bool portWasRemobedFlag = true;
                // The test does not use the loop variable. With at least one port present, the
                // flag clears when Connected_Comport is listed or still holds "no connection". An
                // empty port list leaves the flag set, so the gauge is treated as removed.
                foreach (string port in ports)
                {
                    if (ports.Contains(Connected_Comport) || (Connected_Comport == "no connection"))
                    {
                        portWasRemobedFlag = false;
                    }
                }
                if (portWasRemobedFlag)
                {
                    WeAreAlreadyConnected = false;
                    makeModelSerialNumberLabel.ForeColor = Color.Black;
                    makeModelSerialNumberLabel.BackColor = Color.Yellow;
                    makeModelSerialNumberLabel.Text = "Device Not Connected";
                    uploadDataButton.Enabled = false;
                    deviceOptionsButton.Visible = false;
                    loggingStateButton.Enabled = false;
                    deleteDeviceDataButton.Enabled = false;
                    changeDeviceButton.Enabled = false;
                }
            }

            if (!WeAreAlreadyConnected)
            {
                CheckForDevices();
            }

            checkforDisconnectTimer.Enabled = true;
        }
        /// <summary>
        /// Sends the PC's local daylight-saving state, time and date as unpadded comma-separated
        /// fields; 14:05:09 becomes "SYSTem:TIME 14,5,9". It waits 50 ms between commands and reads
        /// no replies. Any error closes the port.
        /// </summary>
        private void SetTimeOnGauge()
        {//PST DLST SUM STAN
            try
            {
                DateTime dateAndTime = DateTime.Now;
                TimeZoneInfo localTimeZone = TimeZoneInfo.Local;

                // Converting from Local to Local returns the same clock time, so despite its name,
                // utc holds local time.
                DateTime utc = TimeZoneInfo.ConvertTime(dateAndTime, TimeZoneInfo.Local, localTimeZone); //converts the localTimeZone to localTimeZone because it keeps the date but it adds or subtracts the hours so they match for it that time zone
                System.Threading.Thread.Sleep(50);

                if (utc.IsDaylightSavingTime())
                {
                    serialPort1.WriteLine("SYSTem:DLST SUM");
                }
                else
                {
                    serialPort1.WriteLine("SYSTem:DLST STAN");
                }
                Thread.Sleep(50);
                serialPort1.WriteLine("SYSTem:TIME " + utc.Hour.ToString() + "," + utc.Minute.ToString() + "," + utc.Second.ToString());
                Thread.Sleep(50);
                serialPort1.WriteLine("SYSTem:DATE " + utc.Year.ToString() + "," + utc.Month.ToString() + "," + utc.Day.ToString());
                Thread.Sleep(50);

                flushGaugeBuffer();
            }
            catch
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
            }
        }
        /// <summary>
        /// Sends LOG:QUERY twice and examines only the second reply. A first character of '1' means
        /// the gauge is logging. An empty reply throws IndexOutOfRangeException to the caller.
        /// </summary>
        private bool GetDataLoggingStatus()
        {
            bool logging = false;

            serialPort1.WriteLine("LOG:QUERY");
            string logRunning = serialPort1.ReadTo("\r");
            serialPort1.WriteLine("LOG:QUERY");
            logRunning = serialPort1.ReadTo("\r");
            if (logRunning[0] == '1')
            {
                logging = true;
            }

            return logging;
        }
        /// <summary>
        /// The save folder changes only when the folder dialog returns OK.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                saveToDirectory.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        private void portComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// After the user confirms, sends LOG:DELETE and shows the outcome. The port is opened
        /// fresh for each of up to four attempts and closed after each one, so a port that is
        /// already open makes that attempt fail. After the fourth failure, changeDevice rescans the
        /// ports.
        /// </summary>
        private void deleteDeviceDataButton_Click(object sender, EventArgs e)
        {

            bool loopCondition = true;
            int retryNumber = 0;
            String recvString;

            AreYouSureYouWantToDeleteForm deleteDataObject = new AreYouSureYouWantToDeleteForm();
            deleteDataObject.ShowDialog();
            if (deleteDataObject.YesDeleteData)
            {

                while (loopCondition)
                {
                    try
                    {
                        loopCondition = false;

                        serialPort1.Open();

                        if (serialPort1.IsOpen)
                        {
                            uploadDataButton.Enabled = false;
                            deviceOptionsButton.Visible = false;
                            loggingStateButton.Enabled = false;
                            deleteDeviceDataButton.Enabled = false;
                            saveDataToFilePanel.Visible = false;
                            serialPort1.DiscardInBuffer();
                            serialPort1.DtrEnable = true;
                            serialPort1.RtsEnable = true;
                            serialPort1.WriteLine("LOG:DELETE");
                            recvString = serialPort1.ReadTo("\r");
                            // An ACK marks the state as logging only briefly: the lines below
                            // reset it to not logging whatever the reply was.
                            if (recvString == "ACK")
                            {
                                loggingStateButton.Text = "Stop Session";
                                UnitIsLogging = true;
                            }
                            Thread.Sleep(200);
                            // Only an acknowledged delete is reported as done; any other reply is shown.
                            MessageBox.Show(recvString == "ACK" ? "MEMORY IS EMPTY" : recvString);
                            UnitIsLogging = false;
                            loggingStateButton.Text = "Start New Session";
                            uploadDataButton.Enabled = true;
                            deviceOptionsButton.Visible = true;
                            loggingStateButton.Enabled = true;
                            deleteDeviceDataButton.Enabled = true;
                        }
                    }
                    catch
                    {
                            loopCondition = true;
                            retryNumber++;
                            if (retryNumber > 3)
                            {
                                changeDevice();
                                break;
                            }
                    }
                    serialPort1.Close();
                }
            }
        }
        /// <summary>
        /// Starts a session with the interval chosen on the track bar, or stops the running
        /// session, depending on UnitIsLogging. For example, 5 Mins sends "LOG:START 300" and 2
        /// Hours sends "LOG:START 7200". The replies ACK, FULL and LIMIT update the state, and any
        /// other reply leaves the button as it was. Up to four attempts are made; the fourth
        /// failure calls changeDevice and returns.
        /// </summary>
        private void loggingStateButton_Click(object sender, EventArgs e)
        {

            UInt32 startCommandInSeconds;
            bool loopCondition = true;
            int retryNumber = 0;
            
            string recvString;
            while (loopCondition)
            {
                try
                {
                    loopCondition = false;
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        saveDataToFilePanel.Visible = false;
                        serialPort1.DiscardInBuffer();
                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = true;
                        uploadDataButton.Enabled = false;
                        deviceOptionsButton.Visible = false;
                        loggingStateButton.Enabled = false;
                        deleteDeviceDataButton.Enabled = false;
                        if (UnitIsLogging == false)
                        {
                        // The text is read-only and is set only by trackBar1_Scroll, so it holds a
                        // whole number that the units label qualifies.
                        startCommandInSeconds = Convert.ToUInt32(intervalTextBox.Text);
                        if (loggingIntervalUnits.Text == "Mins")
                        {
                            startCommandInSeconds *= 60;
                        }
                        else if (loggingIntervalUnits.Text == "Hours")
                        {
                            startCommandInSeconds *= 3600;
                        }

                        serialPort1.WriteLine("LOG:START " + startCommandInSeconds.ToString());
                        recvString = serialPort1.ReadTo("\r");
                            if (recvString == "ACK")
                            {
                                loggingStateButton.Text = "Stop Session";
                                UnitIsLogging = true;
                            }
                            else if (recvString == "FULL")
                            {
                                UnitIsLogging = false;
                                loggingStateButton.Text = "Start New Session";
                                MessageBox.Show("Memory is full");
                            }
                            else if (recvString == "LIMIT")
                            {
                                UnitIsLogging = false;
                                loggingStateButton.Text = "Start New Session";
                                MessageBox.Show("Session limit exceeded");
                            }
                        }
                        else
                        {
                            // The reply to the stop command is read but not checked.
                            serialPort1.WriteLine("LOG:STOP");
                            recvString = serialPort1.ReadTo("\r");
                            loggingStateButton.Text = "Start New Session";
                            UnitIsLogging = false; 
                        }

                    Thread.Sleep(200);
                    uploadDataButton.Enabled = true;
                    loggingStateButton.Enabled = true;
                    deleteDeviceDataButton.Enabled = true;
                }
                }
                catch
                {
                    loopCondition = true;
                    retryNumber++;
                    if (retryNumber > 3)
                    {
                        changeDevice();
                        return;
                    }
                }
                try
                {
                    serialPort1.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Values 1 to 90 give that many seconds. Values 91 to 179 give 2 to 90 minutes (the value
        /// minus 89). Values 180 to 267 give 2 to 24 hours, four positions per hour through integer
        /// division: 180 to 183 give 2, 184 gives 3 and 267 gives 24.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            if (this.trackBar1.Value > 179)
            {
                intervalTextBox.Text = (((trackBar1.Value - 179) / 4) + 2).ToString();
                loggingIntervalUnits.Text = "Hours";
            }
            else if (this.trackBar1.Value > 90)
            {
                intervalTextBox.Text = (trackBar1.Value -89).ToString();
                loggingIntervalUnits.Text = "Mins";
            }
            else
            {
                intervalTextBox.Text = (trackBar1.Value).ToString();
                loggingIntervalUnits.Text = "Secs";
            }
        }
        /// <summary>
        /// Handles Save All. It works like saveSelectedButton_Click but saves every run from the
        /// last upload whatever its checkbox shows. When nothing was saved, it still shows the
        /// reminder about ticking the files.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            UInt32 SessionIndex = 0;
            int numberOfFastLogCsvFile = 0;
            int numberOfFilesSaved = 0;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            for (numberOfFastLogCsvFile = 0; (UInt32)numberOfFastLogCsvFile < (NumberOfLoggingRuns); numberOfFastLogCsvFile++)
            {
                SessionIndex = ArrayOfLoggingRuns[numberOfFastLogCsvFile].SessionIndex;
                ArrayOfLoggingRuns[SessionIndex].FinalPressureUnits = ArrayOfLoggingRuns[SessionIndex].Header.InitialPressureUnits;
                ArrayOfLoggingRuns[SessionIndex].ResolutionInChosenUnit = DeviceResolution;
                ArrayOfLoggingRuns[SessionIndex].DeviceNumberOfVarariables = DeviceNumberOfVarariables;
                ArrayOfLoggingRuns[SessionIndex].FirstMeasuredQuantityIsTemperature = FirstMeasuredQuantityIsTemperature;
                bool result = CreateBinaryFile(SessionIndex);
                if (result)
                {
                    numberOfFilesSaved++;
                }

            }
            if (numberOfFilesSaved > 1)
            {
                MessageBox.Show("Saved " + numberOfFilesSaved.ToString() + " files");
            }
            else if (numberOfFilesSaved == 1)
            {
                MessageBox.Show("Saved " + numberOfFilesSaved.ToString() + " file");
            }
            else
            {
                MessageBox.Show("Check off the box next to the file(s) you want to save");
            }
            Cursor.Current = Cursors.Default;
        }
        private void uploadProgressBar_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Works in two phases with 5 s timeouts. First it reads the custom unit name and factor; a
        /// failure shows the error, calls changeDevice and ends the read. Then it opens the options
        /// form with the current values, which are the earlier ones if the read failed, and writes
        /// the new values back when the form asks for it. The port is opened and closed around each
        /// phase.
        /// </summary>
        private void deviceOptionsButton_Click(object sender, EventArgs e)
        {
            bool loopCondition = true;
            serialPort1.ReadTimeout = 5000;
            serialPort1.WriteTimeout = 5000;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            deviceOptionsButton.Enabled = false;

            while (loopCondition)
            {
                loopCondition = false;
                try
                {
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.DiscardInBuffer();
                        serialPort1.DtrEnable = true;
                        serialPort1.RtsEnable = true;

                        serialPort1.WriteLine("STAT:CUST:NAME?");
                        string str1 = serialPort1.ReadTo("\r");
                        DeviceCustomUnitsName = str1;

                        serialPort1.WriteLine("STAT:CUST:FACT?");
                        str1 = serialPort1.ReadTo("\r");
                        // The factor is parsed after the regional decimal conversion and with
                        // NumberStyles.Any; under a comma culture the reply "1.5" becomes "1,5".
                        DeviceCustomUnitsFactor = float.Parse(convertNumberStringToRegionalFormat(str1), System.Globalization.NumberStyles.Any);
                    }
                }
                catch(Exception Myexception)
                {
                    MessageBox.Show(Myexception.ToString());
                    loopCondition = true;
                    uploadProgressBar.Visible = false;
                    saveDataToFilePanel.Visible = false;
                    changeDevice();
                    break;
                }
            }//end while
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
            try
            {
                serialPort1.Close();
            }
            catch { }

            deviceOptionsForm deviceOptionsFormObject = new deviceOptionsForm(DeviceCustomUnitsName,DeviceCustomUnitsFactor);

            deviceOptionsFormObject.ShowDialog();

            serialPort1.ReadTimeout = 5000;
            serialPort1.WriteTimeout = 5000;
            loopCondition = deviceOptionsFormObject.sendDataToDevice;

            int retryNumber = 0;
            while (loopCondition)
            {
                try
                {
                    loopCondition = false;                

                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        // The name and factor are sent between FACT:CASE OFF and FACT:CASE ON, and
                        // then stored and selected as the active unit. The code waits 500 ms
                        // between commands and reads no replies.
                        serialPort1.WriteLine("FACT:CASE OFF");
                        Thread.Sleep(500);
                        serialPort1.WriteLine("STAT:CUST:NAME " + deviceOptionsFormObject.customUnitsName.Trim());
                        Thread.Sleep(500);
                        string outString = deviceOptionsFormObject.customUnitsFactor.ToString();
                        // The decimal comma is changed back to a point, so the gauge receives
                        // "1.5" whatever the culture prints.
                        outString = outString.Replace(',', '.');
                        serialPort1.WriteLine("STAT:CUST:FACT " + outString);
                        Thread.Sleep(500);
                        serialPort1.WriteLine("FACT:CASE ON");
                        Thread.Sleep(500);
                        serialPort1.WriteLine("STAT STORE");
                        Thread.Sleep(500);
                        serialPort1.WriteLine("STAT:UNIT CUST");
                    }
                }
                catch
                {
                    loopCondition = true;
                    retryNumber++;
                    if (retryNumber > 3)
                    {
                        changeDevice();
                        return;
                    }
                }
                try
                {
                    serialPort1.Close();
                }
                catch { }
            }//end while
            deviceOptionsButton.Enabled = true;
        }
        private void liveDataButton_Click(object sender, EventArgs e)
        {
        }

        private void DataLoggingHomePage_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// The yellow background marks the disconnected state, so the manual-connect form opens
        /// only while no gauge is connected.
        /// </summary>
        private void makeModelSerialNumberLabel_Click(object sender, EventArgs e)
        {
            if (makeModelSerialNumberLabel.BackColor == Color.Yellow)
            {
                ManualConnectForm manualConnectFormObject = new ManualConnectForm();
                manualConnectFormObject.ShowDialog();
                manualComPort = manualConnectFormObject.COM_PortTextBox.Text;
                // A bare number is accepted: "7" becomes "COM7". A device path such as
                // "/dev/ttyUSB0" (the port names under Mono) is kept as it is.
                if (!manualComPort.Contains("COM") && !manualComPort.Contains("/"))
                {
                    manualComPort = "COM" + manualComPort;
                }
                try
                {
                    ConnectToDevice(manualComPort);
                    // ConnectToDevice reports its own failures in a message box, and these flags
                    // are set as soon as it returns.
                    Connected_Comport = serialPort1.PortName;
                    portComboBox.Visible = false;
                    labelDevicesAvailable.Visible = false;
                    btnConnect.Visible = false;
                    changeDeviceButton.Visible = true;
                    WeAreAlreadyConnected = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Saves the chosen mode and the parameter-panel setting to the user settings, then calls
        /// changeDevice so the reconnect lays out the form for the new mode. The poll is stopped
        /// while this happens.
        /// </summary>
        private void dataOptionsButton_Click(object sender, EventArgs e)
        {
            
            checkforDisconnectTimer.Stop();
            dataOptionsFormObject.ShowDialog();
            Hydro_Test_Software.Properties.Settings.Default.UseDataTags = dataOptionsFormObject.UseDataTagsRadioButton.Checked;
            Hydro_Test_Software.Properties.Settings.Default.ShowParametersPanel = dataOptionsFormObject.ShowParametersPanelRadioButton.Checked;
            
            Hydro_Test_Software.Properties.Settings.Default.Save();
            taggedDataControlPanel1.Visible = false;
            changeDevice();
            checkforDisconnectTimer.Start();
        }
    }
}
