/*
 * Answers local network questions: it checks dotted IPv4 text, resolves host names, reads the
 * system connection state, pings hosts, lists local ports in use and derives broadcast addresses.
 * The adapter queries read Win32_NetworkAdapterConfiguration through WMI. For each enabled adapter
 * whose first address is IPv4, they pair that address with the first mask and pass both to
 * GetBroadcast. The port search builds on PortIsUsed, which reads the OS TCP and UDP tables on
 * every call, so no state is kept between calls.
 */
namespace ReaderLib.Net {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Net;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;
    using System.Management;
    using System.Collections;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Local network queries: addresses, broadcast addresses, ports and reachability.
    /// </summary>
    public class IPTrans {
        /// <summary>
        /// Bit values of the flags word that InternetGetConnectedState fills in;
        /// IsConnectedInternet returns it as a plain int, so test bits against this enum, e.g. 0x42
        /// is 0x2 | 0x40, meaning LAN and configured.
        /// </summary>
        [Flags]
        public enum ConnectedState {
            INTERNET_CONNECTION_NON = 0x0,
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_CONNECTION_MODEM_BUSY = 0x8,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        public static bool IsIPv4(string input) {
            string pattern = @"^(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)$";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
            return regex.IsMatch(input);
        }

        /// <summary>
        /// Dotted IPv4 text is parsed directly; anything else goes through DNS and the first
        /// returned address wins, which may be IPv6. An empty address list leaves the fixed default
        /// set on the first line, and a failed lookup throws from Dns.GetHostEntry.
        /// </summary>
        public static IPAddress GetIPAddress(string Host) {
            IPAddress address = IPAddress.Parse("192.168.10.100");
            if (IsIPv4(Host)) {
                address = IPAddress.Parse(Host);
            } else {
                IPHostEntry hostent = Dns.GetHostEntry(Host);
                Array x = hostent.AddressList;
                System.Collections.IEnumerator em = x.GetEnumerator();
                // The loop breaks after one step, so it only takes element 0 when there is one.
                while (em.MoveNext()) {
                    address = (IPAddress)em.Current;
                    break;
                }
            }
            return address;
        }

        /// <summary>
        /// Returns the ConnectedState flag bits, or 0 when the call fails.
        /// </summary>
        public static int IsConnectedInternet() {
            int code = 0;
            bool result = InternetGetConnectedState(out code, 0);
            // A false return is reported as 0 whatever flags were written to code.
            if (!result) code = 0;
            return code;
        }

        /// <summary>
        /// One ping, 1 s timeout; errors are logged and reported as TimedOut.
        /// </summary>
        public static IPStatus Ping(string hostNameOrAddress) {
            IPStatus IPS = IPStatus.TimedOut;
            Ping p = new Ping();
            PingOptions options = new PingOptions();
            // The reply status is returned rather than a boolean, so callers can tell Success
            // apart from other outcomes.
            options.DontFragment = true;
            string data = "abc";
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
            int timeout = 1000;

            try {
                PingReply reply = p.Send(hostNameOrAddress, timeout, buffer, options);
                IPS = reply.Status;
            } catch (Exception e) {
                Console.WriteLine(e.ToString());
            }
            p.Dispose();

            return IPS;
        }

        /// <summary>
        /// Internet reachability is judged by one ping to a fixed public host name, so a network
        /// that blocks ICMP or that host reports TimedOut.
        /// </summary>
        public static IPStatus CheckIsAlive() {
            return Ping("www.163.com");
        }

        /// <summary>
        /// Ports can repeat, since one port may be both a listener and in a connection.
        /// </summary>
        public static System.Collections.IList PortIsUsed() {
            // The result holds boxed ints in this order: TCP listener ports, then UDP listener
            // ports, then the local port of each active TCP connection.
            IPGlobalProperties ipGlobalPro = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPointTCP = ipGlobalPro.GetActiveTcpListeners();
            IPEndPoint[] ipEndPointUDP = ipGlobalPro.GetActiveUdpListeners();
            System.Collections.IList pList = new ArrayList();
            TcpConnectionInformation[] tcpConnInfo = ipGlobalPro.GetActiveTcpConnections();
            foreach (IPEndPoint port in ipEndPointTCP) {
                pList.Add(port.Port);
            }

            foreach (IPEndPoint port in ipEndPointUDP) {
                pList.Add(port.Port);
            }

            foreach (TcpConnectionInformation port in tcpConnInfo) {
                pList.Add(port.LocalEndPoint.Port);
            }

            return pList;
        }

