/*
 * Logs in through the login window's text boxes and button against the bench's cloud API, and
 * checks which message or dialog each attempt produces. The bench's timer gathers messages and
 * newly opened modal dialogs in order. That lets a run of attempts on one window be checked as a
 * single ordered list.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AttendanceConnector.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Finds both text boxes by name, then clicks; the click returns once the bench has closed
        /// whatever the attempt opened.
        /// </summary>
        private static void LogIn(Login login, string userName, string password)
        {
            login.Controls.Find("UsernameTextBox", true)[0].Text = userName;
            login.Controls.Find("PasswordTextBox", true)[0].Text = password;
            TestBench.Click(login, "LoginButton");
        }

        [Fact]
        public void StaffLoginOpensTheDashboard()
        {
            using (var bench = new TestBench())
            using (var login = new Login())
            {
                login.Show();
                LogIn(login, "teacher", "teacher-pass");

                // A staff login must open the dashboard as the only modal dialog, show no message
                // and leave the login window visible.
                Assert.IsType<Form1>(Assert.Single(bench.Dialogs));
                Assert.Empty(bench.Messages);
                Assert.True(login.Visible);
                // Every request the API received had an empty query string, so the login sends
                // nothing in the URL.
                Assert.All(bench.Api.Requests, request => Assert.Empty(request.Query));
            }
        }

        [Fact]
        public void LoginRefusesWhatItChecks()
        {
            using (var bench = new TestBench())
            using (var login = new Login())
            {
                login.Show();
                // A username of only whitespace counts as no username.
                LogIn(login, " ", "teacher-pass");
                LogIn(login, "parent", "parent-pass");
                LogIn(login, "former", "former-pass");
                LogIn(login, "teacher", "wrong");
                // The last three attempts use valid staff credentials and vary only the stored
                // setup password or the setup reply.
                Properties.Settings.Default.Password = "wrong";
                LogIn(login, "teacher", "teacher-pass");
                Properties.Settings.Default.Password = "";
                LogIn(login, "teacher", "teacher-pass");
                Properties.Settings.Default.Password = bench.Data.SetupPassword;
                // An empty JSON array answers the next request once, as the setup details.
                Properties.Settings.Default.ApiLink = TestBench.AnswerOnce("[]");
                LogIn(login, "teacher", "teacher-pass");

                Assert.Equal(new[]
                {
                    "Please enter your Paathshala username!",
                    "Unauthorized Role! Attendance connector can only be accesssed from staffs role.",
                    "Inactive User! This user account is blocked.",
                    "Invalid username or password!",
                    "The remote server returned an error: (401) Unauthorized.",
                    "Setup details not found! Please setup your attendance connector settings!"
                }, bench.Messages.Take(6));
                // One more message follows the six listed, and two Settings dialogs open in place
                // of the dashboard.
                Assert.Equal(7, bench.Messages.Count);
                Assert.Equal(new[] { typeof(Settings), typeof(Settings) }, bench.Dialogs.Select(dialog => dialog.GetType()));
            }
        }
    }
}
