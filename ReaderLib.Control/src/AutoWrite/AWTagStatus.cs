namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 标签状态
    /// </summary>
    public enum AWTagStatus
    {
        /// <summary>
        /// 标签状态
        /// </summary>
        TAG_NON,

        /// <summary>
        /// 标签正常
        /// </summary>
        TAG_OK,

        /// <summary>
        /// 标签错误
        /// </summary>
        TAG_ERROR,

        /// <summary>
        /// 标签类型掩码.
        /// </summary>
        TAG_TYPE_MASK = 0xFF00,

        /// <summary>
        /// 标签动作掩码.
        /// </summary>
        TAG_ACTION_MASK = 0x00FF,

        /// <summary>
        /// 读多个标签.
        /// </summary>
        TAG_READ = 0x0100,

        /// <summary>
        /// 读多个标签-备用.
        /// </summary>
        TAG_READ2 = 0x0200,

        /// <summary>
        /// 选择某指定标签.
        /// </summary>
        TAG_SELECT = 0x0300,

        /// <summary>
        /// 选择某指定标签-备用.
        /// </summary>
        TAG_SELECT2 = 0x0400,

        /// <summary>
        /// 清除选择标签.
        /// </summary>
        TAG_CLEAR = 0x0500,

        /// <summary>
        /// 清除选择标签-备用.
        /// </summary>
        TAG_CLEAR2 = 0x0600,

        /// <summary>
        /// 读标签数据.
        /// </summary>
        TAG_READ_DATA = 0x0700,

        /// <summary>
        /// 读标签数据-备用.
        /// </summary>
        TAG_READ_DATA2 = 0x0800,

        /// <summary>
        /// 写标签数据.
        /// </summary>
        TAG_WRITE_DATA = 0x0900,

        /// <summary>
        /// 写标签数据-备用.
        /// </summary>
        TAG_WRITE_DATA2 = 0x0A00,

        /// <summary>
        /// 读标签信息.
        /// </summary>
        TAG_READ_INFO = 0x0B00,

        /// <summary>
        /// 读标签信息-备用.
        /// </summary>
        TAG_READ_INFO2 = 0x0C00,

        /// <summary>
        /// 写访问密码.
        /// </summary>
        TAG_WRITE_ACCESS = 0x0D00,

        /// <summary>
        /// 写访问密码-备用.
        /// </summary>
        TAG_WRITE_ACCESS2 = 0x0E00,

        /// <summary>
        /// 读标签TID.
        /// </summary>
        TAG_READ_TID = 0x0F00,

        /// <summary>
        /// 读标签TID-备用.
        /// </summary>
        TAG_READ_TID2 = 0x1000,

        /// <summary>
        /// 锁定.
        /// </summary>
        TAG_LOCK = 0x1100,

        /// <summary>
        /// 锁定-备用.
        /// </summary>
        TAG_LOCK2 = 0x1200,

        /// <summary>
        /// 解锁.
        /// </summary>
        TAG_UNLOCK = 0x1300,

        /// <summary>
        /// 解锁-备用.
        /// </summary>
        TAG_UNLOCK2 = 0x1400,

        /// <summary>
        /// 写标签密码.
        /// </summary>
        TAG_WRITE_SECRET = 0x1500,

        /// <summary>
        /// 写标签密码-备用.
        /// </summary>
        TAG_WRITE_SECRET2 = 0x1600,

        /// <summary>
        /// 工作结束(读卡器最低层使用).
        /// </summary>
        TAG_OVER = 0xFF00
    };
}
