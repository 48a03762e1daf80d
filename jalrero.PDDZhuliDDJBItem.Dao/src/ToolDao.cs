using System;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliDDJBItem.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using jalrero.PDDZhuliDDJBItem.IDao;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliDDJBItem.Dao
{
    public class ToolDao : CommonBaseDao, IToolDao
    {
        #region 命令模版
        public static int templateMaxId = 0;
        public static int templateLableMaxId = 0;
        #endregion

        /// <summary>
        /// 插入或更新一个实体，
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// 
        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            // A null entity is skipped instead of being passed to the session.
            if (entity == null)
            {
                return;
            }
            // Session returns a new instance on every access, so each call here uses its own
            // session.
            Session.InsertOrUpdateByKey(entity);
        }

        /// <summary>
        /// 删除已标记为删除的垃圾数据，比如命令模版之类的配置数据。
        /// </summary>
        /// <typeparam name="T">数据表对象类型</typeparam>
        /// <param name="delFieldName">标记清除的字段名称</param>
        public void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(delFieldName))
            {
                return;
            }
            // Only rows whose flag column equals 1 are removed. An empty field name deletes
            // nothing.
            var whereStr = delFieldName + "=1";
            Session.DeleteByWhere<T>(whereStr, null);
        }

        /// <summary>
        /// 删除已标记为删除的垃圾数据，比如命令模版之类的配置数据。
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="delFieldName">标记清除的字段名称</param>
        public void DeleteDataWhichHasDel(string tableName, string delFieldName)
        {
            if (string.IsNullOrEmpty(delFieldName)||string.IsNullOrEmpty(tableName))
            {
                return;
            }
            // Errors are logged and swallowed, so the database exception never reaches the caller.
            try
            {
                var cmdTextStr = "delete from " + tableName + " where " + delFieldName + "=1";
                Session.ExecuteNonQuery(cmdTextStr);
            }
            catch (Exception e)
            {
                Log.WriteLog("删除" + tableName+"垃圾数据失败", e);
            }
        }

        /// <summary>
        /// 获取 最后一次 更新表 的 时间
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>最后一次 更新表 的 时间</returns>
        public DateTime GetLastUpdateTime(string tableName)
        {
            return ToolServer.BaseData.GetLastUpdateTime(tableName);
        }

        /// <summary>
        /// 更新最后一次更新的时间
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="lastUpdateTime">最后一次更新的时间</param>
        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            ToolServer.BaseData.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }

        private string _loginDomainName = string.Empty;
        /// <summary>
        /// 获取登录域名
        /// </summary>
        /// <returns></returns>
        public string GetLoginDomainName()
        {
            // The config value is read once and cached for this instance. An empty result is read
            // again on every call.
            if (string.IsNullOrEmpty(_loginDomainName))
            {
                _loginDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
            return _loginDomainName;
        }

        /// <summary>
        /// 补全缺失名称的快递单模版数据
        /// </summary>
        public void UpdateShipTemplateName()
        {
            try
            {
                // Templates with no name take the company name. Rows that already have a name are
                // left unchanged.
                var shiptempSql = "update sys_shipTemplate set shipTemplateName=shipCompanyName where shipTemplateName is null";
                Session.ExecuteNonQuery(shiptempSql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("更新快递单模版名称失败", ex);
            }
        }

        public string GetUpdateSql()
        {
            // This always returns an XML declaration followed by an empty root element.
            string str = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";
            str += "</root>";

            return str;
        }
    }
}
