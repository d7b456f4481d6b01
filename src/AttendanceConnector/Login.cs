/*
 * Checks the entered credentials against the web API and, on success, opens the dashboard while
 * this window waits hidden. Stored settings supply the API link and a Basic authorization header,
 * and the typed username and password go in the form body. Missing settings open the settings
 * dialog instead of sending anything. The reply is read as a JSON array whose first element
 * carries UserId, RoleId and IsActive, and the role and active checks can still refuse entry.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace AttendanceConnector
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void SetupButton_Click(object sender, EventArgs e)
        {
            Settings settings = new Settings();
            // The settings dialog is shown modally with this form as its owner.
            settings.ShowDialog(this);
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed, so input of only spaces counts as empty. The trimmed text
            // is also what gets sent.
            if (UsernameTextBox.Text.Trim() == "")
            {
                _ = MessageBox.Show("Please enter your Paathshala username!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UsernameTextBox.Focus();
            }
            else if (PasswordTextBox.Text.Trim() == "")
            {
                _ = MessageBox.Show("Please enter your Paathshala password!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                PasswordTextBox.Focus();
            }
            else
            {
                // The Basic header is built from the saved User and Password, not from the text
                // boxes, so all three saved values must exist before any request is made.
                if (Properties.Settings.Default.User == "" || Properties.Settings.Default.Password == "" || Properties.Settings.Default.ApiLink == "")
                {
                    _ = MessageBox.Show("Setup details not found! Please setup your attendance connector settings!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    Settings setting = new Settings();
                    setting.ShowDialog(this);

                    return;
                }

                string username = Properties.Settings.Default.User;
                string password = Properties.Settings.Default.Password;
                // The header value is Base64 of "user:password". For example, user "a" and
                // password "b" give "a:b", which encodes to "YTpi".
                string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));

                using (WebClient webClient = new WebClient())
                {
                    webClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    webClient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                    webClient.Headers[HttpRequestHeader.Authorization] = $"Basic {encoded}";
                    NameValueCollection values = new NameValueCollection();
                    values.Add("UserName", UsernameTextBox.Text.Trim());
                    values.Add("Password", PasswordTextBox.Text.Trim());

                    try
                    {
                        byte[] response = webClient.UploadValues($"{Properties.Settings.Default.ApiLink}/api/Login", "POST", values);
                        string responseString = Encoding.UTF8.GetString(response);
                        // JArray.Parse throws JsonReaderException for text that is not a JSON
                        // array. Indexing [0] on an empty array throws
                        // ArgumentOutOfRangeException.
                        JArray data = JArray.Parse(responseString);
                        
                        string userId = data[0]["UserId"].Value<string>();
                        string roleId = data[0]["RoleId"].Value<string>();
                        bool isActive = data[0]["IsActive"].Value<bool>();

                        // RoleId is compared as text. Only "2" and "3" are refused, and any other
                        // value goes on to the active check.
                        if(roleId == "2" || roleId == "3")
                        {
                            _ = MessageBox.Show("Unauthorized Role! Attendance connector can only be accesssed from staffs role.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (!isActive)
                        {
                            _ = MessageBox.Show("Inactive User! This user account is blocked.", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Login is hidden, not closed, because it is the form passed to
                        // Application.Run, and closing it would end the application. ShowDialog
                        // blocks until the dashboard closes, and Login is shown again then.
                        this.Hide();

                        Form1 dashboard = new Form1();
                        dashboard.ShowDialog(this);
                        this.Show();
                    }
                    catch (WebException wexception)
                    {
                        // A 404 is recognised only by "404" appearing in the exception message,
                        // and it is reported as wrong credentials. Any other web failure shows its
                        // message and then opens the settings dialog.
                        if (wexception.Message.Contains("404"))
                        {
                            _ = MessageBox.Show("Invalid username or password!", "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        _ = MessageBox.Show(wexception.Message, "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Settings settings = new Settings();
                        settings.ShowDialog(this);
                    }
                    catch (Exception exception) when (exception is JsonReaderException || exception is ArgumentOutOfRangeException)
                    {
                        // A reply that is not JSON, or an empty array, is shown as an error.
                        _ = MessageBox.Show(exception.Message, "Paathshala", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
