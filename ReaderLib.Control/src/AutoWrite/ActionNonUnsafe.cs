namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 无动作处理
    /// </summary>
    public delegate void ActionNonUnsafe();
}
