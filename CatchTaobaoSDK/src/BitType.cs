namespace CatchTaobaoSDK
{
    /// <summary>
    /// 操作系统位数
    /// </summary>
    public enum BitType
    {
        /// <summary>
        /// Each value equals its bit count, so casting to int yields 32 or 16.
        /// </summary>
        Bit32 = 32,
        Bit16 = 16
    }
}
