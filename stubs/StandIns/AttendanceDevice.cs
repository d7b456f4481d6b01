// Stand-in for the fingerprint attendance device: a TCP server on 127.0.0.1 that holds a punch
// log and the users written to it. Each command is one tab-separated line, answered with one line
// that starts with "OK" (or "ERR" for an unknown command); it prints every line it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIns
{
    public class AttendanceDevice : IDisposable
    {
        public readonly List<Punch> Log;
        public readonly Dictionary<string, DeviceUser> Users = new Dictionary<string, DeviceUser>();
        public bool Enabled = true;

        private readonly TcpListener listener;

        public AttendanceDevice(StandInData data, int port)
        {
            Log = new List<Punch>(data.Punches);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Console.WriteLine("device: " + line);
                        writer.WriteLine(Answer(line.Split('\t')));
                    }
                }
                catch (IOException)
                {
                    // The connection was dropped.
                }
            }
        }

        private string Answer(string[] command)
        {
            lock (Log)
            {
                switch (command[0])
                {
                    case "ENABLE":
                        Enabled = command[1] == "1";
                        return "OK";
                    case "READLOG":
                        // Each record: enroll number, verify mode, in/out mode and the date parts.
                        return "OK" + string.Concat(Log.Select(punch => $"\t{punch.EnrollNumber} {punch.VerifyMode} {punch.InOutMode} {punch.Time:yyyy M d H m s}"));
                    case "CLEARLOG":
                        Log.Clear();
                        return "OK";
                    case "SETUSER":
                        Users[command[1]] = new DeviceUser { Name = command[2], Password = command[3], Privilege = int.Parse(command[4]), Enabled = command[5] == "1" };
                        return "OK";
                    case "REGEVENT":
                    case "REFRESH":
                        return "OK";
                    default:
                        return "ERR";
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    public class DeviceUser
    {
        public string Name;
        public string Password;
        public int Privilege;
        public bool Enabled;
    }
}
