/*
 * A WinForms dialog that copies each stored user setting into its text box when the form is built.
 * On Save it writes every box back, persists the settings and closes.
 */
using System;
using System.Windows.Forms;

namespace AttendanceConnector
{
    /// <summary>
    /// Shows the stored API link, setup account and device settings, and saves what is typed.
    /// </summary>
    public partial class Settings : Form
    {
        public Settings()
        {
            // This must run first, because the text boxes are created inside InitializeComponent
            // and setting their Text before that would throw a NullReferenceException.
            InitializeComponent();

            ApiLinkTextBox.Text = Properties.Settings.Default.ApiLink;
            UserTextBox.Text = Properties.Settings.Default.User;
            PasswordTextBox.Text = Properties.Settings.Default.Password;
            // Values are shown exactly as stored, so a device field that was never set shows the
            // literal default "NULL", and that text is saved back unless it is edited.
            DeviceNameTextBox.Text = Properties.Settings.Default.DeviceName;
            LicenseNoTextBox.Text = Properties.Settings.Default.LicenseNo;
            IPAddressTextBox.Text = Properties.Settings.Default.IPAddress;
            PortNoTextBox.Text = Properties.Settings.Default.PortNo;
            DevicePasswordTextBox.Text = Properties.Settings.Default.DevicePassword;
            TimeOutTextBox.Text = Properties.Settings.Default.TimeOut;
            DeviceModelTextBox.Text = Properties.Settings.Default.DeviceModel;
        }

        /// <summary>
        /// This is the only place settings are written, so closing the window any other way
        /// discards what was typed.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // No field is validated or trimmed, so an empty box stores an empty string.
            Properties.Settings.Default.ApiLink = ApiLinkTextBox.Text;
            Properties.Settings.Default.User = UserTextBox.Text;
            Properties.Settings.Default.Password = PasswordTextBox.Text;
            Properties.Settings.Default.DeviceName = DeviceNameTextBox.Text;
            Properties.Settings.Default.LicenseNo = LicenseNoTextBox.Text;
            Properties.Settings.Default.IPAddress = IPAddressTextBox.Text;
            Properties.Settings.Default.PortNo = PortNoTextBox.Text;
            Properties.Settings.Default.DevicePassword = DevicePasswordTextBox.Text;
            Properties.Settings.Default.TimeOut = TimeOutTextBox.Text;
            Properties.Settings.Default.DeviceModel = DeviceModelTextBox.Text;
            // Save persists the user-scoped values. Without it, the assignments above last only
            // for the current run of the program.
            Properties.Settings.Default.Save();

            this.Close();
        }
    }
}
