/*
 * Builds and parses reader frames. ToArray lays out the header, address, code, type, payload
 * length, payload and checksum. The frame constructor checks the header, then the length, then the
 * checksum, throwing ArgumentException on the first failure, before splitting the same fields back
 * out.
 */
using System;

namespace ReaderLib.Protocol
{
    /// <summary>
    /// 协议数据包.
    /// 帧格式: 帧头 0xA5, 地址(2字节, 高字节在前), 命令码(1), 类型(1), 负载长度(2字节, 高字节在前), 负载, 校验(1).
    /// 校验为地址到负载末尾各字节之和的低字节. 应答帧的类型最高位为1, 低7位为0表示成功, 否则负载首字节为错误码.
    /// </summary>
    public class ProtocolPacket
    {
        public const byte HEADER = 0xA5;

        public ushort Address { get; set; }

        public byte Code { get; set; }

        public byte Type { get; set; }

        public byte[] Payload { get; set; }

        /// <summary>
        /// 负载长度
        /// </summary>
        public int Length
        {
            get { return Payload.Length; }
        }

        /// <summary>
        /// A packet made with no arguments has address 0xFFFF, code and type 0, and an empty
        /// payload.
        /// </summary>
        public ProtocolPacket()
            : this(0xFFFF, 0x00, 0x00)
        {
        }

        public ProtocolPacket(ushort address, byte code, byte type, byte[] payload = null)
        {
            Address = address;
            Code = code;
            Type = type;
            // A null payload becomes an empty array, so Length and ToArray do not meet null after
            // this constructor.
            Payload = payload ?? new byte[0];
        }

        /// <summary>
        /// 由收到的一帧数据生成数据包
        /// </summary>
        /// <param name="frame">完整的一帧</param>
        public ProtocolPacket(byte[] frame)
        {
            if (frame.Length < 8 || frame[0] != HEADER)
                throw new ArgumentException("Invalid frame header");
            // The 8 bytes outside the payload are the header, two address bytes, code, type, two
            // length bytes and the checksum. A frame with a 3-byte payload must be exactly 11
            // bytes.
            int length = (frame[5] << 8) | frame[6];
            if (frame.Length != length + 8)
                throw new ArgumentException("Invalid frame length");
            // The sum covers length+6 bytes from index 1, from the address through the last
            // payload byte. It wraps, so only its low byte is compared.
            if (CheckSum(frame, 1, length + 6) != frame[length + 7])
                throw new ArgumentException("Invalid frame checksum");
            Address = (ushort)((frame[1] << 8) | frame[2]);
            Code = frame[3];
            Type = frame[4];
            Payload = new byte[length];
            Array.Copy(frame, 7, Payload, 0, length);
        }

        public byte[] ToArray()
        {
            byte[] frame = new byte[Payload.Length + 8];
            frame[0] = HEADER;
            frame[1] = (byte)(Address >> 8);
            frame[2] = (byte)Address;
            frame[3] = Code;
            frame[4] = Type;
            frame[5] = (byte)(Payload.Length >> 8);
            frame[6] = (byte)Payload.Length;
            Array.Copy(Payload, 0, frame, 7, Payload.Length);
            frame[frame.Length - 1] = CheckSum(frame, 1, Payload.Length + 6);
            return frame;
        }

        private static byte CheckSum(byte[] data, int offset, int count)
        {
            byte sum = 0;
            for (int i = offset; i < offset + count; i++)
            {
                sum += data[i];
            }
            return sum;
        }
    }
}
