namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// CRC16类型
    /// </summary>
    public enum CRC16_TYPE : int
    {
        /// <summary>
        /// IBM/ARC.
        /// </summary>
        IBM,

        /// <summary>
        /// IBM/ARC测试反向.
        /// </summary>
        IBM_REVERSE,

        /// <summary>
        /// MAXIM.
        /// </summary>
        MAXIM,

        /// <summary>
        /// USB数据.
        /// </summary>
        USB,

        /// <summary>
        /// MODBUS.
        /// </summary>
        MODBUS,

        /// <summary>
        /// CCITT.
        /// </summary>
        CCITT,

        /// <summary>
        /// CCITTFALSE.
        /// </summary>
        CCITT_FALSE,

        /// <summary>
        /// CCITT查表法.
        /// </summary>
        CCITT_TABLE,

        /// <summary>
        /// X25.
        /// </summary>
        X25,

        /// <summary>
        /// XMODEM.
        /// </summary>
        XMODEM,

        /// <summary>
        /// DNP
        /// </summary>
        DNP,

        /// <summary>
        /// AOSID.
        /// </summary>
        AOSID
    };
}
