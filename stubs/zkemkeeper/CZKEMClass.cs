// Stand-in for the model C device SDK, the zkemkeeper COM library (Windows only). It holds only
// the members that Attendance Connector calls; each one sends a line to the attendance device
// stand-in (stubs/StandIns) over TCP and reads its one-line reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace zkemkeeper
{
    public class CZKEMClass
    {
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;
        private int lastError;
        private readonly Queue<string[]> records = new Queue<string[]>();

        /// <summary>
        /// Opens the connection, closing an earlier one. A refused or failed connection leaves the
        /// socket error as the last error.
        /// </summary>
        public bool Connect_Net(string IPAdd, int Port)
        {
            client?.Close();
            try
            {
                client = new TcpClient(IPAdd, Port);
                reader = new StreamReader(client.GetStream());
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                return true;
            }
            catch (SocketException e)
            {
                client = null;
                lastError = e.ErrorCode;
                return false;
            }
        }

        public bool RegEvent(int dwMachineNumber, int EventMask)
        {
            return Send("REGEVENT\t" + EventMask) != null;
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            return Send("ENABLE\t" + (bFlag ? 1 : 0)) != null;
        }

        /// <summary>
        /// Reads the whole general log into memory for SSR_GetGeneralLogData. False when the log is
        /// empty (last error 0) or the device does not answer (last error -1).
        /// </summary>
        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            string reply = Send("READLOG");
            records.Clear();
            foreach (string record in (reply ?? "").Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                records.Enqueue(record.Split(' '));
            }
            if (records.Count > 0)
            {
                return true;
            }
            lastError = reply == null ? -1 : 0;
            return false;
        }

        /// <summary>
        /// Hands out the next record that ReadGeneralLogData read, false when none is left. The
        /// work code is left as it is.
        /// </summary>
        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            string[] record = records.Count > 0 ? records.Dequeue() : new string[9];
            int Field(int index) => record[index] == null ? 0 : int.Parse(record[index]);
            dwEnrollNumber = record[0];
            dwVerifyMode = Field(1);
            dwInOutMode = Field(2);
            dwYear = Field(3);
            dwMonth = Field(4);
            dwDay = Field(5);
            dwHour = Field(6);
            dwMinute = Field(7);
            dwSecond = Field(8);
            return record[0] != null;
        }

        public bool ClearGLog(int dwMachineNumber)
        {
            return Send("CLEARLOG") != null;
        }

        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            return Send(string.Join("\t", "SETUSER", dwEnrollNumber, Name, Password, Privilege, Enabled ? 1 : 0)) != null;
        }

        public bool RefreshData(int dwMachineNumber)
        {
            return Send("REFRESH") != null;
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = lastError;
            return true;
        }

        /// <summary>
        /// Sends one command and returns what follows "OK" in the device's reply, or null when the
        /// device is not connected, does not answer or refuses the command.
        /// </summary>
        private string Send(string command)
        {
            if (client == null)
            {
                return null;
            }
            try
            {
                writer.WriteLine(command);
                string reply = reader.ReadLine();
                return reply != null && reply.StartsWith("OK") ? reply.Substring(2) : null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
