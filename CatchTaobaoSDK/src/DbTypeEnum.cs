namespace CatchTaobaoSDK
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DbTypeEnum
    {
        /// <summary>
        /// Access is 0, so default(DbTypeEnum) means Access.
        /// </summary>
        Access = 0,
        SqlServer = 1,
        SqlServerCe = 2
    }
}
