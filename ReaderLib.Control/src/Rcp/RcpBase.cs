/*
 * Turns a read-tag reply payload into a TagInfo, splitting off the type, PC and EPC and keeping
 * the rest as raw data.
 */
using System;
using ReaderLib.Protocol;
using ReaderLib.Tag;

namespace ReaderLib.Rcp
{
    /// <summary>
    /// 读卡器应答解析
    /// </summary>
    public class RcpBase
    {
        /// <summary>
        /// 解析读标签应答(0x22): 标签类型(1), PC(2), EPC(字数为PC高5位), 读取的数据
        /// </summary>
        public static TagInfo ParsePacket(ProtocolPacket packet)
        {
            byte[] payload = packet.Payload;
            TagInfo tagInfo = new TagInfo();
            tagInfo.TagType = payload[0];
            tagInfo.PCBytes = new byte[2];
            Array.Copy(payload, 1, tagInfo.PCBytes, 0, 2);
            // Example: a first PC byte of 0x30 gives 0x30 >> 3 = 6 words, so 12 EPC bytes starting
            // at offset 3.
            int epcLength = (payload[1] >> 3) * 2;
            tagInfo.EPCBytes = new byte[epcLength];
            Array.Copy(payload, 3, tagInfo.EPCBytes, 0, epcLength);
            tagInfo.DataBytes = new byte[payload.Length - 3 - epcLength];
            Array.Copy(payload, 3 + epcLength, tagInfo.DataBytes, 0, tagInfo.DataBytes.Length);
            return tagInfo;
        }
    }
}
