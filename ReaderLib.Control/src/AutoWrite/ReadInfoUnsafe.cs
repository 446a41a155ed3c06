namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 读标签信息处理
    /// </summary>
    public delegate void ReadInfoUnsafe(
        byte[] ap,
        byte mb,
        byte sa,
        byte dl,
        byte sa1,
        byte dl1,
        byte sa2,
        byte dl2);
}
