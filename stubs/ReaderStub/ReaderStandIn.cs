// Stand-in for the UHF RFID reader (a device). It answers each frame the control sends as a reader
// would, from a small simulated tag memory, on its own thread like a serial line. Not the real
// firmware: only the commands the control uses (0x22, 0x23, 0x51, 0x52, 0x82, 0x88, 0x85, 0xD8).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using ReaderLib.Protocol;

namespace ReaderStub
{
    public class ReaderStandIn
    {
        /// <summary>Reads a written tag answers before it leaves the antenna.</summary>
        public const int READS_AFTER_WRITE = 3;

        private const byte NO_TAG = 0x09, WRONG_PASSWORD = 0x16, READ_OVERRUN = 0xA3, WRITE_OVERRUN = 0xB3;

        private readonly int mCheckType;
        private readonly byte[] mCheckPwd;
        private readonly BlockingCollection<byte[]> mInbox = new BlockingCollection<byte[]>();
        private int mCurrent;

        /// <summary>The tags that pass the antenna, in order.</summary>
        public List<SimTag> Tags { get; } = new List<SimTag>();

        /// <summary>The reader's output power; 0x52 sets it.</summary>
        public int Power { get; private set; }

        /// <summary>Every frame received, in order.</summary>
        public List<ProtocolPacket> Received { get; } = new List<ProtocolPacket>();

        /// <summary>Raised on the reader's thread with each reply frame.</summary>
        public event Action<byte[]> Replied;

        public ReaderStandIn(int tagCount, int checkType, string checkPwd, int power)
        {
            for (int i = 1; i <= tagCount; i++)
                Tags.Add(new SimTag(i));
            mCheckType = checkType;
            mCheckPwd = Hex(checkPwd);
            Power = power;
            Thread thread = new Thread(Run) { IsBackground = true, Name = "reader" };
            thread.Start();
        }

        /// <summary>READER_TAGS (5), READER_CHECK_TYPE (0), READER_CHECK_PWD (hex, "5AA5"), READER_POWER (30).</summary>
        public static ReaderStandIn FromEnvironment()
        {
            return new ReaderStandIn(int.Parse(Env("READER_TAGS", "5")), int.Parse(Env("READER_CHECK_TYPE", "0")),
                Env("READER_CHECK_PWD", "5AA5"), int.Parse(Env("READER_POWER", "30")));
        }

        /// <summary>The tag now in the field, or null after the last one.</summary>
        public SimTag Current
        {
            get { return mCurrent < Tags.Count ? Tags[mCurrent] : null; }
        }

        public void Send(byte[] frame)
        {
            mInbox.Add(frame);
        }

        private void Run()
        {
            foreach (byte[] frame in mInbox.GetConsumingEnumerable())
            {
                ProtocolPacket request = new ProtocolPacket(frame);
                lock (Received)
                    Received.Add(request);
                byte error = 0;
                byte[] payload = Answer(request, ref error);
                ProtocolPacket reply = error == 0
                    ? new ProtocolPacket(request.Address, request.Code, 0x80, payload)
                    : new ProtocolPacket(request.Address, request.Code, 0x81, new[] { error });
                Replied?.Invoke(reply.ToArray());
            }
        }

        private byte[] Answer(ProtocolPacket request, ref byte error)
        {
            byte[] p = request.Payload;
            switch (request.Code)
            {
                case 0x22:
                    return Read(p, ref error);
                case 0x23:
                    return Write(p, ref error);
                case 0x51:
                    return new[] { (byte)Power };
                case 0x52:
                    Power = p[0];
                    break;
                case 0x85:
                    byte[] setting = new byte[mCheckType == 0 ? 1 : 1 + mCheckType];
                    setting[0] = (byte)mCheckType;
                    Array.Copy(mCheckPwd, 0, setting, 1, setting.Length - 1);
                    return setting;
            }
            return new byte[0];
        }

