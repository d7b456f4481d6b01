/*
 * Checks the program's start-up and its Settings dialog. One test runs the entry point and closes
 * the first window it opens. The other fills in and saves Settings from the login window, then
 * reloads the stored settings to see what was kept.
 */
using System.Windows.Forms;
using Xunit;

namespace AttendanceConnector.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartOpensTheLoginWindow()
        {
            string opened = null;
            // The entry point runs its own message loop and blocks, so a timer on this thread
            // reads the title and closes the window, ending the loop so that Invoke returns.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        opened = form.Text;
                        form.Close();
                        break;
                    }
                };
                timer.Start();
                typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            }

            Assert.Equal("Paathshala Attendance - Login", opened);
        }

        [Fact]
        public void SetupSavesWhatIsTyped()
        {
            using (var bench = new TestBench())
            using (var login = new Login())
            {
                // Replaces the bench's default close, so the Settings dialog is filled in and
                // saved instead.
                bench.OnDialog = dialog =>
                {
                    dialog.Controls.Find("ApiLinkTextBox", true)[0].Text = "http://127.0.0.1:9";
                    dialog.Controls.Find("DeviceModelTextBox", true)[0].Text = "B";
                    TestBench.Click(dialog, "SaveButton");
                };
                login.Show();
                TestBench.Click(login, "SetupButton");

                // Reload reads back the stored values, so the checks see what Save persisted; the
                // user set up by the bench must survive.
                Properties.Settings.Default.Reload();
                Assert.IsType<Settings>(Assert.Single(bench.Dialogs));
                Assert.Equal("http://127.0.0.1:9", Properties.Settings.Default.ApiLink);
                Assert.Equal("B", Properties.Settings.Default.DeviceModel);
                Assert.Equal(bench.Data.SetupUser, Properties.Settings.Default.User);
            }
        }
    }
}
