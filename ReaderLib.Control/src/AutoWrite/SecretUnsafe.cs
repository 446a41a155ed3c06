namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 密码操作回调
    /// </summary>
    /// <param name="ap"> 访问密码 </param>
    public delegate void SecretUnsafe(byte[] ap);
}
