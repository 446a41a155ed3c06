namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 写标签数据
    /// </summary>
    public delegate void WriteDataUnsafe(
        byte[] ap,
        byte mb,
        byte sa,
        byte dl,
        byte[] dt);
}
