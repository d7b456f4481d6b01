/*
 * Pulls attendance log records from three kinds of time clock devices and posts them as JSON to
 * the web API set in the ApiLink setting. Models A and B go through FK_ functions from
 * FKAttend.dll: Model A uses the imports and handle index declared here, and Model B uses those on
 * AttendanceClassModelB. Model C goes through the axCZKEM1 object on AttendanceClassModelC. Each
 * method disables the device, loads its log, reads records one at a time into a list of
 * AttendanceDataClass numbered from 1, posts that list, clears the device log only when the server
 * confirms receipt, and re-enables the device. Outcomes reach the user through message boxes, not
 * return values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;
using System.Collections.Generic;
using System.Text.Json;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

namespace AttendanceConnector.ApplicationLogic.Utility
{
    class AttendanceClass
    {
        public static bool gbOpenFlag = false;
        /// <summary>
        /// Handle index passed as the first argument to every Model A FK_ call below; it stays 0
        /// until assigned.
        /// </summary>
        public static int gnCommHandleIndex = 0;

        #region "Device A USB"

        /// <summary>
        /// Each import binds by name to FKAttend.dll and returns an int result code; the Model A
        /// method treats 1 as success for loading and reading, and treats 0 from FK_EnableDevice as
        /// no device.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_ConnectNet(int anMachineNo, string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense);
        [DllImport("FKAttend.dll")]
        public static extern int FK_EnableDevice(int anHandleIndex, byte anEnableFlag);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetUserName(int anHandleIndex, int anEnrollNumber, string astrUserName);
        [DllImport("FKAttend.dll")]
        public static extern int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark);
        /// <summary>
        /// Fills the ref arguments with one log record per call; any result other than 1 is taken
        /// as the end of the log.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber,
        ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);
        /// <summary>
        /// Erases the device's log, so it is called only after the server has answered with status
        /// 200.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_EmptyGeneralLogData(int anHandleIndex);

        #endregion

        #region "Device A Get Attendance Data USB and UDP"

        //<summary> Device A premium model Getting Data from device
        //</summary>
        public async static Task funcGetGeneralLogDataModelA(bool abUSBFlag)
        {
            int vSEnrollNumber = 0;
            int vVerifyMode = 0;
            int vInOutMode = 0;
            DateTime vdwDate = DateTime.MinValue;

            int vnResultCode = 0;

            // Passing 0 disables the device during the read. A result of 0 returns before anything
            // else touches the device, so no re-enable is attempted on this path.
            vnResultCode = FK_EnableDevice(gnCommHandleIndex, 0);
            if (vnResultCode == 0)
            {
                MessageBox.Show($"Error: {GlobalConstants.gstrNoDevice}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int vnReadMark = 0;
            vnResultCode = FK_LoadGeneralLogData(gnCommHandleIndex, vnReadMark);
            // This failure comes before the try block, so the device must be re-enabled here
            // explicitly; the finally below does not cover it.
            if (vnResultCode != 1)
            {
                MessageBox.Show($"Error: {vnResultCode}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                FK_EnableDevice(gnCommHandleIndex, 1);
                return;
            }

            // Record numbers start at 1, so the third record read gets anCount 3.
            int vnCount = 1;
            List<AttendanceDataClass> attendanceDataClasses = new List<AttendanceDataClass>();
            while (true)
            {
                // The same ref variables are reused on each call. Their int and DateTime values
                // are copied into a new object per record, so earlier list items are not
                // overwritten.
                vnResultCode = FK_GetGeneralLogData(gnCommHandleIndex, ref vSEnrollNumber, ref vVerifyMode, ref vInOutMode, ref vdwDate);
                if (vnResultCode != 1)
                {
                    break;
                }

                AttendanceDataClass attendanceDataClass = new AttendanceDataClass();
                attendanceDataClass.anCount = vnCount;
                attendanceDataClass.aSEnrollNumber = vSEnrollNumber;
                attendanceDataClass.aVerifyMode = vVerifyMode;
                attendanceDataClass.aInOutMode = vInOutMode;
                attendanceDataClass.adwDate = vdwDate;
                attendanceDataClasses.Add(attendanceDataClass);
                vnCount++;
            }

            // Only the upload is guarded. The finally re-enables the device after the missing-link
            // return, the error-status return, or an exception from PostAsync, which has no catch
            // here and propagates to the caller.
            try
            {
                var apiLink = AttendanceConnector.Properties.Settings.Default.ApiLink;
                if (apiLink == "")
                {
                    MessageBox.Show($"API link not found. Please first set the device settings.", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // With no records read, the empty list is still posted as an empty JSON array.
                string json = JsonSerializer.Serialize(attendanceDataClasses);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                Uri u = new Uri(apiLink + "/Attendance");

                var response = string.Empty;

                using (var client = new HttpClient())
                {
                    var result = await client.PostAsync(u, content);

                    // A non-success status shows no message and leaves the device log intact; only
                    // the finally runs.
                    if (result.IsSuccessStatusCode)
                    {
                        response = ((int)result.StatusCode).ToString();
                        // Only exactly 200 clears the log. Another success code such as 201 or 204
                        // is shown as an error and the records stay on the device for the next
                        // run.
                        if(response == "200")
                        {
                            // Clearing only after confirmation keeps any records the server did
                            // not accept on the device.
                            FK_EmptyGeneralLogData(gnCommHandleIndex);
                            MessageBox.Show($"Data fetched and send to cloud server!", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show($"Error: {response}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
            finally
            {
                FK_EnableDevice(gnCommHandleIndex, 1);
            }
        }

        //<summary> Device model Getting Data from device
        //</summary>
        public async static Task funcGetGeneralLogDataModelB(bool abUSBFlag)
        {
            // Same sequence as Model A, with every device call routed to AttendanceClassModelB's
            // functions and its nCommHandleIndex instead of the imports and handle in this class.
            int vSEnrollNumber = 0;
            int vVerifyMode = 0;
            int vInOutMode = 0;
            DateTime vdwDate = DateTime.MinValue;

            int vnResultCode = 0;

            // A result of 0 means no device, and the method returns before disabling anything.
            vnResultCode = AttendanceClassModelB.FK_EnableDevice(AttendanceClassModelB.nCommHandleIndex, 0);
            if (vnResultCode == 0)
            {
                MessageBox.Show($"Error: {GlobalConstants.gstrNoDevice}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int vnReadMark = 0;
            vnResultCode = AttendanceClassModelB.FK_LoadGeneralLogData(AttendanceClassModelB.nCommHandleIndex, vnReadMark);
            // This runs before the try, so the device is re-enabled here by hand.
            if (vnResultCode != 1)
            {
                MessageBox.Show($"Error: {vnResultCode}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                AttendanceClassModelB.FK_EnableDevice(AttendanceClassModelB.nCommHandleIndex, 1);
                return;
            }

            int vnCount = 1;
            List<AttendanceDataClass> attendanceDataClasses = new List<AttendanceDataClass>();
            while (true)
            {
                vnResultCode = AttendanceClassModelB.FK_GetGeneralLogData(AttendanceClassModelB.nCommHandleIndex, ref vSEnrollNumber, ref vVerifyMode, ref vInOutMode, ref vdwDate);
                if (vnResultCode != 1)
                {
                    break;
                }

                AttendanceDataClass attendanceDataClass = new AttendanceDataClass();
                attendanceDataClass.anCount = vnCount;
                attendanceDataClass.aSEnrollNumber = vSEnrollNumber;
                attendanceDataClass.aVerifyMode = vVerifyMode;
                attendanceDataClass.aInOutMode = vInOutMode;
                attendanceDataClass.adwDate = vdwDate;
                attendanceDataClasses.Add(attendanceDataClass);
                vnCount++;
            }
            // As in Model A, the finally covers every exit from the upload, and exceptions
            // propagate after it runs.
            try
            {
                var apiLink = AttendanceConnector.Properties.Settings.Default.ApiLink;
                if (apiLink == "")
                {
                    MessageBox.Show($"API link not found. Please first set the device settings.", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string json = JsonSerializer.Serialize(attendanceDataClasses);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                Uri u = new Uri(apiLink + "/Attendance");

                var response = string.Empty;

                using (var client = new HttpClient())
                {
                    var result = await client.PostAsync(u, content);

                    if (result.IsSuccessStatusCode)
                    {
                        response = ((int)result.StatusCode).ToString();
                        // Only a 200 status clears the Model B log; other success codes are
                        // reported as errors.
                        if (response == "200")
                        {
                            AttendanceClassModelB.FK_EmptyGeneralLogData(AttendanceClassModelB.nCommHandleIndex);
                            MessageBox.Show($"Data fetched and send to cloud server!", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show($"Error: {response}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
            finally
            {
                AttendanceClassModelB.FK_EnableDevice(AttendanceClassModelB.nCommHandleIndex, 1);
            }
        }


        #endregion

        #region "Device C"

        //<summary> Device C model Getting Data from device
        //</summary>
        public async static Task funcGetGeneralLogDataModelC(bool abUSBFlag)
        {
            // Model C's reader returns the date and time as separate integer parts and the enroll
            // number as a string, so both are converted before each record is stored.
            int iGLCount = 0;
            int iIndex = 0;
            int idwErrorCode = 0;

            string sdwEnrollNumber = "0";
            int idwVerifyMode = 0;
            int idwInOutMode = 0;
            int idwYear = 0;
            int idwMonth = 0;
            int idwDay = 0;
            int idwHour = 0;
            int idwMinute = 0;
            int idwSecond = 0;
            int idwWorkcode = 0;
            DateTime idwLogDate = DateTime.MinValue;

            // Connection state comes from the bIsConnected flag rather than from an enable result,
            // and the method returns before disabling the device.
            if (!AttendanceClassModelC.bIsConnected)
            {
                MessageBox.Show($"Error: {GlobalConstants.gstrNoDevice}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Disabled before the try. Everything that follows, including the early returns,
            // passes through the finally, which turns the device back on.
            AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, false);
            try
            {
                if (AttendanceClassModelC.axCZKEM1.ReadGeneralLogData(AttendanceClassModelC.iMachineNumber))
                {
                    //Declare List to hold logs that will be pass as params..
                    List<AttendanceDataClass> attendanceDataClasses = new List<AttendanceDataClass>();

                    // The out parameters are overwritten on each call, and the loop ends when the
                    // call returns false.
                    while (AttendanceClassModelC.axCZKEM1.SSR_GetGeneralLogData(AttendanceClassModelC.iMachineNumber, out sdwEnrollNumber, out idwVerifyMode,
                                out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, ref idwWorkcode))//get records from the memory
                    {
                        iGLCount++;
                        // The parts are joined without padding, so month 4 and minute 5 appear as
                        // "-4-" and ":5". The text is then parsed with Convert.ToDateTime under
                        // the current culture, and a parse failure lands in the catch below.
                        idwLogDate = Convert.ToDateTime(string.Format("{0}-{1}-{2} {3}:{4}:{5}", idwYear.ToString(), idwMonth.ToString(), idwDay.ToString(),
                            idwHour.ToString(), idwMinute.ToString(), idwSecond.ToString()));

                        AttendanceDataClass attendanceDataClass = new AttendanceDataClass();
                        #region SECRETCODE
                        attendanceDataClass.SecretCode = "<SECRET_CODE>";
                        #endregion
                        attendanceDataClass.anCount = iGLCount;
                        // A non-numeric enroll number makes Convert.ToInt32 throw; the catch
                        // reports it, the finally re-enables the device, and no records are
                        // posted.
                        attendanceDataClass.aSEnrollNumber = Convert.ToInt32(sdwEnrollNumber);
                        attendanceDataClass.aVerifyMode = idwVerifyMode;
                        attendanceDataClass.aInOutMode = idwInOutMode;
                        attendanceDataClass.adwDate = idwLogDate;
                        attendanceDataClasses.Add(attendanceDataClass);
                        iIndex++;
                    }

                    var apiLink = AttendanceConnector.Properties.Settings.Default.ApiLink;
                    if (apiLink == "")
                    {
                        MessageBox.Show($"API link not found. Please first set the device settings.", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string json = JsonSerializer.Serialize(attendanceDataClasses);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    // Unlike models A and B, this path adds /api before Attendance.
                    Uri u = new Uri(apiLink + "/api/Attendance");

                    var response = string.Empty;

                    using (var client = new HttpClient())
                    {
                        // The header is added to this client only and is sent with the single post
                        // below.
                        client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)");

                        var result = await client.PostAsync(u, content);

                        if (result.IsSuccessStatusCode)
                        {
                            // The body must be a JSON string literal. Any other JSON shape throws,
                            // and the catch shows that exception instead of the server's reply.
                            response = JsonSerializer.Deserialize<string>(await result.Content.ReadAsStringAsync());
                            // Success here depends on the body being "1", not on the status code
                            // alone; any other value is shown as an error and the log is kept.
                            if (response == "1")
                            {
                                AttendanceClassModelC.axCZKEM1.ClearGLog(AttendanceClassModelC.iMachineNumber);
                                MessageBox.Show($"Data fetched and send to cloud server!", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show($"Error: {response}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // A failed read with error code 0 is reported as an empty log, and any other
                    // code as a device failure; nothing is posted in either case.
                    AttendanceClassModelC.axCZKEM1.GetLastError(ref idwErrorCode);
                    if (idwErrorCode == 0)
                        MessageBox.Show("All records sync to cloud! No new record was found in device!", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show($"Error: {GlobalConstants.gstrNoDevice} | Unable to fetch data from device.", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                // Unlike models A and B, exceptions end here as a message box and do not reach the
                // caller.
                MessageBox.Show($"Error: {exception.Message}", "Attendance Connector", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Re-enables the device on every path, the early returns and a failed read or upload
                // included.
                AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, true);
            }
        }

        #endregion
    }
}
