using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

using Renrafen.CommonUtil;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;
using System.Collections;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 获取各种数据库提供程序的参数、数据库类型转换工具类
    /// </summary>
    public class DbParameterUtil
    {
        /// <summary>
        /// 处理参数化SQL语句，生成新语句输出，并且生成参数列表    注意：以后生成存储过程的所有类都不要改变里面参数的顺序。
        /// </summary>
        /// <param name="sql">不带参数的SQL语句</param>
        /// <param name="optResSql">经处理的SQL语句</param>
        /// <param name="listParms">参数列表</param>
        internal static void OperateSql(string sql, object[] parms, out string optResSql, out IList<DbParameter> listParms)
        {
            optResSql = sql;
            listParms = new System.Collections.Generic.List<DbParameter>();

            if (parms == null || sql == null)
                return;

            //"?"参数按出现的次序即{0}、{1}……；不带参数的语句照原样使用
            if (parms.Length > 0 && optResSql.IndexOf("{0}") < 0)
            {
                string[] pieces = optResSql.Split('?');
                for (int i = 1; i < pieces.Length; i++)
                {
                    pieces[i] = "{" + (i - 1).ToString() + "}" + pieces[i];
                }
                optResSql = string.Concat(pieces);
            }

            string preLikStr = null;
            string curLikeStr = null;
            DbParameter newParm = null;
            string sqlOpr = null;
            int maxYouHua = 1000;
            for (int i = 0; i < maxYouHua; i++)
            {
                preLikStr = "{" + i.ToString() + "}";
                if (optResSql.IndexOf(preLikStr) < 0)
                {
                    break;
                }
                if (parms.Length == i)
                {
                    throw new Exception("参数数组长度不够");
                }
                if (null != parms[i])
                {
                    curLikeStr = "@NewDbParameter" + i.ToString();
                    newParm = DbParameterUtil.GetDbParameter(curLikeStr, parms[i]);
                    listParms.Add(newParm);
                    optResSql = optResSql.Replace(preLikStr, curLikeStr + " ");
                }
                else
                {
                    sqlOpr = "\\s+(\\S+)\\s*=\\s*\\{" + i.ToString() + "\\}";
                    Regex r = new Regex(sqlOpr,RegexOptions.IgnoreCase);

                    MatchCollection ms = r.Matches(optResSql);
                    if (ms.Count > 0)//优化：考虑到一个sql中出现相同的参数值，只需要找一次而已。
                    {
                        for (int j = 0; j < ms.Count; j++)
                        {
                            if (ms[j].Groups.Count > 1)
                            {
                                optResSql = optResSql.Replace(ms[j].Value, " " + ms[j].Groups[1].Value + " is null ");
                                break;
                            }
                        }

                    }
                    optResSql = r.Replace(optResSql, " $1 is null ");
                    optResSql = optResSql.Replace(preLikStr, "null ");
                }
            }
        }

        public static DbParameter GetDbParameter()
        {
            DbParameter parm = null;
            if (AppConfig.DbType == DbTypeEnum.OleDb)
            {
                parm = new OleDbParameter();
            }
            else if (AppConfig.DbType == DbTypeEnum.SqlServerCe)
            {
                parm = new SqlCeParameter();
            }
            else
            {
                parm = new SqlParameter();
            }

            return parm;
        }


        /// <summary>
        /// 根据参数的名称和值，创建Sql数据访问的参数。
        /// </summary>
        public static DbParameter GetDbParameter(string parmName, object parmValue)
        {
            DbParameter myParm = DbParameterUtil.GetDbParameter();
            myParm.Direction = ParameterDirection.Input;
            myParm.ParameterName = parmName;
            myParm.DbType = DbTypeConverter.GetDbTypeByValue(parmValue);
            if (myParm.DbType == System.Data.DbType.DateTime && parmValue != null)
            {
                DateTime parmDT = DataConvert.ToDateTime(parmValue);
                if (parmDT < SqlDateTime.MinValue.Value)
                {
                    parmDT = SqlDateTime.MinValue.Value;
                }
                myParm.Value = parmDT;
            }
            else
            {
                myParm.Value = parmValue;
            }
            return myParm;
        }
    
    }
}
