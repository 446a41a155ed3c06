using System;

namespace ReaderLib.Net
{
    /// <summary>
    /// Discovery of the UD WiFi module on UDP port 48899. The request is the 3 bytes FE 57 00;
    /// the reply is FE 57 01 followed by the 32-byte NetDevParamU, 35 bytes in all.
    /// </summary>
    public class NetTranW
    {
        public static int BroadcastPort { get; private set; } = 48899;//UDP端口

        public static byte[] BroadcastBytes()
        {
            return new byte[] { 0xFE, 0x57, 0x00 };
        }
    }

    public class NetDevParamWSearch
    {
        /// <summary>
        /// Accepts only 35-byte packets with header FE 57 01; the struct starts at offset 3.
        /// RemAddr is the module's IP and FiremwareVer is shown dotted. On no match IsBoardCasted
        /// stays false.
        /// </summary>
        public static BctParam InputData(BctParam iBctParam, byte[] dat)
        {
            BctParam bctParam = iBctParam;
            bctParam.IsBoardCasted = false;
            if (dat.Length == 35 && dat[0] == 0xFE && dat[1] == 0x57 && dat[2] == 0x01)
            {
                NetDevParamU netDevParam = BctConvert.BytesToStruct<NetDevParamU>(dat, 3);
                bctParam.IP = BctConvert.BytesToIP(netDevParam.RemAddr);
                bctParam.MAC = BctConvert.ByteArrayToHexString(netDevParam.MacAddr);
                bctParam.VER = BctConvert.BytesToIP(netDevParam.FiremwareVer);
                bctParam.DEV = BctConvert.BytesToAscii(netDevParam.Title, 0);
                bctParam.IsBoardCasted = true;
                bctParam.Type = BctType.UD_WIFI;
                return bctParam;
            }
            return iBctParam;
        }
    }
}
