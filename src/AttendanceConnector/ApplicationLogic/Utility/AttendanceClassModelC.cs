using System;
using System.Windows.Forms;

namespace AttendanceConnector.ApplicationLogic.Utility
{
    /// <summary>
    /// Holds one shared SDK object and static connection state, so every caller works with the same
    /// device session; a second connection overwrites this state.
    /// </summary>
    public class AttendanceClassModelC
    {
        //SDK property
        public static zkemkeeper.CZKEMClass axCZKEM1 = new zkemkeeper.CZKEMClass();

        public static bool bIsConnected = false;//the boolean value identifies whether the device is connected
        public static int iMachineNumber = 1;//the serial number of the device.After connecting the device ,this value will be changed.
        public static int idwErrorCode = 0;

        // Connects to the device and registers for all of its events
        public static bool IsDeviceConnected(string ipAddress, int portNumber)
        {
            // The connect result is stored before branching, so bIsConnected also drops to false
            // when a reconnect fails.
            bIsConnected = axCZKEM1.Connect_Net(ipAddress, portNumber);
            if (bIsConnected)
            {
                // Reset on every successful connect; later SDK calls take this machine number.
                iMachineNumber = 1;
                // 65535 is 0xFFFF, every bit of a 16-bit mask set, which selects all event types.
                axCZKEM1.RegEvent(iMachineNumber, 65535);
                return true;
            }
            else
            {
                // The error code is only fetched on failure; after a successful connect it keeps
                // whatever an earlier failure left there.
                axCZKEM1.GetLastError(ref idwErrorCode);
                return false;
            }
        }
    }

    //the following are the structures defined for using the interface of device to operate device
    //the device specific property structure
    internal struct USER_INFO
    {
        public int Size;  // Size of the structure 
        public int Ver;  // Version for the shift display

        public uint UserId; // User's Id
        public int Reserved;// Reserved for "char reserved[16];" which was previously used for the UserId

        // User Name
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] UserName;
        public int PostId;   // User's Post ID 

        // The following is for shift info.
        public short YearAssigned;        // Year that shift assigned 
        public short MonthAssigned;       // Month that shift assigned
        public Byte StartWeekdayOfMonth;  // Weekday that shift assigned, must be 0 in current version 
        
