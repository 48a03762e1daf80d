using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 数据库操作接口
    /// </summary>
    internal interface IDbHelper : IDisposable
    {
        /// <summary>
        /// 获取当前使用的数据库类型。
        /// </summary>
        /// <value>当前使用的数据库类型。</value>
        DbTypeEnum DataBaseType { get; }

        /// <summary>
        ///  获取当前实例是否忙，如果为True说明当前实例正在执行数据库命令。
        /// </summary>
        /// <value>如果为True说明当前实例正在执行数据库命令，否则为False</value>
        bool IsBusying { get; }

        /// <summary>
        /// 根据查询条件判断是否存在符合要求的数据
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>
        /// 如果有符合要求的数据为True，否则为False。
        /// </returns>
        bool ExistsRecord(string sql, IList<DbParameter> listParameter);

        /// <summary>
        /// 根据查询条件取得符合条件的数据集的记录条数
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>
        /// 符合条件的数据集的记录条数
        /// </returns>
        int GetCount(string sql, IList<DbParameter> listParameter);

        /// <summary>
        /// 获取数据库中所有的表的名称
        /// </summary>
        /// <returns>
        /// 返回所有的表的名称
        /// </returns>
        IList<string> GetDBTables();

        /// <summary>
        /// 获取上一次插入操作产生的自增长Id。
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="idFieldName">Id的字段名称</param>
        /// <returns>返回上一次插入操作产生的自增长Id</returns>
        int GetLastInsertId(string tableName, string idFieldName);

        /// <summary>
        /// 获取表中所有的字段
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>
        /// 返回指定表中所有的字段
        /// </returns>
        IList<Field> GetFields(string tableName);

        /// <summary>
        /// 获取指定表中指定字段在数据库表结构中的数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="columnName">字段名称</param>
        /// <returns>
        /// 返回指定表中指定字段在数据库表结构中的数据
        /// </returns>
        Field GetField(string tableName, string columnName);

        /// <summary>
        /// 获取数据表的主键列
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>返回主键列的名称</returns>
        IList<string> GetPrimaryKeys(string tableName);

        /// <summary>
        /// 获取数据表的外键
        /// </summary>
        /// <param name="tableName">表名称</param>
        IList<ForeignKey> GetForeignKeys(string tableName);

        /// <summary>
        ///  获取子表的关系
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>
        /// 返回子表的关系
        /// </returns>
        IList<ChildTableRelInfo> GetChildTableInfo(string tableName);

        /// <summary>
        /// 判断数据库中某个表是否存在
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>
        /// 如果存在则返回True，否则返回False。
        /// </returns>
        bool IfExistTable(string tableName);

        /// <summary>
        /// 判断数据库中某个视图是否存在
        /// </summary>
        /// <param name="viewName">视图名称</param>
        /// <returns>
        /// 如果存在则返回True，否则返回False。
        /// </returns>
        bool IfExistView(string viewName);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>受影响的行数</returns>
        int ExecuteNonQuery(string sql);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>受影响的行数</returns>
        int ExecuteNonQuery(string sql, CommandType cmdType);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>受影响的行数</returns>
        int ExecuteNonQuery(string sql, IList<DbParameter> listParameter);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>受影响的行数</returns>
        int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns>受影响的行数</returns>
        int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>第一个编查询结果集的第一行的第一列或空引用(如果结果集为空)。</returns>
        object ExecuteScalar(string sql);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>第一个编查询结果集的第一行的第一列或空引用(如果结果集为空)。</returns>
        object ExecuteScalar(string sql, CommandType cmdType);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>第一个编查询结果集的第一行的第一列或空引用(如果结果集为空)。</returns>
        object ExecuteScalar(string sql, IList<DbParameter> listParameter);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>第一个编查询结果集的第一行的第一列或空引用(如果结果集为空)。</returns>
        object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns>第一个编查询结果集的第一行的第一列或空引用(如果结果集为空)。</returns>
        object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql);

        /// <summary>
        ///  执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, CommandType cmdType);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, IList<DbParameter> listParameter);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, long pageIndex, long pageSize);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">查询参数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize);

        /// <summary>
        /// 执行SQL语句，并将执行结果返回一个DataTable中
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">查询参数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize, int timeOut);

        /// <summary>
        /// 启动一个数据库事务。
        /// </summary>
        void BeginTransaction();

        /// <summary>
        /// 获取用指定的System.Data.IsolationLevel值启动数据库事务。
        /// </summary>
        /// <param name="level">System.Data.IsolationLevel</param>
        void BeginTransaction(IsolationLevel level);

        /// <summary>
        ///  提交数据库事务。
        /// </summary>
        void Commit();

        /// <summary>
        /// 回滚数据库事务。
        /// </summary>
        void Rollback();

        /// <summary>
        /// 重新加载数据库结构
        /// </summary>
        void ReloadDbSchema();
    }
}
