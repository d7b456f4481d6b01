namespace AttendanceConnector.ApplicationLogic.Utility
{
    /// <summary>
    /// One staff member from the cloud service's staff list. The property names must match the
    /// response keys exactly.
    /// </summary>
    public class AttendanceStaff
    {
        public int StaffId { get; set; }
        public string StaffName { get; set; }
        public int RoleId { get; set; }
    }
}
