/*
 * Holds the PC, EPC, TID and access bytes of one tag as arrays and shows them as uppercase hex
 * strings. Its static methods convert between hex text and bytes for any caller.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ReaderLib.Tag
{
    /// <summary>
    /// 标签信息
    /// </summary>
    public class TagInfo
    {
        /// <summary>
        /// 标签类型, 第5到7位为1时数据区以4字节访问密码开头, 其后为TID
        /// </summary>
        public byte TagType { get; set; }

        public byte[] PCBytes { get; set; }

        public byte[] EPCBytes { get; set; }

        public byte[] TIDBytes { get; set; }

        /// <summary>
        /// Only SetACCESSBytes fills this field, so ACCESSString is empty until it is called.
        /// </summary>
        private byte[] mACCESSBytes;

        /// <summary>
        /// 读取到的数据区
        /// </summary>
        public byte[] DataBytes { get; set; }

        public string PCString
        {
            get { return ByteArrayToHexString(PCBytes); }
        }

        public string EPCString
        {
            get { return ByteArrayToHexString(EPCBytes); }
        }

        public string TIDString
        {
            get { return ByteArrayToHexString(TIDBytes); }
        }

        public string ACCESSString
        {
            get { return ByteArrayToHexString(mACCESSBytes); }
        }

        public void SetTIDBytes(byte[] src, int offset, int count)
        {
            // Copies the range, so later changes to src do not reach TIDBytes. An out-of-range
            // offset or count makes Array.Copy throw.
            TIDBytes = new byte[count];
            Array.Copy(src, offset, TIDBytes, 0, count);
        }

        public void SetACCESSBytes(byte[] src, int offset, int count)
        {
            mACCESSBytes = new byte[count];
            Array.Copy(src, offset, mACCESSBytes, 0, count);
        }

        /// <summary>
        /// 16进制字符串转字节数组, 忽略空格
        /// </summary>
        public static byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            // An odd count of hex digits drops the last one. A pair that is not hex makes
            // Convert.ToByte throw FormatException.
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            }
            return buffer;
        }

        /// <summary>
        /// 字节数组转大写16进制字符串, 无空格; null 为空字符串
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            if (data == null)
                return "";
            return ByteArrayToHexString(data, 0, data.Length);
        }

        public static string ByteArrayToHexString(byte[] data, int index, int count)
        {
            StringBuilder sb = new StringBuilder(count * 2);
            for (int i = index; i < index + count; i++)
            {
                // Example: { 0x0A, 0xFF } becomes "0AFF".
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 是否为非空的16进制字符串
        /// </summary>
        public static bool IsHex(string s)
        {
            // The + needs at least one digit, so an empty string gives false.
            return Regex.IsMatch(s, "^[0-9A-Fa-f]+$");
        }
    }
}
