namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 锁定或解锁回调.
    /// </summary>
    public delegate void LockUnsafe(byte[] ap, byte[] dt);
}
