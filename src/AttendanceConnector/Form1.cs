/*
 * Runs the dashboard that connects to an attendance device and then reads logs from it or writes
 * staff records into it. The connect handler reads the stored settings, checks them, writes the
 * model letter into the shared GlobalConstants.deviceModel, and branches to one of three device
 * classes. Only a successful connection enables the fetch and staff buttons, so those two handlers
 * run only after a connect has succeeded. The fetch handler reaches a device only for model C. For
 * model C, the staff handler posts to the web API, reads a JSON list of staff, and writes each
 * record to the device while it is disabled.
 */
using AttendanceConnector.ApplicationLogic.Utility;
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;

namespace AttendanceConnector
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Replaces the status text set at design time with the executing assembly's version,
            // so the number shown follows the build.
            this.StatusLabel.Text = $"v{Assembly.GetExecutingAssembly().GetName().Version.ToString()} | Developed By: Northwind Software | www.northwind-software.example";
        }

        private void DeviceSettingButton_Click(object sender, EventArgs e)
        {
			// Opens the settings dialog modally. Whatever it leaves in Properties.Settings.Default
			// is what the connect handler reads on its next click.
			Settings settings = new Settings();
            settings.ShowDialog();
        }

        private void ConnectDeviceButton_Click(object sender, EventArgs e)
        {
            DeviceConnectionStatusLabel.Visible = true;
            DeviceConnectionStatusLabel.Text = "Connecting device, please wait...";

            // nMachineNo stays 0 unless the settings pass the check below, when it becomes 1.
            // iErrorCode keeps -1 unless a connect attempt fails.
            int nMachineNo = 0;
            int nNetPort;
            Int32 deviceLic;
            string DeviceIP;
            int nNetTimeout;
            int nNetPassword;
            long iErrorCode = -1;

            // The checks and conversions below read this array by position: 1 is the license, 2
            // the IP, 3 the port, 4 the password, 5 the timeout and 6 the model letter. Index 7,
            // the API link, is not checked by this handler.
            var deviceDataSourceAttr = new string[] {
                Properties.Settings.Default.DeviceName,
                Properties.Settings.Default.LicenseNo,
                Properties.Settings.Default.IPAddress,
                Properties.Settings.Default.PortNo,
                Properties.Settings.Default.DevicePassword,
                Properties.Settings.Default.TimeOut,
                Properties.Settings.Default.DeviceModel,
                Properties.Settings.Default.ApiLink
            };

			// Settings count as missing when any of indexes 0 to 6 holds the literal text "NULL".
			// An empty or non-numeric value passes this check, and Convert.ToInt32 below then
			// throws FormatException for it.
			var isAttrValid = !(deviceDataSourceAttr[0] == "NULL" ||
                                deviceDataSourceAttr[1] == "NULL" ||
                                deviceDataSourceAttr[2] == "NULL" ||
                                deviceDataSourceAttr[3] == "NULL" ||
                                deviceDataSourceAttr[4] == "NULL" ||
                                deviceDataSourceAttr[5] == "NULL") && deviceDataSourceAttr[6] != "NULL";
			if (!isAttrValid)
            {
                _ = MessageBox.Show("Device setting not found. Please first set the device settings.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
            else {
                nMachineNo = 1;
				// Text such as "5000" becomes 5000. The same parsing applies to the port, password
				// and timeout.
				deviceLic = Convert.ToInt32(deviceDataSourceAttr[1]);
				// The model letter goes into shared static state before any connection attempt. A
				// failed connect therefore still changes which branch the fetch and staff handlers
				// take.
				GlobalConstants.deviceModel = deviceDataSourceAttr[6];
				DeviceIP = deviceDataSourceAttr[2];
				nNetPort = Convert.ToInt32(deviceDataSourceAttr[3]);
				nNetPassword = Convert.ToInt32(deviceDataSourceAttr[4]);
				nNetTimeout = Convert.ToInt32(deviceDataSourceAttr[5]);

				// All three models are reached over TCP/IP. The protocol value is passed to the A
				// and B connect calls, while model C takes only the IP and port.
				int nProtocolType = (int)enumProtocolType.PROTOCOL_TCPIP;
                // The current handle is disconnected and the device enabled before a new session
                // is opened. FK_ConnectNet returns a handle: a value above 0 means success, and
                // anything else is treated as the error code.
                if (GlobalConstants.deviceModel == "A")
                {
                    AttendanceClassModelB.FK_DisConnect(AttendanceClass.gnCommHandleIndex);
                    AttendanceClass.FK_EnableDevice(AttendanceClass.gnCommHandleIndex, 1);
                    AttendanceClass.gnCommHandleIndex = AttendanceClass.FK_ConnectNet(nMachineNo, DeviceIP, nNetPort, nNetTimeout, nProtocolType, nNetPassword, deviceLic);

                    if (AttendanceClass.gnCommHandleIndex > 0)
                    {
                        // Marks the model A session as open in shared static state. The other
                        // branches set no such flag.
                        AttendanceClass.gbOpenFlag = true;
                        _ = MessageBox.Show("Attendance device is connected.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DeviceConnectionStatusLabel.Visible = true;
                        DeviceConnectionStatusLabel.Text = "Attendance Device Connected...";

                        // No path in this form enables the connect button again after a success.
                        ConnectDeviceButton.Enabled = false;
                        FetchDataButton.Enabled = true;
                        GetStaffsButton.Enabled = true;
                    }
                    else
                    {
                        // A non-positive handle doubles as the error code. For example, a return
                        // of -2 is shown as "Error Code: -2".
                        iErrorCode = AttendanceClass.gnCommHandleIndex;
                        _ = MessageBox.Show(string.Format("Unable to connect to attendance device. Error Code: {0}", iErrorCode), "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DeviceConnectionStatusLabel.Visible = false;

                        ConnectDeviceButton.Enabled = true;
                        FetchDataButton.Enabled = false;
                        GetStaffsButton.Enabled = false;
                    }
                }
                else if(GlobalConstants.deviceModel == "B")
                {
                    // This runs the same sequence as model A, but on AttendanceClassModelB's own
                    // handle.
                    AttendanceClassModelB.FK_DisConnect(AttendanceClassModelB.nCommHandleIndex);
                    AttendanceClassModelB.FK_EnableDevice(AttendanceClassModelB.nCommHandleIndex, 1);
	                AttendanceClassModelB.nCommHandleIndex = AttendanceClassModelB.FK_ConnectNet(nMachineNo, DeviceIP, nNetPort, nNetTimeout, nProtocolType, nNetPassword, deviceLic);

                    if (AttendanceClassModelB.nCommHandleIndex > 0)
                    {
                        _ = MessageBox.Show("Attendance device is connected.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DeviceConnectionStatusLabel.Visible = true;
                        DeviceConnectionStatusLabel.Text = "Attendance Device Connected...";
                        
                        ConnectDeviceButton.Enabled = false;
                        FetchDataButton.Enabled = true;
                        GetStaffsButton.Enabled = true;
                    }
                    else
                    {
                        iErrorCode = AttendanceClassModelB.nCommHandleIndex;
                        _ = MessageBox.Show(string.Format("Unable to connect to attendance device. Error Code: {0}", iErrorCode), "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DeviceConnectionStatusLabel.Visible = false;

                        ConnectDeviceButton.Enabled = true;
                        FetchDataButton.Enabled = false;
                        GetStaffsButton.Enabled = false;
                    }
                }
                else if(GlobalConstants.deviceModel == "C")
                {
                    // Model C returns no handle. IsDeviceConnected reports success as a bool, and
                    // the failure code is read afterwards from AttendanceClassModelC.idwErrorCode.
                    if (AttendanceClassModelC.IsDeviceConnected(DeviceIP, nNetPort))
                    {
                        _ = MessageBox.Show("Attendance device is connected.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DeviceConnectionStatusLabel.Visible = true;
                        DeviceConnectionStatusLabel.Text = "Attendance Device Connected...";

                        ConnectDeviceButton.Enabled = false;
                        FetchDataButton.Enabled = true;
                        GetStaffsButton.Enabled = true;
                    }
                    else
                    {
                        iErrorCode = AttendanceClassModelC.idwErrorCode;
                        _ = MessageBox.Show(string.Format("Unable to connect to attendance device. Error Code: {0}", iErrorCode), "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DeviceConnectionStatusLabel.Visible = false;

                        ConnectDeviceButton.Enabled = true;
                        FetchDataButton.Enabled = false;
                        GetStaffsButton.Enabled = false;
                    }
                }
                else
                {
                    // Any letter other than A, B or C ends here and leaves the buttons in the
                    // not-connected state. deviceModel already holds that letter.
                    MessageBox.Show("Invalid attendance device model!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeviceConnectionStatusLabel.Visible = false;

                    ConnectDeviceButton.Enabled = true;
                    FetchDataButton.Enabled = false;
                    GetStaffsButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This is an async void event handler, so an exception from the awaited call is not caught
        /// here. Models A and B show a warning and return without touching the device.
        /// </summary>
        private async void FetchDataButton_Click(object sender, EventArgs e)
        {
            if (GlobalConstants.deviceModel == "A")
            {
                _ = MessageBox.Show("Sorry, currently this app works only with Model C.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (GlobalConstants.deviceModel == "B")
            {
                _ = MessageBox.Show("Sorry, currently this app works only with Model C.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (GlobalConstants.deviceModel == "C")
            {
                await AttendanceClass.funcGetGeneralLogDataModelC(false);
            }
            else
            {
                _ = MessageBox.Show("Invalid attendance device model!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void GetStaffsButton_Click(object sender, EventArgs e)
        {
            // Branches on the model letter set by the connect handler. Only the model C branch
            // uploads staff.
            if (GlobalConstants.deviceModel == "A")
            {
            }
            else if(GlobalConstants.deviceModel == "B")
            {
            }
            else if(GlobalConstants.deviceModel == "C")
            {
                UploadDataToDeviceModelC();
            }
            else
            {
                _ = MessageBox.Show("Invalid attendance device model!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Pulls the staff list from the web API and writes it into a model C device. The device is
        /// disabled first, and the early return for a missing link, the normal path and both catch
        /// blocks each re-enable it.
        /// </summary>
        protected void UploadDataToDeviceModelC()
        {
            // When AttendanceClassModelC.bIsConnected is false, nothing is disabled or sent.
            if (!AttendanceClassModelC.bIsConnected)
            {
                _ = MessageBox.Show(GlobalConstants.gstrNoDevice, "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            /// This API function "EnableDevice" disables or enables the device temporarily.
            /// The SDK developer should set the device into a disabled state if he or she wants to transmit huge amount of data
            /// or the operation time more than normal. The SDK developer should re-enable the device after the operations.
            AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, false);

            //Basic Parameters
            bool result = true;
            int role;

            var api = Properties.Settings.Default.ApiLink;
            // Only an empty link is rejected here. The device is re-enabled before returning so it
            // is not left disabled.
            if(api == "")
            {
                AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, true);
                _ = MessageBox.Show("API link not found. Please first set the device settings.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (WebClient webClient = new WebClient())
            {
                webClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                webClient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                // This same collection is passed to UploadValues below as the POST body.
                webClient.QueryString.Add("SecretCode", "YOUR_SECRET_CODE");

                try
                {
                    // The endpoint path is appended to the stored link exactly as stored.
                    byte[] response = webClient.UploadValues($"{api}/api/GetAttendanceStaffs", "POST", webClient.QueryString);
                    string responseString = Encoding.UTF8.GetString(response);

                    // System.Text.Json matches property names case-sensitively by default. A body
                    // of null gives a null list, and the foreach then throws into the general
                    // catch.
                    var staffs = JsonSerializer.Deserialize<System.Collections.Generic.List<AttendanceStaff>>(responseString);

                    foreach (var staff in staffs)
                    {
                        // result is reset on each pass, so it reflects only the latest write. An
                        // empty list leaves it true and still shows the success message.
                        result = false;

                        // Only RoleId 1 is written as privilege 1. Every other RoleId is written
                        // as 0.
                        if (staff.RoleId == 1)
                        {
						    role = 1;
					    }
                        else
                        {
                            role = 0;
                        }

                        // StaffId is sent as text, the name as given, an empty string as the
                        // password argument, role as the privilege, and true for the enabled flag.
                        result = AttendanceClassModelC.axCZKEM1.SSR_SetUserInfo(AttendanceClassModelC.iMachineNumber, staff.StaffId.ToString(), staff.StaffName, "", role, true);

                        // The first failed write stops the loop. Records already written stay on
                        // the device, and execution still reaches the refresh and re-enable below,
                        // but not the success message.
                        if (result == false)
                        {
                            _ = MessageBox.Show("Error occured while uploading staff record to device!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }

                    AttendanceClassModelC.axCZKEM1.RefreshData(AttendanceClassModelC.iMachineNumber);
                    AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, true);

                    if (result)
                    {
                        _ = MessageBox.Show("Staffs record uploaded to device!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (WebException)
                {
                    // Network and HTTP status failures land here. This catch must come before the
                    // general one because WebException derives from Exception.
                    AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, true);
                    _ = MessageBox.Show("Sorry unable to connect with cloud server!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (Exception exception)
                {
                    // A reply that can't be read, or a failed write to the device.
                    AttendanceClassModelC.axCZKEM1.EnableDevice(AttendanceClassModelC.iMachineNumber, true);
                    _ = MessageBox.Show(exception.Message, "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
