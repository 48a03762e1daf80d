using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    public partial class Session
    {

        #region 数据库查询相关操作

        #region 数据记录查询方法

        #region ExcuteNonQuery处理方法
        /// <summary>
        /// 执行非查询操作，返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// 执行非查询操作，返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType)
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                return db.ExecuteNonQuery(sql, cmdType); ;
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 执行非查询操作，返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">参数列表</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql, params object[] parms)
        {
            #region 执行非查询语句操作
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                IList<DbParameter> listParms = null;
                if (parms != null)
                {
                    string optResSql;
                    IList<DbParameter> optParms;
                    OperateSql(sql, parms, out optResSql, out optParms);
                    sql = optResSql;
                    listParms = optParms;
                }
                return db.ExecuteNonQuery(sql, listParms); ;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            #endregion
        }


        /// <summary>
        /// 重新加载Dbhelper连接的数据库的Schema
        /// </summary>        
        public void ReloadDbSchema(){
            using (IDbHelper db = this.GetDbHelper(false,false)){
                db.ReloadDbSchema();
            }
        }

        /// <summary>
        /// 执行非查询操作，返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">参数列表</param>
        /// <param name="timeOut">执行操作超时时间/秒</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql, object[] parms,int timeOut)
        {
            #region 执行非查询语句操作
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                IList<DbParameter> listParms = null;
                if (parms != null)
                {
                    string optResSql;
                    IList<DbParameter> optParms;
                    OperateSql(sql, parms, out optResSql, out optParms);
                    sql = optResSql;
                    listParms = optParms;
                }
                return db.ExecuteNonQuery(sql,CommandType.Text,listParms,timeOut);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            #endregion
        }
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// 根据SQL语句执行查询操作,返回查询结果的首行首列
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <returns>首行首列的值</returns>
        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, null);
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,返回查询结果的首行首列
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>首行首列的值</returns>
        public object ExecuteScalar(string sql, CommandType cmdType)
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                return db.ExecuteScalar(sql, cmdType);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,返回查询结果的首行首列
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL的语句中参数列表信息</param>
        /// <returns>首行首列的值</returns>
        public object ExecuteScalar(string sql, params object[] parms)
        {
            #region 执行查询操作
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                IList<DbParameter> listParms = null;
                if (parms != null)
                {
                    string optResSql;
                    IList<DbParameter> optParms;
                    OperateSql(sql, parms, out optResSql, out optParms);
                    sql = optResSql;
                    listParms = optParms;
                }
                object obj = db.ExecuteScalar(sql, listParms);
                if (obj == null || obj == DBNull.Value)
                {
                    return null;
                }
                return obj;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            #endregion
        }
        /// <summary>
        /// 根据SQL语句执行查询操作,返回查询结果的首行首列
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL的语句中参数列表信息</param>
        /// <param name="timeOut">执行SQL语句超时时间/秒</param>
        /// <returns>首行首列的值</returns>
        public object ExecuteScalar(string sql, object[] parms, int timeOut)
        {
            #region 执行查询操作
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                IList<DbParameter> listParms = null;
                if (parms != null)
                {
                    string optResSql;
                    IList<DbParameter> optParms;
                    OperateSql(sql, parms, out optResSql, out optParms);
                    sql = optResSql;
                    listParms = optParms;
                }
                object obj = db.ExecuteScalar(sql, CommandType.Text, listParms, timeOut);
                if (obj == null || obj == DBNull.Value)
                {
                    return null;
                }
                return obj;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            #endregion
        }
        #endregion

        #region ExecuteScalarTo**Type
        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为整型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <returns></returns>
        public int ExecuteScalarToInt(string sql)
        {
            return DataConvert.ToInt(ExecuteScalar(sql));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为整型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL语句中参数列表信息</param>
        /// <returns></returns>
        public int ExecuteScalarToInt(string sql, params object[] parms)
        {
            return DataConvert.ToInt(ExecuteScalar(sql, parms));
        }
        /// <summary>
        /// 根据SQL语句执行查询操作,,获取查询结果的首行首列，并转化为整型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns></returns>
        public int ExecuteScalarToInt(string sql, CommandType cmdType)
        {
            return DataConvert.ToInt(ExecuteScalar(sql, cmdType));
        }
        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为双精度类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <returns></returns>
        public double ExecuteScalarToDouble(string sql)
        {
            return DataConvert.ToDouble(ExecuteScalar(sql));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为双精度类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL语句中参数列表信息</param>
        /// <returns></returns>
        public double ExecuteScalarToDouble(string sql, params object[] parms)
        {
            return DataConvert.ToDouble(ExecuteScalar(sql, parms));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为双精度类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns></returns>
        public double ExecuteScalarToDouble(string sql, CommandType cmdType)
        {
            return DataConvert.ToDouble(ExecuteScalar(sql, cmdType));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作，获取查询结果的首行首列，并转化为日期类型
        /// 若数据为数值，则转化为对应的日期
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <returns></returns>
        public DateTime ExecuteScalarToDate(string sql)
        {
            return DataConvert.ToDateTime(ExecuteScalar(sql));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作，获取查询结果的首行首列，并转化为日期类型
        /// 若数据为数值，则转化为对应的日期
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL语句中参数列表信息</param>
        /// <returns></returns>
        public DateTime ExecuteScalarToDate(string sql, params object[] parms)
        {
            return DataConvert.ToDateTime(ExecuteScalar(sql, parms));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作，获取查询结果的首行首列，并转化为日期类型
        /// 若数据为数值，则转化为对应的日期
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns></returns>
        public DateTime ExecuteScalarToDate(string sql, CommandType cmdType)
        {
            return DataConvert.ToDateTime(ExecuteScalar(sql, cmdType));
        }
        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为字符串类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <returns>默认值为空字符串</returns>
        public string ExecuteScalarToString(string sql)
        {
            object result = ExecuteScalar(sql);
            if (result == null)
            {
                return string.Empty;
            }
            return result.ToString();
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为字符串类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL语句中参数列表信息</param>
        /// <returns>默认值为空字符串</returns>
        public string ExecuteScalarToString(string sql, params object[] parms)
        {
            object result = ExecuteScalar(sql, parms);
            if (result == null)
            {
                return string.Empty;
            }
            return result.ToString();
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为字符串类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>默认值为空字符串</returns>
        public string ExecuteScalarToString(string sql, CommandType cmdType)
        {
            object result = ExecuteScalar(sql, cmdType);
            if (result == null)
            {
                return string.Empty;
            }
            return result.ToString();
        }
        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为字符串类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <returns>默认值为null</returns>
        public string ExecuteScalarToStringNull(string sql)
        {
            return DataConvert.ToString(ExecuteScalar(sql));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为字符串类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="parms">SQL语句中参数列表信息</param>
        /// <returns>默认值为null</returns>
        public string ExecuteScalarToStringNull(string sql, params object[] parms)
        {
            return DataConvert.ToString(ExecuteScalar(sql, parms));
        }

        /// <summary>
        /// 根据SQL语句执行查询操作,获取查询结果的首行首列，并转化为字符串类型
        /// </summary>
        /// <param name="sql">执行的SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>默认值为null</returns>
        public string ExecuteScalarToStringNull(string sql, CommandType cmdType)
        {
            return DataConvert.ToString(ExecuteScalar(sql, cmdType));
        }
        #endregion

        #region GetDataTable


        /// <summary>
        /// 执行Sql语句，获取查询结果的数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        internal DataTable GetDataTable(string sql)
        {
            return GetDataTableIntenal(sql, null, 0, 0);
        }

        /// <summary>
        /// 执行Sql语句，获取查询结果的数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="pageIndex">当前页,若设置为0，则按无分页条件查询</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        internal DataTable GetDataTable(string sql, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return GetDataTableIntenal(sql, null, pageIndex, pageSize);
        }

        /// <summary>
        /// 执行Sql语句，获取查询结果的数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">查询参数列表</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        public DataTable GetDataTable(string sql, params object[] parms)
        {
            return GetDataTableIntenal(sql, parms, 0, 0);
        }

        /// <summary>
        /// 执行Sql语句，获取查询结果的数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">查询参数列表</param>
        /// <param name="pageIndex">当前页,若设置为0，则按无分页条件查询</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        public DataTable GetDataTable(string sql, object[] parms, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return GetDataTableIntenal(sql, parms, pageIndex, pageSize);
        }


        /// <summary>
        /// 执行Sql语句，获取查询结果的数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">查询参数列表</param>
        /// <param name="pageIndex">当前页,若设置为0，则按无分页条件查询</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="timeOut">执行Sql语句超时时间/秒</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        public DataTable GetDataTable(string sql, object[] parms, int pageIndex, int pageSize, int timeOut)
        {
            CheckPageInfo(pageIndex, pageSize);
            return GetDataTableIntenal(sql, parms, pageIndex, pageSize, timeOut);
        }
        #endregion
        #region 指定条件的数据表查询
        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        public DataTable GetDataTable<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, object[] parms, int pageIndex, int pageSize) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, pageIndex, pageSize);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, object[] parms, int pageIndex, int pageSize, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, pageIndex, pageSize, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, object[] parms, string[] fieldNames) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, fieldNames);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, object[] parms, string[] fieldNames, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, fieldNames, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, fieldNames, pageIndex, pageSize);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询数据表中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回数据表中查询到的数据</returns>
        public DataTable GetDataTable<T>(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindDtByWhere(whereSql, parms, fieldNames, pageIndex, pageSize, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
        private void CheckPageInfo(int pageIndex, int pageSize)
        {
            if (pageIndex <= 0 || pageSize <= 0)
            {
                throw new Exception("页数和每页数据必须大于0");
            }
        }
        /// <summary>
        /// 获取查询返回的数据表
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">查询参数列表</param>
        /// <param name="pageIndex">当前页,若设置为0，则按无分页条件查询</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="timeOut">执行Sql语句超时时间,若设置为小于0，则不作处理</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        private DataTable GetDataTableIntenal(string sql, object[] parms, int pageIndex, int pageSize, int timeOut)
        {
            DataTable dt = new DataTable();
            #region 参数验证
            if (sql == null || sql.Trim().Length <= 0)
            {
                return dt;
            }
            #endregion
            #region 处理查询SQL语句问号参数的替换
            IList<DbParameter> listParms = null;
            string tempSql = null;
            OperateSql(sql, parms, out tempSql, out listParms);
            sql = tempSql;
            #endregion

            //执行查询
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                if (pageIndex > 0 && pageSize > 0)
                {
                    dt = db.GetDataTable(sql, CommandType.Text, listParms, pageIndex, pageSize, timeOut);
                }
                else
                {
                    dt = db.GetDataTable(sql, CommandType.Text, listParms);
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取查询返回的数据表
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parms">查询参数列表</param>
        /// <param name="pageIndex">当前页,若设置为0，则按无分页条件查询</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns>返回查询结果，SQL语句为空则返回空表</returns>
        private DataTable GetDataTableIntenal(string sql, object[] parms, int pageIndex, int pageSize)
        {
            DataTable dt = new DataTable();
            #region 参数验证
            if (sql == null || sql.Trim().Length <= 0)
            {
                return dt;
            }
            #endregion
            #region 处理查询SQL语句问号参数的替换
            IList<DbParameter> listParms = null;
            string tempSql = null;
            OperateSql(sql, parms, out tempSql, out listParms);
            sql = tempSql;
            #endregion

            //执行查询
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                if (pageIndex > 0 && pageSize > 0)
                {
                    dt = db.GetDataTable(sql, CommandType.Text, listParms, pageIndex, pageSize);
                }
                else
                {
                    dt = db.GetDataTable(sql, CommandType.Text, listParms);
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return dt;
        }


        #region 总记录数和判断记录是否存在
        #region GetCount
        /// <summary>
        /// 查询统计满足条件语句的记录数
        /// </summary>
        /// <param name="sql">查询的SQL语句</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回记录数</returns>
        public int GetCount(string sql, params object[] parms)
        {
            //整理统计总数SQL语句
            string optSql = null;
            IList<DbParameter> listParms = null;
            DbParameterUtil.OperateSql(sql, parms, out optSql, out listParms);
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                return db.GetCount(optSql, listParms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询统计满足条件的记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需统计的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回查询的记录数量</returns>
        public int GetCount<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.GetCountByWhere(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询统计满足条件的记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需统计的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回查询的记录数量</returns>
        public int GetCount<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.GetCountByWhere(whereSql, parms, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
        #region ExistsRecord
        /// <summary>
        /// 根据指定的SQL语句，获取查询结果的行数。若大于0，则返回true，否则，返回false
        /// </summary>
        /// <param name="sql">查询SQL语句</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回查询记录是否存在</returns>
        public bool ExistsRecord(string sql, Object[] parms)
        {
            string optSql = null;
            IList<DbParameter> listParms = null;
            DbParameterUtil.OperateSql(sql, parms, out optSql, out listParms);
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                return db.ExistsRecord(optSql, listParms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询记录是否存在
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回数据记录的数量</returns>
        public bool ExistsRecord<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.ExistsRecord(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询记录是否存在
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回数据记录的数量</returns>
        public bool ExistsRecord<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.ExistsRecord(whereSql, parms, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region 数据操作基础方法

        #region 数据事务状态相关方法
        /// <summary>
        /// 获取对应数据库操作对象，
        /// 若useTrans为true，使用单例模式，返回一个数据库操作对象
        /// 若isTransBegin为true,强制初始化单例的数据库操作对象。
        /// 若useTrans为false，按照初始化属性，确定返回数据库操作对象
        /// </summary>
        /// <param name="useTrans">是否使用静态数据库操作对象</param>
        /// <param name="isTransBegin">是否启动事务</param>
        /// <returns>返回数据库操作对象</returns>
        private IDbHelper GetDbHelper(bool useTrans, bool isTransBegin)
        {
            IDbHelper db = null;
            if (useTrans)
            {
                db = _dbHelper;
                if (isTransBegin && db == null)
                {
                    lock (_lockObj)
                    {
                        db = _dbHelper;
                        if (db == null)
                        {
                            if (!string.IsNullOrEmpty(_connString))
                            {
                                _dbHelper = DbHelperFactory.GetDbHelper(_dbType, _connString);
                                db = _dbHelper;
                            }
                            else
                            {
                                _dbHelper = DbHelperFactory.GetDbHelper();
                                db = _dbHelper;
                            }
                        }
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(_connString))
                {
                    db = DbHelperFactory.GetDbHelper(_dbType, _connString);
                }
                else
                {
                    db = DbHelperFactory.GetDbHelper();
                }
            }
            return db;
        }
        /// <summary>
        /// 启动事务状态
        /// </summary>
        private void BeginTransactionState()
        {
            lock (_lockObj)
            {
                _inTrans = true;
                _transNum++;
            }
        }
        /// <summary>
        /// 关闭事务状态
        /// </summary>
        private void CloseTransactionState()
        {
            lock (_lockObj)
            {
                _transNum--;
                if (_transNum <= 0)
                {
                    _transNum = 0;
                    _inTrans = false;
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                }
            }
        }
        #endregion

        #region Session事务方法
        /// <summary>
        /// 启动事务
        /// </summary>
        public void BeginTransaction()
        {
            IDbHelper db = GetDbHelper(true, true);
            db.BeginTransaction();
            BeginTransactionState();
        }

        /// <summary>
        /// 启动指定隔离级别的事务
        /// </summary>
        /// <param name="level">隔离级别</param>
        public void BeginTransaction(IsolationLevel level)
        {
            IDbHelper db = GetDbHelper(true, true);
            db.BeginTransaction(level);
            BeginTransactionState();
        }

        /// <summary>
        /// 数据事务回滚
        /// </summary>
        public void Rollback()
        {
            try
            {
                IDbHelper db = GetDbHelper(true, false);
                if (db != null)
                {
                    db.Rollback();
                }
            }
            finally
            {
                CloseTransactionState();
            }
        }

        /// <summary>
        /// 数据事务提交
        /// </summary>
        public void Commit()
        {
            try
            {
                IDbHelper db = GetDbHelper(true, false);
                if (db != null)
                {
                    db.Commit();
                }
            }
            finally
            {
                CloseTransactionState();
            }
        }
        #endregion

        #endregion
    }
}
