// Stand-in for the Windows WMI service behind System.Management (Mono's own throws
// NotImplementedException). It serves only the class Win32_NetworkAdapterConfiguration, and only
// what IPTrans reads: ipEnabled, IPAddress and IPSubnet, computed from this machine's real network
// interfaces. Loopback is left out, as WMI leaves it out.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                // IPv4 entries come first, as in WMI: IPAddress[0] with IPSubnet[0].
                List<string> ips = new List<string>(), masks = new List<string>();
                foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                {
                    if (ua.Address.AddressFamily != AddressFamily.InterNetwork) continue;
                    ips.Add(ua.Address.ToString());
                    masks.Add(ua.IPv4Mask.ToString());
                }
                ManagementObject obj = new ManagementObject();
                obj.values["ipEnabled"] = ni.OperationalStatus == OperationalStatus.Up && ips.Count > 0;
                obj.values["IPAddress"] = ips.Count > 0 ? ips.ToArray() : null;
                obj.values["IPSubnet"] = masks.Count > 0 ? masks.ToArray() : null;
                list.Add(obj);
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return values[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
