/*
 * Carries one UdpCli event: its kind, the local and remote endpoints, the datagram, a message text
 * and an optional extra object. Each constructor fills the fields that apply and sets the rest to
 * null or to an empty message.
 */
using System;
using System.Net;

namespace ReaderLib.Net
{
    public delegate void UdpEventHandler(object sender, UdpEventArgs e);

    public class UdpEventArgs : EventArgs
    {
        public NetState Status { get; set; }

        public IPEndPoint LocalEP { get; set; }

        public IPEndPoint RemoteEP { get; set; }

        public byte[] Datagram { get; set; }

        public string Massage { get; set; }

        public object Param { get; set; }

        /// <summary>
        /// A call with a null fifth argument binds here, because string is a closer match than
        /// object; UdpCli makes such a call for each datagram. So Massage is null in those events,
        /// not empty.
        /// </summary>
        public UdpEventArgs(NetState status, IPEndPoint localPoint, IPEndPoint endPoint, byte[] datagram, string massage, object param = null)
        {
            Status = status;
            LocalEP = localPoint;
            RemoteEP = endPoint;
            Datagram = datagram;
            Massage = massage;
            Param = param;
        }

        public UdpEventArgs(NetState status, IPEndPoint localPoint, IPEndPoint endPoint, byte[] datagram, object param = null)
        {
            Status = status;
            LocalEP = localPoint;
            RemoteEP = endPoint;
            Datagram = datagram;
            Massage = "";
            Param = param;
        }

        /// <summary>
        /// Used for ExceptionDis events: the message holds the exception text, and the endpoints
        /// and datagram are null.
        /// </summary>
        public UdpEventArgs(NetState status, string message)
        {
            Status = status;
            LocalEP = null;
            RemoteEP = null;
            Datagram = null;
            Massage = message;
            Param = null;
        }

        /// <summary>
        /// Leaves LocalEP null, unlike the other datagram constructors.
        /// </summary>
        public UdpEventArgs(NetState status, IPEndPoint endPoint, byte[] datagram, object param = null)
        {
            Status = status;
            LocalEP = null;
            RemoteEP = endPoint;
            Datagram = datagram;
            Massage = "";
            Param = param;
        }
    }
}
