namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 字符串动作处理
    /// </summary>
    public delegate void ActionStringUnsafe(string datString);
}
