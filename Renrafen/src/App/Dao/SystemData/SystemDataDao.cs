/*
 * Handles data access for locally stored system tables: per-table update times, sort categories,
 * generic entity writes and deletion of rows flagged for removal. Most methods open a fresh
 * session from the inherited config base for each call, while ClearUserSortRel reuses one session
 * for two deletes. GetLastUpdateTime and UpdateLastUpdateTime use the same lookup on Datatype 1
 * and table name, so a time saved by one is read back by the other. Methods that splice names into
 * SQL text first check them with IsIdentifier and return quietly when the check fails.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using App.Dao.SystemData;
namespace App.Dao.SystemData {
    /// <summary>
    /// 系统数据访问类
    /// </summary>
    internal class SystemDataDao : ConfigAccess.AppConfigBase, UpdateTimeDaos.IUpdateTimeDao, Renrafen.ToolBox.Common.IDaoBase {
        #region 数据表更新信息

        /// <summary>
        /// 获取指定数据表的更新时间
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <returns>返回指定数据表的更新时间</returns>
        public DateTime GetLastUpdateTime(string tableName) {
            // Datatype is fixed at 1, here and in UpdateLastUpdateTime; the two values bind in
            // order to the two ? marks.
            string whereStr = "Datatype=? and Tablename=?";
            object[] param = new object[] { 1, tableName };
            Sys_dataUpdateInfo info = this.CreateSession().GetFristEntityByWhere<Sys_dataUpdateInfo>(whereStr, param);
            DateTime time = DateTime.Now;
            if (info == null) {
                // A table with no record yet yields the fixed fallback of 1 January 2000 rather
                // than null.
                time = new DateTime(2000, 1, 1);
            } else {
                time = info.Updatetime;
            }
            return time;
        }


        /// <summary>
        /// 更新数据表更新时间信息 
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="updateTime">更新时间</param>
        public void UpdateLastUpdateTime(string tableName, DateTime updateTime) {
            string whereStr = "Datatype=? and Tablename=?";
            object[] param = new object[] { 1, tableName };
            Sys_dataUpdateInfo info = this.CreateSession().GetFristEntityByWhere<Sys_dataUpdateInfo>(whereStr, param);
            // The first save for a table inserts a Datatype 1 row; later saves change only
            // Updatetime on the existing row by key.
            if (info == null) {
                info = new Sys_dataUpdateInfo();
                info.Datatype = 1;
                info.Tablename = tableName;
                info.Updatetime = updateTime;
                CreateSession().Insert<Sys_dataUpdateInfo>(info);
            } else {
                info.Updatetime = updateTime;
                CreateSession().UpdateByKey(info);
            }
        }


        #endregion


        #region 获取分类信息
        /// <summary>
        /// 获取分类信息
        /// </summary>
        /// <param name="sortType">分类类型</param>
        /// <returns>返回查询到的分类信息列表</returns>
        public IList<Sys_sysSort> GetSortList(int sortType) {
            // sortType is an int, so the filter holds only digits, e.g. 3 gives sysSortOfType=3.
            return this.CreateSession().GetEntityListByWhere<Sys_sysSort>("sysSortOfType=" + sortType, null);
        }
        #endregion

        #region 获取当前登录用户信息
        /// <summary>
        /// 取当前登录用户
        /// </summary>
        /// <returns>返回登录账户</returns>
        public string GetLoginDomainName() {
            return this.GetApiContext();
        }

        #endregion

        #region 增删改
        /// <summary>
        /// 更新或添加实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public void InsertOrUpdateEntity<T>(T entity) where T:BaseEntity {
            if (entity == null) { return; }
            this.CreateSession().InsertOrUpdateByKey<T>(entity);
        }

        /// <summary>
        /// 删除数据为有标记为删除的实体
        /// </summary>
        /// <param name="primaryKeyName">主键名id</param>
        public void DeleteDataWhichHasDel<T>(string primaryKeyName) where T:BaseEntity {
            if (string.IsNullOrEmpty(primaryKeyName) || !IsIdentifier(primaryKeyName)) { return; }
            // The named column acts as a delete flag: for a column IsDel the filter is IsDel=1,
            // and every row matching it is removed.
            string strWhere = primaryKeyName+"=1";                         //筛选出标记为删除的数据
            this.CreateSession().DeleteByWhere<T>(strWhere, null);
        }

        /// <summary>
        /// 删除指定主键的数据
        /// </summary>
        /// <param name="key"></param>
        public void DeleteDataByKey<T>(string key) where T:BaseEntity {
            if (string.IsNullOrEmpty(key)) { return; }
            this.CreateSession().DeleteByKey<T>(key);
        }
        /// <summary>
        /// 删除表中的指定数据
        /// </summary>
        /// <param name="tableName">表</param>
        /// <param name="primaryKey">主键</param>
        public void DeleteDataWhichHasDel(string tableName, string primaryKey) {
            if (string.IsNullOrEmpty(primaryKey) || string.IsNullOrEmpty(tableName)) { return; }
            // Both names go straight into the SQL text, so anything that is not a plain identifier
            // ends the call with no message.
            if (!IsIdentifier(tableName) || !IsIdentifier(primaryKey)) { return; }
            try {
                // For table T and column C this builds DELETE FROM T where C=1.
                string strWhere = "where " + primaryKey + "=1";                         //筛选出标记为删除的数据
                string commandText = "DELETE FROM " + tableName + " "+ strWhere;
                this.CreateSession().ExecuteNonQuery(commandText);
            } catch (Exception ex) {
                // Failures are only logged, not rethrown, so the caller gets no sign that the
                // delete failed.
                Log.WriteLog("从指定表" + tableName+ "进行删除失败", ex);
            }
  
        }

        /// <summary>
        /// 清除本地人员和分类关系
        /// </summary>
        public void ClearUserSortRel() {
            Session session = this.CreateSession();
            string commandText = "DELETE FROM Sys_sysSort";
            // Categories are emptied first, then the user-category links; with no exception
            // handling, a failure in the first delete skips the second.
            session.ExecuteNonQuery(commandText);
            commandText = "DELETE FROM Relation_userSort";
            session.ExecuteNonQuery(commandText);
        }

        /// <summary>
        /// 判断名称是否为合法的表名或字段名
        /// </summary>
        /// <param name="name">表名或字段名</param>
        /// <returns>合法返回true</returns>
        private static bool IsIdentifier(string name) {
            // The name must start with a letter or underscore and contain only letters, digits or
            // underscores, e.g. Sys_user passes, while 1abc or "Sys user" fails.
            return Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
        #endregion

    }
}
