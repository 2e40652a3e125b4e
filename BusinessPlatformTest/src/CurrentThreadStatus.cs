namespace BusinessPlatform.Test
{
    /// <summary>
    /// 当前线程状态
    /// </summary>
    /// <param name="Status">状态</param>
    internal delegate void CurrentThreadStatus(bool Status);
}
