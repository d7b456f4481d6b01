namespace AttendanceConnector.ApplicationLogic.Utility
{
    /// <summary>
    /// Same names and values as the global enumMachinePrivilege; inside this namespace this one
    /// wins.
    /// </summary>
    public enum enumMachinePrivilege
    {
        MP_NONE = 0,
        MP_ALL = 1
    }

    internal struct GROUPMATCHINFO
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public short[] GroupMatch; // identify user is in which group, 0xFFFF indicates invaid group and the number one is 0
    }

    internal struct USERPASSINFO
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] UserPassID; //the identifyid the user can pass if the user is not authorized specific identify 0 indicates invalid user number
    }

    internal struct GROUPPASSINFO
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] GroupPassID; //the identify the person contained in the group can pass if the group is not authorized specific identify 0 indicates invalid group number
    }

    /// <summary>
    /// 7 entries of 4 bytes each, 28 bytes in all.
    /// </summary>
    internal struct PASSCTRLTIME
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
        public PASSTIME[] PassCtrlTime; //the defined doortime is usefull if the user (group) is authorized a identify 
    }

    /// <summary>
    /// Same 4-byte layout as TIME_SLOT.
    /// </summary>
    internal struct PASSTIME
    {
        public byte StartHour;
        public byte StartMinute;
        public byte EndHour;
        public byte EndMinute;
    }

    internal struct BELLINFO
    {
        //bell schedule
        //Please param the follows array to "true" (for keeping compatibility with the old version SDK)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] mValid;
        //day time slots
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] mHour;
        //minites of day time slots
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] mMinute;
    }

    internal struct TIME_SLOT
    {
        public byte StartHour;
        public byte StartMinute;
        public byte EndHour;
        public byte EndMinute;
    }
}