        // 0x22: ap(4), bank, word, words; bank 0x04 reads reserved, TID and user areas at once:
        // ap(4), 0x04, sa, dl (reserved), sa1, dl1 (TID), sa2, dl2 (user).
        private byte[] Read(byte[] p, ref byte error)
        {
            SimTag tag = Current;
            if (tag == null)
            {
                error = NO_TAG;
                return null;
            }
            if (!tag.Accepts(p))
            {
                error = WRONG_PASSWORD;
                return null;
            }
            List<byte> data = new List<byte>();
            byte type = 0x00;
            if (p[4] == 0x04)
            {
                type = 0x20;
                error = tag.ReadBank(0, p[5], p[6], data);
                if (error == 0)
                    error = tag.ReadBank(2, p[7], p[8], data);
                if (error == 0)
                    error = tag.ReadBank(3, p[9], p[10], data);
            }
            else
            {
                error = tag.ReadBank(p[4], p[5], p[6], data);
            }
            if (error != 0)
                return null;
            if (tag.Written && ++tag.ReadsAfterWrite >= READS_AFTER_WRITE)
                mCurrent++;
            List<byte> reply = new List<byte> { type };
            reply.AddRange(tag.PCAndEPC());
            reply.AddRange(data);
            return reply.ToArray();
        }

        // 0x23: ap(4), bank, word, words, data
        private byte[] Write(byte[] p, ref byte error)
        {
            SimTag tag = Current;
            if (tag == null)
                error = NO_TAG;
            else if (!tag.Accepts(p))
                error = WRONG_PASSWORD;
            else if ((p[5] + p[6]) * 2 > tag.Banks[p[4]].Length || p.Length < 7 + p[6] * 2)
                error = WRITE_OVERRUN;
            else
            {
                Array.Copy(p, 7, tag.Banks[p[4]], p[5] * 2, p[6] * 2);
                if (p[4] == 1)
                    tag.Written = true;
            }
            return null;
        }

        private static string Env(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        private static byte[] Hex(string s)
        {
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }

        /// <summary>
        /// One tag's memory: bank 0 reserved (kill + access password), bank 1 EPC (CRC, PC, up to
        /// 31 words), bank 2 TID (6 words), bank 3 user (none).
        /// </summary>
        public class SimTag
        {
            public readonly byte[][] Banks = { new byte[8], new byte[66], new byte[12], new byte[0] };
            public bool Written;
            public int ReadsAfterWrite;

            public SimTag(int serial)
            {
                // PC 0x3000: 6 words of factory EPC, E2 00 ... serial; TID E2 80 11 60 ... serial.
                byte[] epc = Hex("3000E20000000000000000" + serial.ToString("X6"));
                Array.Copy(epc, 0, Banks[1], 2, epc.Length);
                byte[] tid = Hex("E28011602000" + (0x100000 + serial).ToString("X12"));
                Array.Copy(tid, Banks[2], 12);
            }

            public byte[] AccessPassword
            {
                get { byte[] ap = new byte[4]; Array.Copy(Banks[0], 4, ap, 0, 4); return ap; }
            }

            /// <summary>A non-zero password in the request must match the tag's own.</summary>
            public bool Accepts(byte[] p)
            {
                bool zero = p[0] == 0 && p[1] == 0 && p[2] == 0 && p[3] == 0;
                byte[] ap = AccessPassword;
                return zero || (p[0] == ap[0] && p[1] == ap[1] && p[2] == ap[2] && p[3] == ap[3]);
            }

            public byte ReadBank(int bank, int word, int words, List<byte> data)
            {
                if ((word + words) * 2 > Banks[bank].Length)
                    return READ_OVERRUN;
                for (int i = word * 2; i < (word + words) * 2; i++)
                    data.Add(Banks[bank][i]);
                return 0;
            }

            /// <summary>PC followed by as many EPC words as the PC's top five bits say.</summary>
            public byte[] PCAndEPC()
            {
                byte[] b = new byte[2 + (Banks[1][2] >> 3) * 2];
                Array.Copy(Banks[1], 2, b, 0, b.Length);
                return b;
            }

            public string EPC
            {
                get { byte[] b = PCAndEPC(); return BitConverter.ToString(b, 2).Replace("-", ""); }
            }
        }
    }
}
