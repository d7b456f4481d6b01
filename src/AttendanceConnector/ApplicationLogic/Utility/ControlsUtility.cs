/*
 * Enums for the device connection protocol, door status and serial baud rate, inside the Utility
 * namespace.
 */
namespace AttendanceConnector.ApplicationLogic.Utility
{
    public enum enumProtocolType
    {
        PROTOCOL_TCPIP = 0,
        PROTOCOL_UDP = 1,
        PROTOCOL_GPRS = 2
    }

    public enum enumDoorStatus
    {
        /// <summary>
        /// These members take implicit values 0 to 3 in declaration order.
        /// </summary>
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
}
