/*
 * Drives the dashboard window through its buttons against the bench's attendance device and cloud
 * API. It checks the messages the dashboard shows, what reaches the cloud and the device, and that
 * the device is left enabled. Each test first builds a TestBench, which points the settings at
 * that device and API for model C, and then opens a dashboard through ConnectedDashboard. The
 * bench's timer collects message boxes in the order they appear, so Messages[0] is the connect
 * message and later indexes follow the clicks. Settings changed mid-test take effect at the next
 * click, which is how the failure cases are set up.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AttendanceConnector.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// Counts the dashboard as connected only when both the fetch and the staff buttons are
        /// enabled; Find searches nested controls, and [0] throws if a name is absent.
        /// </summary>
        private static bool CanFetch(Form1 dashboard)
        {
            return dashboard.Controls.Find("FetchDataButton", true)[0].Enabled && dashboard.Controls.Find("GetStaffsButton", true)[0].Enabled;
        }

        /// <summary>
        /// Connects with the current settings and fails the test unless the connect message is the
        /// only message so far and both buttons are enabled; the caller disposes the returned form.
        /// </summary>
        private static Form1 ConnectedDashboard(TestBench bench)
        {
            var dashboard = new Form1();
            dashboard.Show();
            TestBench.Click(dashboard, "ConnectDeviceButton");
            Assert.Equal(new[] { "Attendance device is connected." }, bench.Messages);
            Assert.True(CanFetch(dashboard));
            return dashboard;
        }

        [Fact]
        public void ConnectDeviceConnectsModelC()
        {
            using (var bench = new TestBench())
            using (ConnectedDashboard(bench))
            {
                // Model C is the bench default, and its connection flag is static, so it is read
                // off the class rather than the form.
                Assert.True(ApplicationLogic.Utility.AttendanceClassModelC.bIsConnected);
            }
        }

        [Fact]
        public void ConnectDeviceConnectsModelsAAndB()
        {
            // Each model gets a fresh bench, so its ports and settings are reset before the model
            // is overridden; ConnectedDashboard does the checking.
            foreach (string model in new[] { "A", "B" })
            {
                using (var bench = new TestBench())
                {
                    Properties.Settings.Default.DeviceModel = model;
                    ConnectedDashboard(bench).Dispose();
                }
            }
        }

        [Fact]
        public void ConnectDeviceRefusesWhatItChecks()
        {
            using (var bench = new TestBench())
            {
                // FreePort releases the port it finds, so nothing listens there and models A to C
                // cannot reach a device.
                Properties.Settings.Default.PortNo = TestBench.FreePort().ToString();
                foreach (string model in new[] { "A", "B", "C", "D" })
                {
                    Properties.Settings.Default.DeviceModel = model;
                    using (var dashboard = new Form1())
                    {
                        dashboard.Show();
                        TestBench.Click(dashboard, "ConnectDeviceButton");
                        Assert.False(CanFetch(dashboard));
                    }
                }
                // The model is still D here, yet the expected message is the settings one, so the
                // device-name check must come before the model check.
                Properties.Settings.Default.DeviceName = "NULL";
                using (var dashboard = new Form1())
                {
                    dashboard.Show();
                    TestBench.Click(dashboard, "ConnectDeviceButton");
                }

                const string unable = "Unable to connect to attendance device. Error Code: ";
                Assert.All(bench.Messages.Take(3), message => Assert.StartsWith(unable, message));
                // The part after the fixed prefix is the error code, and it must be something
                // other than 0.
                Assert.All(bench.Messages.Take(3), message => Assert.NotEqual("0", message.Substring(unable.Length)));
                Assert.Equal(new[] { "Invalid attendance device model!", "Device setting not found. Please first set the device settings." }, bench.Messages.Skip(3));
            }
        }

        [Fact]
        public void FetchDataPostsThePunchesAndClearsTheDeviceLog()
        {
            using (var bench = new TestBench())
            using (Form1 dashboard = ConnectedDashboard(bench))
            {
                // Snapshots the log before the fetch, because a successful fetch empties it; the s
                // format compares times to the second.
                var punches = bench.Device.Log.Select(punch => $"{punch.EnrollNumber} {punch.VerifyMode} {punch.InOutMode} {punch.Time:s}").ToList();
                TestBench.Click(dashboard, "FetchDataButton");
                // The fetch completes through the message loop, so WaitFor pumps it until the
                // result message box has been collected.
                bench.WaitFor(() => bench.Messages.Count == 2);

                Assert.Equal("Data fetched and send to cloud server!", bench.Messages[1]);
                // Punches must reach the cloud in device order, with their fields under
                // aSEnrollNumber, aVerifyMode, aInOutMode and adwDate.
                Assert.Equal(punches, bench.Api.Attendance.Select(punch => $"{punch.GetProperty("aSEnrollNumber")} {punch.GetProperty("aVerifyMode")} {punch.GetProperty("aInOutMode")} {punch.GetProperty("adwDate").GetDateTime():s}"));
                Assert.Empty(bench.Device.Log);
                Assert.True(bench.Device.Enabled);
            }
        }

        [Fact]
        public void GetStaffsWritesEachStaffMemberToTheDevice()
        {
            using (var bench = new TestBench())
            using (Form1 dashboard = ConnectedDashboard(bench))
            {
                // There is no WaitFor here, so the staff upload must have shown its result before
                // the click returns.
                TestBench.Click(dashboard, "GetStaffsButton");

                Assert.Equal("Staffs record uploaded to device!", bench.Messages[1]);
                // Each staff member becomes a device user keyed by staff id, in the same order,
                // with privilege 1 only for role id 1.
                Assert.Equal(bench.Data.Staffs.Select(staff => $"{staff.StaffId} {staff.StaffName} {(staff.RoleId == 1 ? 1 : 0)}"),
                    bench.Device.Users.Select(user => $"{user.Key} {user.Value.Name} {user.Value.Privilege}"));
                Assert.True(bench.Device.Enabled);
            }
        }

        [Fact]
        public void FetchDataAndGetStaffsStopWithoutNewRecordsOrApiLink()
        {
            using (var bench = new TestBench())
            using (Form1 dashboard = ConnectedDashboard(bench))
            {
                // An empty log sends the fetch down its no-new-record branch, and the empty
                // ApiLink below stops GetStaffs with a message.
                bench.Device.Log.Clear();
                TestBench.Click(dashboard, "FetchDataButton");
                bench.WaitFor(() => bench.Messages.Count == 2);
                Properties.Settings.Default.ApiLink = "";
                TestBench.Click(dashboard, "GetStaffsButton");

                Assert.Equal(new[] { "All records sync to cloud! No new record was found in device!", "API link not found. Please first set the device settings." }, bench.Messages.Skip(1));
                Assert.Empty(bench.Api.Attendance);
                Assert.Empty(bench.Device.Users);
                Assert.True(bench.Device.Enabled);
            }
        }

        [Fact]
        public void FetchDataAndGetStaffsReEnableTheDeviceWhenTheCloudFails()
        {
            using (var bench = new TestBench())
            using (Form1 dashboard = ConnectedDashboard(bench))
            {
                // No listener answers on this port, so the fetch fails at the HTTP level; its text
                // varies, so only the Error: prefix is checked.
                Properties.Settings.Default.ApiLink = $"http://127.0.0.1:{TestBench.FreePort()}";
                TestBench.Click(dashboard, "FetchDataButton");
                bench.WaitFor(() => bench.Messages.Count == 2);
                // A reply that is the JSON string "0" must be reported as Error: 0 rather than as
                // success.
                Properties.Settings.Default.ApiLink = TestBench.AnswerOnce("\"0\"");
                TestBench.Click(dashboard, "FetchDataButton");
                bench.WaitFor(() => bench.Messages.Count == 3);
                // Checked between clicks, so a failed fetch that left the device disabled cannot
                // be masked by GetStaffs.
                Assert.True(bench.Device.Enabled);
                Properties.Settings.Default.ApiLink = TestBench.AnswerOnce("null");
                TestBench.Click(dashboard, "GetStaffsButton");

                Assert.StartsWith("Error: ", bench.Messages[1]);
                Assert.Equal("Error: 0", bench.Messages[2]);
                // The four messages are the connect message, two failed fetches and the failed
                // staff request; the log and the user list stay untouched.
                Assert.Equal(4, bench.Messages.Count);
                Assert.NotEmpty(bench.Device.Log);
                Assert.Empty(bench.Device.Users);
                Assert.True(bench.Device.Enabled);
            }
        }
    }
}
