namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 自动写标签信息
    /// </summary>
    public class AutoTagInfo
    {
        /// <summary>
        /// 待写EPC
        /// </summary>
        public string standbyepc;

        /// <summary>
        /// 访问密码
        /// </summary>
        public string access;

        /// <summary>
        /// 校验码类型
        /// </summary>
        public int encrypt_type;

        /// <summary>
        /// 校验码密码
        /// </summary>
        public string encrypt_pwd;

        /// <summary>
        /// 操作用访问密码
        /// </summary>
        public byte[] ap;

        public string pc;

        public string epc;

        public string tid;

        /// <summary>
        /// 存储区
        /// </summary>
        public byte mb;

        /// <summary>
        /// 起始地址(字)
        /// </summary>
        public byte sa;

        /// <summary>
        /// 数据长度(字)
        /// </summary>
        public byte dl;

        /// <summary>
        /// 写入数据
        /// </summary>
        public byte[] dt;

        /// <summary>
        /// 最后一次操作的错误码
        /// </summary>
        public int error_status;

        /// <summary>
        /// 连续失败次数
        /// </summary>
        public int error_count;
    }
}
