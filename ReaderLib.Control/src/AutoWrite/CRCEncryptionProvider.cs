namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// CRC16 校验码
    /// </summary>
    public static class CRCEncryptionProvider
    {
        /// <summary>
        /// CRC16 AOSID: 多项式 0x1021, 初值 0xFFFF, 输入输出不反转, 结果异或 0xFFFF (与 EPC Gen2 标签的 CRC-16 相同).
        /// "123456789" 的结果为 0xD64E.
        /// </summary>
        public static ushort CRC16_AOSID(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return (ushort)(crc ^ 0xFFFF);
        }
    }
}
