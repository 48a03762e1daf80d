using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.Common;

using MySql.Data.MySqlClient;

namespace Renrafen.DataUtil.MySql
{
    /// <summary>
    /// MySQL 数据库结构管理
    /// </summary>
    static class MySqlSchemeManager
    {
        /// <summary>
        /// 清除 数据库对象
        /// </summary>
        /// <param name="connString"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ClearDbSchema(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            connString = connString.ToLower().Trim();
            if (dicTables.ContainsKey(connString))
                dicTables.Remove(connString);
            if (dicViews.ContainsKey(connString))
                dicViews.Remove(connString);
            if (dicTablePrimaryKeys.ContainsKey(connString))
                dicTablePrimaryKeys.Remove(connString);
            if (dicTableColumns.ContainsKey(connString))
                dicTableColumns.Remove(connString);
            if (dicTableForeign_Keys.ContainsKey(connString))
                dicTableForeign_Keys.Remove(connString);
            if (dicTableIndexs.ContainsKey(connString))
                dicTableIndexs.Remove(connString);
        }
        #region 基本信息处理

        /// <summary>
        /// 保存  指定连接的 表集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tables">表集合</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTables(string connString, IList<string> tables)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            else
                connString = connString.ToLower().Trim();
            dicTables[connString] = tables;
        }
        /// <summary>
        /// 是否含有指定连接的 表集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTables(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return false;
            connString = connString.ToLower().Trim();
            return dicTables.ContainsKey(connString);
        }
        /// <summary>
        /// 获取  指定连接的 表集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IList<string> GetTables(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return new List<string>();
            else
                connString = connString.ToLower().Trim();

            if (dicTables.ContainsKey(connString))
                return dicTables[connString];
            else
                return new List<string>();
        }


        /// <summary>
        /// 保存  指定连接的 视图集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="views">视图集合</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddViews(string connString, IList<string> views)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            else
                connString = connString.ToLower().Trim();

            dicViews[connString] = views;
        }
        /// <summary>
        /// 是否含有指定连接的 视图集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsViews(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return false;
            else
                connString = connString.ToLower().Trim();

            return dicViews.ContainsKey(connString);
        }
        /// <summary>
        /// 获取  指定连接的 视图集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IList<string> GetViews(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return new List<string>();
            else
                connString = connString.ToLower().Trim();

            if (dicViews.ContainsKey(connString))
                return dicViews[connString];
            else
                return new List<string>();
        }
        /// <summary>
        /// 保存  指定连接的 表主键集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tablePrimaryKeys">表主键集合</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTablePrimaryKeys(string connString, Hashtable tablePrimaryKeys)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            else
                connString = connString.ToLower().Trim();

            dicTablePrimaryKeys[connString] = tablePrimaryKeys;
        }
        /// <summary>
        /// 是否含有指定连接的 表主键集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTablePrimaryKeys(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return false;
            else
                connString = connString.ToLower().Trim();

            return dicTablePrimaryKeys.ContainsKey(connString);
        }
        /// <summary>
        /// 获取  指定连接的 表主键集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTablePrimaryKeys(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return new Hashtable();
            else
                connString = connString.ToLower().Trim();

            if (dicTablePrimaryKeys.ContainsKey(connString))
                return dicTablePrimaryKeys[connString];
            else
                return new Hashtable();
        }


        /// <summary>
        /// 保存  指定连接的 表索引集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tableIndexs">表索引集合</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTableIndexs(string connString, Hashtable tableIndexs)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            else
                connString = connString.ToLower().Trim();

            dicTableIndexs[connString] = tableIndexs;
        }
        /// <summary>
        /// 是否含有指定连接的 表索引集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTableIndexs(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return false;
            else
                connString = connString.ToLower().Trim();

            return dicTableIndexs.ContainsKey(connString);
        }
        /// <summary>
        /// 获取  指定连接的 表索引集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTableIndexs(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return new Hashtable();
            else
                connString = connString.ToLower().Trim();

            if (dicTableIndexs.ContainsKey(connString))
                return dicTableIndexs[connString];
            else
                return new Hashtable();
        }



        /// <summary>
        /// 保存  指定连接的 表列集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tableColumns">表列集合</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTableColumns(string connString, Hashtable tableColumns)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            else
                connString = connString.ToLower().Trim();

            dicTableColumns[connString] = tableColumns;
        }

        /// <summary>
        /// 是否含有指定连接的 表列集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTableColumns(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return false;
            else
                connString = connString.ToLower().Trim();

            return dicTableColumns.ContainsKey(connString);
        }
        /// <summary>
        /// 获取  指定连接的 表列集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTableColumns(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return new Hashtable();
            else
                connString = connString.ToLower().Trim();

            if (dicTableColumns.ContainsKey(connString))
                return dicTableColumns[connString];
            else
                return new Hashtable();
        }


        /// <summary>
        /// 保存  指定连接的 表外键集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tableForeign_Keys">表外键集合</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTableForeign_Keys(string connString, Hashtable tableForeign_Keys)
        {
            if (String.IsNullOrEmpty(connString))
                return;
            else
                connString = connString.ToLower().Trim();

            dicTableForeign_Keys[connString] = tableForeign_Keys;
        }

        /// <summary>
        /// 是否含有指定连接的 表外键集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTableForeign_Keys(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return false;
            else
                connString = connString.ToLower().Trim();

            return dicTableForeign_Keys.ContainsKey(connString);
        }
        /// <summary>
        /// 获取  指定连接的 表外键集合
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTableForeign_Keys(string connString)
        {
            if (String.IsNullOrEmpty(connString))
                return new Hashtable();
            else
                connString = connString.ToLower().Trim();

            if (dicTableForeign_Keys.ContainsKey(connString))
                return dicTableForeign_Keys[connString];
            else
                return new Hashtable();
        }

        #endregion

        static Dictionary<string, IList<string>> dicTables = new Dictionary<string, IList<string>>();
        static Dictionary<string, IList<string>> dicViews = new Dictionary<string, IList<string>>();
        static Dictionary<string, Hashtable> dicTablePrimaryKeys = new Dictionary<string, Hashtable>();
        static Dictionary<string, Hashtable> dicTableColumns = new Dictionary<string, Hashtable>();
        static Dictionary<string, Hashtable> dicTableForeign_Keys = new Dictionary<string, Hashtable>();
        static Dictionary<string, Hashtable> dicTableIndexs = new Dictionary<string, Hashtable>();
    }
}
