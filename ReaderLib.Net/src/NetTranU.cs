using System;

namespace ReaderLib.Net
{
    /// <summary>
    /// Discovery of the UD network module on UDP port 1500. The request is the 3 bytes FE 55 00;
    /// the reply is FE 55 01 followed by the 32-byte NetDevParamU, 35 bytes in all.
    /// </summary>
    public class NetTranU
    {
        public static int BroadcastPort { get; private set; } = 1500;//UDP端口

        public static byte[] BroadcastBytes()
        {
            return new byte[] { 0xFE, 0x55, 0x00 };
        }
    }

    public class NetDevParamUSearch
    {
        /// <summary>
        /// Accepts only 35-byte packets with header FE 55 01; the struct starts at offset 3.
        /// RemAddr is the module's IP and FiremwareVer is shown dotted. On no match IsBoardCasted
        /// stays false.
        /// </summary>
        public static BctParam InputData(BctParam iBctParam, byte[] dat)
        {
            return InputData(iBctParam, dat, 0x55, BctType.UD_NET);
        }

        /// <summary>
        /// The UD reply of either kind: FE, head, 01, then NetDevParamU; type is the kind it gives.
        /// </summary>
        internal static BctParam InputData(BctParam iBctParam, byte[] dat, byte head, BctType type)
        {
            BctParam bctParam = iBctParam;
            bctParam.IsBoardCasted = false;
            if (dat.Length == 35 && dat[0] == 0xFE && dat[1] == head && dat[2] == 0x01)
            {
                NetDevParamU netDevParam = BctConvert.BytesToStruct<NetDevParamU>(dat, 3);
                bctParam.IP = BctConvert.BytesToIP(netDevParam.RemAddr);
                bctParam.MAC = BctConvert.ByteArrayToHexString(netDevParam.MacAddr);
                bctParam.VER = BctConvert.BytesToIP(netDevParam.FiremwareVer);
                bctParam.DEV = BctConvert.BytesToAscii(netDevParam.Title, 0);
                bctParam.IsBoardCasted = true;
                bctParam.Type = type;
                return bctParam;
            }
            return iBctParam;
        }
    }
}
