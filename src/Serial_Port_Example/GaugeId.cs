using System;

namespace Serial_Port_Example
{
    /// <summary>
    /// The gauge's identity, as its *IDN? reply gives it: "Make,Model,SerialNumber,FirmwareRevision".
    /// </summary>
    public class GaugeId
    {
        public string Make = "";
        public string Model = "";
        public string SerialNumber = "";
        public string FirmwareRevision = "";

        public void LoadFromString(string idnReply)
        {
            string[] fields = idnReply.Trim().Split(',');
            Make = fields.Length > 0 ? fields[0].Trim() : "";
            Model = fields.Length > 1 ? fields[1].Trim() : "";
            SerialNumber = fields.Length > 2 ? fields[2].Trim() : "";
            FirmwareRevision = fields.Length > 3 ? fields[3].Trim() : "";
        }
    }
}
