using StandIns;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the program's settings and device connections, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AttendanceConnector.Tests
{
    /// <summary>
    /// Starts the stand-in device and cloud API from the sample data on free ports and points the
    /// program's settings at them, for model C. Its timer closes each message box that the program
    /// shows, keeping the text, and hands each other dialog to OnDialog, which closes it.
    /// </summary>
    public sealed class TestBench : IDisposable
    {
        public readonly StandInData Data = StandInData.Load("sample-data.json");
        public readonly AttendanceDevice Device;
        public readonly CloudApi Api;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        public Action<Form> OnDialog = dialog => dialog.Close();

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public TestBench()
        {
            int devicePort = FreePort();
            int apiPort = FreePort();
            Device = new AttendanceDevice(Data, devicePort);
            Api = new CloudApi(Data, apiPort);

            Properties.Settings settings = Properties.Settings.Default;
            settings.ApiLink = $"http://127.0.0.1:{apiPort}";
            settings.User = Data.SetupUser;
            settings.Password = Data.SetupPassword;
            settings.DeviceName = "Office";
            settings.LicenseNo = "1";
            settings.IPAddress = "127.0.0.1";
            settings.PortNo = devicePort.ToString();
            settings.DevicePassword = "0";
            settings.TimeOut = "5000";
            settings.DeviceModel = "C";

            // The program's awaits come back to this thread's message loop, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        form.Close();
                    }
                    else if (form.Modal && !Dialogs.Contains(form))
                    {
                        Dialogs.Add(form);
                        OnDialog(form);
                    }
                }
            };
            timer.Start();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Answers the next HTTP request on a free port with the reply as it is, and returns the
        /// link to use as ApiLink.
        /// </summary>
        public static string AnswerOnce(string reply)
        {
            string link = $"http://127.0.0.1:{FreePort()}";
            var listener = new HttpListener();
            listener.Prefixes.Add(link + "/");
            listener.Start();
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }, null);
            return link;
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// Runs the message loop until the condition holds, for ten seconds at most.
        /// </summary>
        public void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "Timed out; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            Device.Dispose();
            Api.Dispose();
        }
    }
}
