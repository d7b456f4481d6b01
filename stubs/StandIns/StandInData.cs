// The data file of the stand-ins: the cloud API's setup account, staff logins and staff list,
// and the attendance device's punch log at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace StandIns
{
    public class StandInData
    {
        public string SetupUser { get; set; }
        public string SetupPassword { get; set; }
        public List<StaffLogin> Logins { get; set; }
        public List<Staff> Staffs { get; set; }
        public List<Punch> Punches { get; set; }

        public static StandInData Load(string path)
        {
            return JsonSerializer.Deserialize<StandInData>(File.ReadAllText(path));
        }
    }

    public class StaffLogin
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string UserId { get; set; }
        public string RoleId { get; set; }
        public bool IsActive { get; set; }
    }

    public class Staff
    {
        public int StaffId { get; set; }
        public string StaffName { get; set; }
        public int RoleId { get; set; }
    }

    public class Punch
    {
        public string EnrollNumber { get; set; }
        public int VerifyMode { get; set; }
        public int InOutMode { get; set; }
        public DateTime Time { get; set; }
    }
}
