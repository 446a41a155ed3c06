/*
 * Holds one discovered device: its local and remote endpoints, a BctType with a short code, and
 * identity strings. BctBroadcast checks IsBoardCasted after each parser. The two Match overloads
 * supply the identity it uses to find duplicates and look records up.
 */
namespace ReaderLib.Net {
    using System;
    using System.Windows.Forms;
    using System.Net;

    public class BctParam {
        public IPEndPoint LocalIPE;
        public IPEndPoint RemoteIPE;

        public string TypeString {
            get {
                // BctType.NON, and any value not listed, map to "NON".
                switch (Type) {
                    case BctType.UD_WIFI: 
                        return "W";
                    case BctType.UD_NET:
                        return "U";
                    case BctType.AD_WIFI:
                        return "A";
                    case BctType.AD_CAM:
                        return "C";
                    case BctType.AD_NET:
                        return "N";
                    case BctType.MJ_NET:
                        return "M";
                    case BctType.ZL_NET:
                        return "Z";
                    case BctType.CH_NET9121:
                        return "H";
                    default:
                        return "NON";
                }
            }
        }
        public BctType Type = BctType.NON;
        public bool IsBoardCasted = false;
        public string IP = "";
        public string MAC = "";
        public string DEV = "";
        public string VER = "";
        /// <summary>
        /// No constructor and not SetInfo sets REV, so it stays "" unless assigned directly.
        /// </summary>
        public string REV = "";

        /// <summary>
        /// Leaves LocalIPE and RemoteIPE null, so calling Match on such a record throws
        /// NullReferenceException.
        /// </summary>
        public BctParam() { }

        public BctParam(BctType type) {
            Type = type;
            IP = "";
            MAC = "";
            DEV = "";
            VER = "";
            IsBoardCasted = false;
        }

        public BctParam(BctType type, IPEndPoint localPoint, IPEndPoint endPoint) {
            Type = type;
            LocalIPE = localPoint;
            RemoteIPE = endPoint;
            IP = "";
            MAC = "";
            DEV = "";
            VER = "";
            IsBoardCasted = false;
        }

        /// <summary>
        /// Leaves IsBoardCasted, the endpoints and REV unchanged.
        /// </summary>
        public void SetInfo(BctType type, string ip, string mac, string dev, string ver) {
            Type = type;
            IP = ip;
            MAC = mac;
            DEV = dev;
            VER = ver;
        }

        public bool Match(IPEndPoint remoteEP, string mac) {
            // The MAC must match exactly, case included. Addresses are compared by their string
            // forms, and the port must match as well.
            if ((MAC == mac) && (RemoteIPE.Address.ToString() == remoteEP.Address.ToString()) && (RemoteIPE.Port == remoteEP.Port)) {
                return true;
            }
            return false;
        }

        public bool Match(string remoteip, string mac) {
            // Compares address and MAC only, so records for one device on different ports all
            // match.
            if ((MAC == mac) && (RemoteIPE.Address.ToString() == remoteip)) {
                return true;
            }
            return false;
        }
    }

}
