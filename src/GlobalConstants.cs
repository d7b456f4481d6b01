/*
 * Holds fixed size and count constants plus one mutable static field, deviceModel, which Form1's
 * connect handler overwrites and its fetch and staff handlers read to choose a device branch.
 */
using System;

public class GlobalConstants
{
    public const Int16 MAX_BELLCOUNT_DAY = 24;
    public const Int16 MAX_PASSCTRLGROUP_COUNT = 50;
    public const Int16 MAX_PASSCTRL_COUNT = 7;
    public const Int16 MAX_USERPASSINFO_COUNT = 3;
    public const Int16 MAX_GROUPPASSINFO_COUNT = 3;
    public const Int16 MAX_GROUPMATCHINFO_COUNT = 10;

    public const Int16 NEWS_EXTEND = 2;
    public const Int16 NEWS_STANDARD = 1;

    public const Int16 SIZE_BELLINFO = 72;
    public const Int16 SIZE_PASSTIME = 4;
    public const Int16 SIZE_PASSCRLTIME = 28;
    public const Int16 SIZE_USERPASSINFO = 3;
    public const Int16 SIZE_GROUPPASSINFO = 3;
    public const Int16 SIZE_GROUPMATCHINFO = 20;

    // noDevice connected advice
    public const string gstrNoDevice = "<b>Attendance device is not connected!</b>"; 
    /// <summary>
    /// Starts as "B" until the connect handler stores the model letter from settings.
    /// </summary>
    public static string deviceModel = "B";
}
