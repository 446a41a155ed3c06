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
        /// Accepts only 35-byte packets with header FE 57 01, read as NetDevParamUSearch reads its
        /// own.
        /// </summary>
        public static BctParam InputData(BctParam iBctParam, byte[] dat)
        {
            return NetDevParamUSearch.InputData(iBctParam, dat, 0x57, BctType.UD_WIFI);
        }
    }
}
