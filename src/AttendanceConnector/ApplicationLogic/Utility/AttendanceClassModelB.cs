/*
 * Declares the FKAttend.dll native calls for device family B and one shared static handle index.
 * Every call except FK_ConnectNet takes a handle index as its first argument, so those calls
 * depend on a connection that is already open.
 */
using System;
using System.Runtime.InteropServices;

namespace AttendanceConnector.ApplicationLogic.Utility
{
    /// <summary>
    /// The FKAttend.dll entry points for device family B, with the handle of its open connection.
    /// </summary>
    class AttendanceClassModelB
    {
        /// <summary>
        /// Static and shared by all callers, starting at 0. Nothing in this class sets it, so
        /// callers have to store the connection's handle here themselves.
        /// </summary>
        public static int nCommHandleIndex = 0;

        /// <summary>
        /// The IP address string is marshaled with the default DllImport character set, Ansi.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_ConnectNet(int anMachineNo, string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense);
        [DllImport("FKAttend.dll")]
        public static extern void FK_DisConnect(int anHandleIndex);
        /// <summary>
        /// The flag crosses to native code as a single byte, not as a 4-byte int.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_EnableDevice(int anHandleIndex, byte anEnableFlag);
        [DllImport("FKAttend.dll")]
        public static extern int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark);
        /// <summary>
        /// The native side writes through the four ref arguments. The DateTime is marshaled as an
        /// OLE Automation date by default.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber,
        ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);
        [DllImport("FKAttend.dll")]
        public static extern int FK_EmptyGeneralLogData(int anHandleIndex);
    }
}