        // Shift Id with 3 bytes per day
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 31)]
        public Byte[] ShiftId;

        // Init the values.
        public void Init()
        {
            // Must equal the marshalled layout: 4+4+4+4 + 128 + 4 + 2+2+1 + 31 = 184. Reserved and
            // StartWeekdayOfMonth are not reset here, so they keep their current values.
            Size = 184;
            Ver = 2;
            YearAssigned = 0;
            MonthAssigned = 0;
            UserId = 0;
            // Arrays are allocated at their SizeConst lengths so the marshalled block matches
            // Size.
            UserName = new Byte[128];
            PostId = 0;
            ShiftId = new Byte[31];

        }
    }
    internal struct USER_INFO_STRING_ID
    {
        public int Size;  // Size of the structure 
        public int Ver;  // Version for the shift display

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] UserId; // User's Id

        // The previous 'Reserved' field
        public int Reserved;

        // User Name
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] UserName;
        public int PostId;   // User's Post ID 

        // The following is for shift info.
        public short YearAssigned;        // Year that shift assigned 
        public short MonthAssigned;       // Month that shift assigned
        public Byte StartWeekdayOfMonth;  // Weekday that shift assigned, must be 0 in current version 

        // Shift Id with 3 bytes per day
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 31)]
        public Byte[] ShiftId;

        // Init the values.
        public void Init()
        {
            // Same layout as USER_INFO but with a 16-byte id instead of a 4-byte one: 4+4+16+4 +
            // 128 + 4 + 2+2+1 + 31 = 196.
            Size = 196;
            Ver = 2;
            UserId = new Byte[16];
            YearAssigned = 0;
            MonthAssigned = 0;
            UserName = new Byte[128];
            PostId = 0;
            ShiftId = new Byte[31];
        }
    }; 

    internal struct POST_NAME
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] PostName; // Post name

        // Init the values
        public void Init()
        {
            PostName = new Byte[128];
        }
    }; 

    /// <summary>
    /// The start and end of one shift, 12 bytes in all.
    /// </summary>
    internal struct SHIFT_TIME_SLOT
    {
        public short StartHour;
        public short StartMinute;
        public short EndHour;
        public short EndMinute;
        public int Reserved;
    }

    internal struct POST_SHIFT_INFO
    {
        public int Size;             //size of the structure
        public int Ver;              //Vertion
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public SHIFT_TIME_SLOT[] ShiftTime; // the start and end time slots of shift
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public POST_NAME[] PostInfo; // the postions
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] CompanyName;      //Company name
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] Reserved;       //Reserved

        // Init the values
        public void Init()
        {
            // 24 shift slots of 12 bytes, 16 post names of 128 bytes, company name and reserved
            // bytes, plus 8 for Size and Ver: 288+2048+128+4+8 = 2476.
            Size = 24 * 12 + 16 * 128 + 128 + 4 + 8;
            Ver = 2;
            ShiftTime = new SHIFT_TIME_SLOT[24];
            PostInfo = new POST_NAME[16];
            CompanyName = new Byte[128];
            Reserved = new Byte[4];
           
        }
    };

    internal struct TIME_ZONE
    {
        public int Size;//The size of this structure, initialize it to 28 or 32
        public int TimeZoneId;//Time zone id. For the user define 1-50. For the system defined, must be 0
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public TIME_SLOT[] TimeSlots;//Six time slots 

        // Initial the values
        public void Init()
        {
            // 4 (Size) + 4 (TimeZoneId) + 6 slots of 4 bytes = 32.
            Size = 32;
            TimeZoneId = 0;
            TimeSlots = new TIME_SLOT[6];
        }
    }; 

    internal struct USER_WEEK_PASS_TIME
    {
        public int Size;//The size of this structure, initialize it to 16
        public uint UserId;//The user ID
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[] WeekPassTime;//Pass time for the UserId. Each byte of the array means the user's pass time for week day. Byte 0 is Monday, then following per day. Each byte means the corresponding time zone number, the 1st time zone is 1, and the no. 50 time zone is 50. If the value is 0, then using the no. 1 time zone as the pass time. And if the value is 255, means the user can't access the door through this device. For the device without LCD screen, it'll only support the 1st timezone you set in the device, and it'll change all the value to 0 in other bytes EVEN IF YOU DO NOT INITIALIZE THEM
        public Byte Reserved;//Reserved for alignment 

        public void Init()
        {
            // 4 (Size) + 4 (UserId) + 7 day bytes + 1 reserved byte = 16.
            Size = 16;
            UserId = 0;
            WeekPassTime = new Byte[7];
        }


    }; 

    internal struct ExtCmdStructHeader
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 56)]
        public Byte[] bytCmdCode;//Command string
        public int StructVer;//Struct version
        /// <summary>
        /// The header alone already takes 56+4+4 = 64 bytes, so this is never smaller than 64 for a
        /// valid command.
        /// </summary>
        public int StructSize;//The size of that structure, including the "bytCmdCode", "StructVer" and "StructSize" members

        public void Init(string asCmdCode, int aStructVer, int aStructSize)
        {
            this.bytCmdCode = new Byte[56];
            System.Array.Clear(this.bytCmdCode, 0, this.bytCmdCode.Length);
            Byte[] bs = System.Text.Encoding.GetEncoding("utf-8").GetBytes(asCmdCode);
            int len = bs.Length;
            // At most 55 bytes are copied so the last byte stays 0 as a terminator; a 60-byte
            // command is cut to 55 bytes.
            if (len > this.bytCmdCode.Length - 1)
                len = this.bytCmdCode.Length - 1;
            System.Array.Copy(bs, this.bytCmdCode, len);
            this.StructVer = aStructVer;
            // The version and size are stored as given, without checks.
            this.StructSize = aStructSize;
        }
    };
}
