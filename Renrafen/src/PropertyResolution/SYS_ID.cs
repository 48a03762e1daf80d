namespace PropertyResolution
{
    /// <summary>
    /// 平台ID（Sys_sysSort.Sysid）
    /// </summary>
    internal enum SYS_ID
    {
        TB = 1,
        Vdian = 18,
        MGJ = 20,
        PddSys = 26
    }
}
