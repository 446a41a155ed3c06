namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 读指定区域处理
    /// </summary>
    public delegate void ReadDataUnsafe(byte[] ap, byte mb, byte sa, byte dl);
}
