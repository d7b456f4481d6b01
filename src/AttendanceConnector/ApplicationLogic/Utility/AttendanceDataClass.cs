using System;

namespace AttendanceConnector.ApplicationLogic.Utility
{
    /// <summary>
    /// One punch from a device's general log, as it is posted to the cloud service. The members
    /// are properties so that System.Text.Json writes them.
    /// </summary>
    public class AttendanceDataClass
    {
        public string SecretCode { get; set; }
        public int anCount { get; set; }
        public int aSEnrollNumber { get; set; }
        public int aVerifyMode { get; set; }
        public int aInOutMode { get; set; }
        public DateTime adwDate { get; set; }
    }
}
