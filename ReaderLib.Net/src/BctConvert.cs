/*
 * Static helpers for the device wire formats. They marshal structs to and from bytes, build
 * command frames with an additive checksum and check that checksum, convert byte runs to and from
 * IP, port, hex and text strings, validate strings by regular expression, and compute a CRC-16.
 * Several helpers swallow index errors and return zero-filled or false results instead of
 * throwing.
 */
namespace ReaderLib.Net {
    using System;
    using System.Text;
    using System.Security.Cryptography;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    public class BctConvert {
        /// <summary>
        /// 从byte数组转换到结构体
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public static T BytesToStruct<T>(byte[] body) {
            return BytesToStruct<T>(body, 0);
        }

        /// <summary>
        /// 从byte数组转换到结构体
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public static T BytesToStruct<T>(byte[] body, int start) {
            // Copies Marshal.SizeOf(T) bytes from body at start into unmanaged memory and marshals
            // them into T. Fewer bytes than that after start make Marshal.Copy throw, and the
            // buffer is freed in finally either way.
            object obj = null;
            int rawsize = Marshal.SizeOf(typeof(T));
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            try {
                Marshal.Copy(body, start, buffer, rawsize);
                obj = Marshal.PtrToStructure(buffer, typeof(T));
            } finally {
                Marshal.FreeHGlobal(buffer);
            }
            return (T)obj;
        }

        /// <summary>
        /// 结构体转换成byte数组
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public static byte[] StructToBytes<T>(T packet) {
            // The length is the marshalled size of T, which follows its layout attributes and can
            // differ from the managed field sizes.
            int datasize = Marshal.SizeOf(typeof(T));
            byte[] data = new byte[datasize];
            IntPtr buffer = Marshal.AllocHGlobal(datasize);
            try {
                // The block is freshly allocated and holds nothing to free, so fDeleteOld is false.
                Marshal.StructureToPtr(packet, buffer, false);
                Marshal.Copy(buffer, data, 0, datasize);
            } finally {
                Marshal.FreeHGlobal(buffer);
            }
            return data;
        }

        /// <summary>
        /// 将数据帧打包
        /// </summary>
        /// <param name="nHead">包头</param>
        /// <param name="nAddr">地址</param>
        /// <param name="nCmd">命令码。也叫功能码</param>
        /// <param name="nMsg">消息代码</param>
        /// <param name="ArgByte">参数</param>
        /// <returns></returns>
        public static byte[] BuildCmdPacketByte(byte nHead, int nAddr, byte nCmd, byte nMsg, byte[] ArgByte) {
            List<byte> param = new List<byte>();
            byte len;
            if (ArgByte != null) {
                // Only the low 8 bits of the argument count fit in the length byte.
                len = (byte)ArgByte.Length;
            } else {
                len = 0;
            }
            // Frame layout: head, address low byte then high byte, command, message, argument
            // length, arguments, checksum; nAddr 0x0102 is sent as 0x02, 0x01.
            param.Add(nHead); //包头
            param.Add((byte)(nAddr)); //地址
            param.Add((byte)(nAddr >> 8));
            param.Add(nCmd); //命令码
            param.Add(nMsg); //消息代码
            param.Add(len); //参数长度

            if (len > 0)
                param.AddRange(ArgByte); //写入参数

            // The checksum covers every byte before it, so all bytes of the finished frame sum to
            // 0 modulo 256.
            param.Add((byte)(XOR(param, 0, param.Count)));//校验和

            return param.ToArray();
        }

        public static string BytesToAscii(byte[] bytArray, int start = 0) {
            // Stops at the first zero byte or the array end, so a zero-padded field yields just
            // its text, decoded with Encoding.Default.
            int i;
            for (i = start; i < bytArray.Length; i++)
                if (bytArray[i] == 0)
                    break;
            return Encoding.Default.GetString(bytArray, start, i - start);
        }

        public static string BytesToIP(byte[] bytArray, int start = 0, bool reverse = false) {
            if (bytArray == null) {
                return "0.0.0.0";
            }
            if (reverse)
                return (bytArray[start + 3]) + "." +
                            (bytArray[start + 2]) + "." +
                            (bytArray[start + 1]) + "." +
                            (bytArray[start]);
            else
                return (bytArray[start]) + "." +
                            (bytArray[start + 1]) + "." +
                            (bytArray[start + 2]) + "." +
                            (bytArray[start + 3]);
        }

        public static int BytesToPort(byte[] bytArray, int start = 0, bool reverse = false) {
            // Big-endian by default: {0x1F,0x90} gives 8080, while reverse reads the low byte
            // first and gives 36895.
            if (reverse)
                return (bytArray[start] + bytArray[start + 1] * 256);
            else
                return (bytArray[start] * 256 + bytArray[start + 1]);
        }

        public static byte[] IPToBytes(string ip, bool reverse = false) {
            byte[] bytIP = new byte[4];
            // Empty parts from repeated dots are dropped. Fewer than four parts throw
            // IndexOutOfRangeException, and a part over 255 makes Convert.ToByte throw.
            string[] ips = ip.Trim().Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            if (reverse) {
                bytIP[0] = Convert.ToByte(ips[3]);
                bytIP[1] = Convert.ToByte(ips[2]);
                bytIP[2] = Convert.ToByte(ips[1]);
                bytIP[3] = Convert.ToByte(ips[0]);
                return bytIP;
            } else {
                bytIP[0] = Convert.ToByte(ips[0]);
                bytIP[1] = Convert.ToByte(ips[1]);
                bytIP[2] = Convert.ToByte(ips[2]);
                bytIP[3] = Convert.ToByte(ips[3]);
                return bytIP;
            }
        }

        public static byte[] PortToBytes(string ipport, bool reverse = false) {
            byte[] bytName = new byte[2];
            // Port 8080 gives {0x1F,0x90}, or {0x90,0x1F} with reverse; a port above 65535 makes
            // Convert.ToByte throw.
            int port = Convert.ToInt32(ipport);
            if (reverse) {
                bytName[0] = Convert.ToByte(port % 256);
                bytName[1] = Convert.ToByte(port / 256);
                return bytName;
            } else {
                bytName[0] = Convert.ToByte(port / 256);
                bytName[1] = Convert.ToByte(port % 256);
                return bytName;
            }
        }
        
        public static string GetRandomMac() {
            Random Rnd = new Random();
            // Random.Next excludes its upper bound, so the suffix lies in 0x00FFFF..0xFFFFFE and
            // becomes six uppercase hex digits after the fixed prefix, 12 characters in all.
            int suffix = Rnd.Next(0x00ffff, 0xffffff);
            byte[] suffixBytes = new byte[3];
            suffixBytes[0] = (byte)(suffix >> 16);
            suffixBytes[1] = (byte)(suffix >> 8);
            suffixBytes[2] = (byte)suffix;
            string tmp = BctConvert.ByteArrayToHexString(suffixBytes);

            return "5E45A2" + tmp.Replace(" ", "");
        }

        public static bool IsIPv4(string input) {
            string pattern = @"^(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)$";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
            return regex.IsMatch(input);
        }

        public static bool IsHex(string input) {
            // An empty string, or one with spaces, returns false.
            string pattern = @"^[A-Fa-f0-9]+$";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
            return regex.IsMatch(input);
        }

        public static string ByteArrayToHexString(byte[] bytArray) {
            StringBuilder HexString = new StringBuilder(bytArray.Length * 3);
            foreach (byte singlebyte in bytArray) {
                try {
                    // Two uppercase digits per byte, no separator: {0x0A,0xFF} gives "0AFF".
                    HexString.Append(Convert.ToString(singlebyte, 16).PadLeft(2, '0'));
                } catch { }
            }
            return HexString.ToString().ToUpper();
        }

        public static string ByteArrayToHexString(char[] bytArray) {
            StringBuilder HexString = new StringBuilder(bytArray.Length * 3);
            foreach (char singlechar in bytArray) {
                byte singlebyte = (byte)singlechar;
                try {
                    HexString.Append(Convert.ToString(singlebyte, 16).PadLeft(2, '0'));
                } catch { }
            }
            return HexString.ToString().ToUpper();
        }

        public static string ByteArrayToHexString(byte[] bytes, int index, int count) {
            try {
                string str = "";
                for (int i = 0; i < count; i++) {
                    str += bytes[i + index].ToString("X2");
                }
                return str;
            } catch (Exception ex) {
                // Any failure, such as index plus count passing the array end, is rethrown as a
                // plain Exception with only the original message.
                throw new Exception(ex.Message);
            }
        }

        public static byte[] HexStringToByteArray(string str) {
            try {
                // Spaces are removed before the even-length check, so "0A 1b" gives {0x0A,0x1B}. A
                // non-hex pair fails in Convert.ToByte and is rethrown the same way.
                str = str.Replace(" ", "");
                if ((str.Length & 1) > 0) throw new Exception("string length must be even");
                byte[] sor = new byte[str.Length / 2];
                for (int i = 0; i < str.Length; i+=2) {
                    sor[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);
                }
                return sor;
            } catch (Exception ex) {
                throw new Exception(ex.Message);
            }
        }

        public static int XOR(byte[] buffer, int start, int size) {
            // Sums the bytes modulo 256 and returns what brings the total back to 0. For example,
            // 0x10 and 0xF5 sum to 0x105, wrap to 5, and return 251 (0xFB). A zero sum returns 0,
            // so results stay within 0–255.
            int xor = 0;
            //以下针对xor<256的情况
            for (int i = start; i < (start + size); i++) {
                xor += buffer[i];
                if (xor >= 256) xor -= 256;
            }
            return ((xor == 0) ? 0 : (256 - xor));
        }

        /// <summary>
        /// Same checksum as the array overload; BuildCmdPacketByte uses this one.
        /// </summary>
        public static int XOR(List<byte> buffer, int start, int size) {
            int xor = 0;
            //以下针对xor<256的情况
            for (int i = start; i < (size + start); i++) {
                xor += buffer[i];
                if (xor >= 256) xor -= 256;
            }
            return ((xor == 0) ? 0 : (256 - xor));
        }

        public static bool XOR(List<byte> buffer, int size) {
            try{
                // Checks that byte size-1 equals the checksum of the bytes before it;
                // {0x01,0x02,0xFD} passes because 1+2+253 is 256. A size of 0, a negative size, or
                // a size larger than the list throws inside the try and returns false.
                byte[] t = new byte[size];
                for(int i=0; i<t.Length; i++){
                    t[i] = buffer[i];
                }
                if (XOR(t, 0, t.Length - 1) == t[t.Length - 1]) return true;
            } catch { }
            return false;
        }

        public static int XAND(List<byte> buffer, int start, int size) {
            // A plain sum modulo 256, without the negation XOR applies; 0x10 and 0xF5 give 5.
            int xand = 0;
            //以下针对xor<256的情况
            for (int i = start; i < (size + start); i++) {
                xand += buffer[i];
                if (xand >= 256) xand -= 256;
            }
            return ((xand == 0) ? 0 : (xand));
        }

        public static int CRC(byte[] buffer) {
            //高位CRC寄存器预置值
            byte CRCH = 0xff;
            //低位CRC寄存器预置值
            byte CRCL = 0xff;
            //余式
            ushort CRC = 0;
            //根式0xA001
            //SIO格式
            for (int index = 0; index < buffer.Length; index++) {
                // A CRC-16 with reflected polynomial 0xA001 and register preset 0xFFFF. Each data
                // byte is XORed into the register's low byte, then eight right shifts each XOR in
                // 0xA001 when a 1 bit falls out.
                CRC = (ushort)((CRCH << 8) | (buffer[index] ^ CRCL));
                for (int Step = 0; Step < 8; Step++) {
                    if ((CRC % 2) == 1) {
                        CRC >>= 1;
                        CRC ^= (0xa001);
                    } else {
                        CRC >>= 1;
                    }
                }
                CRCH = (byte)(CRC >> 8);
                CRCL = (byte)(CRC);
            }
            // The two bytes of the final register are swapped, so register 0x1234 returns 0x3412.
            // An empty buffer never enters the loop and returns 0, not the preset.
            return (ushort)((CRC << 8) | (CRC >> 8));
        }

        /// <summary>
        /// Same algorithm and byte swap as CRC(byte[]), over size bytes from start.
        /// </summary>
        public static int CRC(byte[] buffer, int start, int size) {
            //高位CRC寄存器预置值
            byte CRCH = 0xff;
            //低位CRC寄存器预置值
            byte CRCL = 0xff;
            //余式
            ushort CRC = 0;
            //根式0xA001
            //SIO格式
            for (int index = start; index < (start + size); index++) {
                CRC = (ushort)((CRCH << 8) | (buffer[index] ^ CRCL));
                for (int Step = 0; Step < 8; Step++) {
                    if ((CRC % 2) == 1) {
                        CRC >>= 1;
                        CRC ^= (0xa001);
                    } else {
                        CRC >>= 1;
                    }
                }
                CRCH = (byte)(CRC >> 8);
                CRCL = (byte)(CRC);
            }
            return (ushort)((CRC << 8) | (CRC >> 8));
        }

        /// <summary>
        /// Same as CRC(byte[]), read from a list.
        /// </summary>
        public static int CRC(List<byte> buffer) {
            //高位CRC寄存器预置值
            byte CRCH = 0xff;
            //低位CRC寄存器预置值
            byte CRCL = 0xff;
            //余式
            ushort CRC = 0;
            //根式0xA001
            //SIO格式
            for (int index = 0; index < buffer.Count; index++) {
                CRC = (ushort)((CRCH << 8) | (buffer[index] ^ CRCL));
                for (int Step = 0; Step < 8; Step++) {
                    if ((CRC % 2) == 1) {
                        CRC >>= 1;
                        CRC ^= (0xa001);
                    } else {
                        CRC >>= 1;
                    }
                }
                CRCH = (byte)(CRC >> 8);
                CRCL = (byte)(CRC);
            }
            return (ushort)((CRC << 8) | (CRC >> 8));
        }

        /// <summary>
        /// Same as CRC(byte[]), over a range of the list.
        /// </summary>
        public static int CRC(List<byte> buffer, int start, int size) {
            //高位CRC寄存器预置值
            byte CRCH = 0xff;
            //低位CRC寄存器预置值
            byte CRCL = 0xff;
            //余式
            ushort CRC = 0;
            //根式0xA001
            //SIO格式
            for (int index = start; index < (start + size); index++) {
                CRC = (ushort)((CRCH << 8) | (buffer[index] ^ CRCL));
                for (int Step = 0; Step < 8; Step++) {
                    if ((CRC % 2) == 1) {
                        CRC >>= 1;
                        CRC ^= (0xa001);
                    } else {
                        CRC >>= 1;
                    }
                }
                CRCH = (byte)(CRC >> 8);
                CRCL = (byte)(CRC);
            }
            return (ushort)((CRC << 8) | (CRC >> 8));
        }

        public static byte[] GetData(List<byte> bytArray, int start, int length) {
            // An index past the source is swallowed and the remaining bytes stay 0. For a 5-byte
            // source, start 3 and length 4 give {b[3], b[4], 0, 0}. A negative length throws,
            // because the array is created before the try.
            byte[] data = new byte[length];
            try {
                for (int i = 0; i < data.Length; i++) {
                    data[i] = bytArray[start + i];
                }
            } catch { }
            return data;
        }

        public static byte[] GetData(byte[] bytArray, int start, int length) {
            // Same behaviour as the list overload.
            byte[] data = new byte[length];
            try {
                for (int i = 0; i < data.Length; i++) {
                    data[i] = bytArray[start + i];
                }
            } catch { }
            return data;
        }
    }
}
