/// <summary>
/// Global-namespace copies of the Utility enums, distinct types from them; the protocol enum here
/// has no GPRS member.
/// </summary>
public enum enumProtocolType
{
    PROTOCOL_TCPIP = 0,
    PROTOCOL_UDP = 1
}

public enum enumDoorStatus
{
    DOOR_CONROLRESET,
    DOOR_OPEND,
    DOOR_CLOSED,
    DOOR_COMMNAD
}

public enum enumBaudrate
{
    BPS_9600 = 3,
    BPS_19200 = 4,
    BPS_38400 = 5,
    BPS_57600 = 6,
    BPS_115200 = 7
}

public enum enumMachinePrivilege
{
    MP_NONE = 0,
    MP_ALL = 1
}
