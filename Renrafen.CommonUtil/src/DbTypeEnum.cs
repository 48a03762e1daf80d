namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据库类型；Mysql 即 MySql，Sql、MsSql 即 SqlServer，OleDb 即 Access
    /// </summary>
    public enum DbTypeEnum
    {
        Access = 0,
        SqlServer = 1,
        SqlServerCe = 2,
        MySql = 3,
        SqlLite = 4,
        Mysql = MySql,
        Sql = SqlServer,
        MsSql = SqlServer,
        OleDb = Access
    }
}
