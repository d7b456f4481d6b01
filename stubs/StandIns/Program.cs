// Runs the attendance device and cloud API stand-ins until the process is ended.
// Usage: mono StandIns.exe DATA_FILE DEVICE_PORT API_PORT
using System;
using System.Threading;

namespace StandIns
{
    static class Program
    {
        static void Main(string[] args)
        {
            StandInData data = StandInData.Load(args[0]);
            new AttendanceDevice(data, int.Parse(args[1]));
            new CloudApi(data, int.Parse(args[2]));
            Console.WriteLine($"Attendance device on 127.0.0.1:{args[1]}, cloud API on http://127.0.0.1:{args[2]}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
