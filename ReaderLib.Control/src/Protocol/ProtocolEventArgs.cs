/*
 * Wraps one outgoing frame so it can be raised through ProtocolEventHandler; the array is stored
 * as given, not copied.
 */
using System;

namespace ReaderLib.Protocol
{
    /// <summary>
    /// 待发送给读卡器的一帧数据
    /// </summary>
    public class ProtocolEventArgs : EventArgs
    {
        public byte[] Frame { get; private set; }

        public ProtocolEventArgs(byte[] frame)
        {
            Frame = frame;
        }
    }

    public delegate void ProtocolEventHandler(object sender, ProtocolEventArgs e);
}
