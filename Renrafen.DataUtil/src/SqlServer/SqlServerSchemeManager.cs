using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Renrafen.DataUtil.SqlServer
{
    internal static class SqlServerSchemeManager
    {
        private static Dictionary<string, IList<string>> dicTables
            = new Dictionary<string, IList<string>>();

        private static Dictionary<string, IList<string>> dicViews
            = new Dictionary<string, IList<string>>();

        private static Dictionary<string, Hashtable> dicTablePrimaryKeys
            = new Dictionary<string, Hashtable>();

        private static Dictionary<string, Hashtable> dicTableColumns
                   = new Dictionary<string, Hashtable>();

        private static Dictionary<string, Hashtable> dicTableForeign_Keys
                   = new Dictionary<string, Hashtable>();

        private static Dictionary<string, Hashtable> dicTableIndexs
                   = new Dictionary<string, Hashtable>();

        /// <summary>
        /// 清除数据库结构
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ClearDbSchema(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            if (dicTables.ContainsKey(connString))
            {
                dicTables.Remove(connString);
            }
            if (dicViews.ContainsKey(connString))
            {
                dicViews.Remove(connString);
            }
            if (dicTablePrimaryKeys.ContainsKey(connString))
            {
                dicTablePrimaryKeys.Remove(connString);
            }
            if (dicTableColumns.ContainsKey(connString))
            {
                dicTableColumns.Remove(connString);
            }
            if (dicTableForeign_Keys.ContainsKey(connString))
            {
                dicTableForeign_Keys.Remove(connString);
            }
            if (dicTableIndexs.ContainsKey(connString))
            {
                dicTableIndexs.Remove(connString);
            }
        }

        /// <summary>
        /// 收集表
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tables">所有表名</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTables(string connString, IList<string> tables)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            dicTables[connString] = tables;
        }

        /// <summary>
        /// 是否已收集表
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTables(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return false; }
            connString = connString.ToLower().Trim();
            return dicTables.ContainsKey(connString);
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IList<string> GetTables(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return new List<string>(); }
            connString = connString.ToLower().Trim();
            if (dicTables.ContainsKey(connString))
            {
                return dicTables[connString];
            }
            return new List<string>();
        }

        /// <summary>
        /// 收集视图
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="views">所有视图名</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddViews(string connString, IList<string> views)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            dicViews[connString] = views;
        }

        /// <summary>
        /// 是否已收集视图
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsViews(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return false; }
            connString = connString.ToLower().Trim();
            return dicViews.ContainsKey(connString);
        }

        /// <summary>
        /// 获取视图
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IList<string> GetViews(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return new List<string>(); }
            connString = connString.ToLower().Trim();
            if (dicViews.ContainsKey(connString))
            {
                return dicViews[connString];
            }
            return new List<string>();
        }

        /// <summary>
        /// 收集表的主键信息
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tablePrimaryKeys">表的主键信息</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTablePrimaryKeys(string connString, Hashtable tablePrimaryKeys)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            dicTablePrimaryKeys[connString] = tablePrimaryKeys;
        }

        /// <summary>
        /// 是否已收集表的主键信息
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTablePrimaryKeys(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return false; }
            connString = connString.ToLower().Trim();
            return dicTablePrimaryKeys.ContainsKey(connString);
        }

        /// <summary>
        /// 获取表的主键信息
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTablePrimaryKeys(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return new Hashtable(); }
            connString = connString.ToLower().Trim();
            if (dicTablePrimaryKeys.ContainsKey(connString))
            {
                return dicTablePrimaryKeys[connString];
            }
            return new Hashtable();
        }

        /// <summary>
        /// 收集表的索引信息
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tableIndexs">表的索引信息</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTableIndexs(string connString, Hashtable tableIndexs)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            dicTableIndexs[connString] = tableIndexs;
        }

        /// <summary>
        /// 是否已收集表的索引信息
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTableIndexs(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return false; }
            connString = connString.ToLower().Trim();
            return dicTableIndexs.ContainsKey(connString);
        }

        /// <summary>
        /// 获取表的索引信息
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTableIndexs(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return new Hashtable(); }
            connString = connString.ToLower().Trim();
            if (dicTableIndexs.ContainsKey(connString))
            {
                return dicTableIndexs[connString];
            }
            return new Hashtable();
        }

        /// <summary>
        /// 收集表的字段
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tableColumns">所有表的字段</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTableColumns(string connString, Hashtable tableColumns)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            dicTableColumns[connString] = tableColumns;
        }

        /// <summary>
        /// 是否已收集表的字段
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTableColumns(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return false; }
            connString = connString.ToLower().Trim();
            return dicTableColumns.ContainsKey(connString);
        }

        /// <summary>
        /// 获取表的字段
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTableColumns(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return new Hashtable(); }
            connString = connString.ToLower().Trim();
            if (dicTableColumns.ContainsKey(connString))
            {
                return dicTableColumns[connString];
            }
            return new Hashtable();
        }

        /// <summary>
        /// 收集表的外键
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <param name="tableForeign_Keys">所有表的外键</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddTableForeign_Keys(string connString, Hashtable tableForeign_Keys)
        {
            if (string.IsNullOrEmpty(connString)) { return; }
            connString = connString.ToLower().Trim();
            dicTableForeign_Keys[connString] = tableForeign_Keys;
        }

        /// <summary>
        /// 是否已收集表的外键
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool ContainsTableForeign_Keys(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return false; }
            connString = connString.ToLower().Trim();
            return dicTableForeign_Keys.ContainsKey(connString);
        }

        /// <summary>
        /// 获取表的外键
        /// </summary>
        /// <param name="connString">连接字符串</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Hashtable GetTableForeign_Keys(string connString)
        {
            if (string.IsNullOrEmpty(connString)) { return new Hashtable(); }
            connString = connString.ToLower().Trim();
            if (dicTableForeign_Keys.ContainsKey(connString))
            {
                return dicTableForeign_Keys[connString];
            }
            return new Hashtable();
        }
    }
}
