/*
 * Enumerations shared by the network classes, such as device kinds from a search and kinds of UDP
 * event.
 */
namespace ReaderLib.Net
{
    public enum AUTH_MODE
    {
        AUTH_OPEN = 0,
        AUTH_WEP,
        AUTH_WPA_PSK,
        AUTH_WPA2_PSK,
        AUTH_WPA_WPA2_PSK,
        AUTH_MAX
    };

    public enum BctType
    {
        NON, UD_NET, UD_WIFI, AD_NET, AD_WIFI, AD_CAM, MJ_NET, ZL_NET, CH_NET9121
    }

    /// <summary>
    /// Received and UDPBoardcast both carry a datagram, told apart by the last send; ExceptionDis
    /// carries only message text.
    /// </summary>
    public enum NetState
    {
        Received, UDPBoardcast, ExceptionDis
    }

    public enum EM_LANGUAGE
    {
        LANGUAGE_EN = 0,
        LANGUAGE_CH = 1
    }

    /// <summary>
    /// In the order of NetControlCH's cmbServType items.
    /// </summary>
    public enum ServerType
    {
        TCPServer, TCPClient, UDPServer, UDPClient
    }
}
