using System;
using System.Collections.Generic;
using System.Data.Common;
namespace Renrafen.DataUtil
{
    public partial class Session : IDisposable
    {
        #region 数据库操作方法
        #region 数据库查询操作通用方法
        /// <summary>
        /// Thin wrapper, so every Session method turns sql and parms into the final SQL and
        /// DbParameter list the same way.
        /// </summary>
        private void OperateSql(string sql, object[] parms, out string optResSql, out IList<DbParameter> listParms)
        {
            #region 处理查询SQL语句问号参数的替换
            DbParameterUtil.OperateSql(sql, parms, out optResSql, out listParms);
            #endregion
        }
        #endregion
        #endregion
    }
}