        /// <summary>
        /// Linear scan over a fresh PortIsUsed snapshot; a port counts as taken if it appears in
        /// any of the three tables, and each call costs a full table read.
        /// </summary>
        public static bool PortIsAvailable(int port) {
            bool available = true;
            System.Collections.IList pList = PortIsUsed();
            foreach (int porta in pList) {
                if (porta == port) {
                    available = false;
                    break;
                }
            }
            return available;
        }

        /// <summary>
        /// Ports below 5000 are raised to 5000; the search stops before 60000 and returns -1 when
        /// none is free. Each check reads the OS tables again, so a port found here can be taken
        /// before it is bound.
        /// </summary>
        public static int GetFirstAvailablePort(int startPort = 5000) {
            // Example: startPort 80 starts at 5000, and startPort 59999 checks only 59999. A
            // startPort of 60000 or more skips the loop and returns -1.
            int MAX_PORT = 60000;
            int BEGIN_PORT = 5000;
            int port = (startPort < BEGIN_PORT) ? BEGIN_PORT : startPort;
            for (int i = port; i < MAX_PORT; i++) {
                if (PortIsAvailable(i))
                    return i;
            }
            return -1;
        }

        public static string GetBroadcast(string ipAddress, string subnetMask) {
            byte[] ip = System.Net.IPAddress.Parse(ipAddress).GetAddressBytes();
            byte[] subnet = System.Net.IPAddress.Parse(subnetMask).GetAddressBytes();
            for (int i = 0; i < ip.Length; i++) {
                ip[i] = (byte)(~subnet[i] | ip[i]);
            }
            return new IPAddress(ip).ToString();
        }

        /// <summary>
        /// Only the first address and first mask of each enabled adapter are used.
        /// </summary>
        public static List<string> GetBroadcastAddress() {
            List<string> listAddr = new List<string>();
            System.Management.ManagementClass mgmt = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objCol = mgmt.GetInstances();
            foreach (ManagementObject obj in objCol) {
                // Index 0 of IPAddress is paired with index 0 of IPSubnet; adapters whose first
                // address is not IPv4 are skipped.
                if (Convert.ToBoolean(obj["ipEnabled"])) {
                    if (IsIPv4((obj["IPAddress"] as string[])[0])) listAddr.Add(GetBroadcast((obj["IPAddress"] as string[])[0], (obj["IPSubnet"] as string[])[0]));
                }
            }
            return listAddr;
        }

        /// <summary>
        /// The two lists stay index-aligned. The result is true only if at least one IPv4 adapter
        /// was found.
        /// </summary>
        public static bool GetBroadcastAddress(ref List<string> localip, ref List<string> broadcast) {
            bool ret = false;
            // Both ref arguments are replaced with new lists, so lists the caller passed in are
            // neither filled nor reused.
            broadcast = new List<string>();
            localip = new List<string>();
            System.Management.ManagementClass mgmt = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objCol = mgmt.GetInstances();
            foreach (ManagementObject obj in objCol) {
                if (Convert.ToBoolean(obj["ipEnabled"])) {
                    if (IsIPv4((obj["IPAddress"] as string[])[0])) {
                        ret = true;
                        localip.Add((obj["IPAddress"] as string[])[0]);
                        broadcast.Add(GetBroadcast((obj["IPAddress"] as string[])[0], (obj["IPSubnet"] as string[])[0]));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same adapter filter as GetBroadcastAddress but returns only the addresses;
        /// NetBroadcast uses this list to choose where to open listeners.
        /// </summary>
        public static List<string> GetIPAddress() {
            List<string> listAddr = new List<string>();
            System.Management.ManagementClass mgmt = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objCol = mgmt.GetInstances();
            foreach (ManagementObject obj in objCol) {
                if (Convert.ToBoolean(obj["ipEnabled"])) {
                    if (IsIPv4((obj["IPAddress"] as string[])[0])) listAddr.Add((obj["IPAddress"] as string[])[0]);
                }
            }
            return listAddr;
        }

        public static List<string> GetIPAndBroadcastAddress() {
            List<string> listAddr = new List<string>();
            System.Management.ManagementClass mgmt = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objCol = mgmt.GetInstances();
            foreach (ManagementObject obj in objCol) {
                if (Convert.ToBoolean(obj["ipEnabled"])) {
                    if (IsIPv4((obj["IPAddress"] as string[])[0])) listAddr.Add((obj["IPAddress"] as string[])[0] + "," + GetBroadcast((obj["IPAddress"] as string[])[0], (obj["IPSubnet"] as string[])[0]));
                }
            }
            return listAddr;
        }
    }
}
