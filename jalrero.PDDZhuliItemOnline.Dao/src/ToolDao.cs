using System;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using jalrero.PDDZhuliItemOnline.IDao;
namespace jalrero.PDDZhuliItemOnline.Dao
{   
    public class ToolDao : CommonBaseDao, IToolDao, IDaoBase
    {
        public static int templateMaxId = 0;
        public static int templateLableMaxId = 0;
        private string _loginDomainName = string.Empty;

        /// <summary>
        /// 插入或更新实体信息
        /// </summary>
        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            // A null entity is ignored.
            if (entity == null)
            {
                return;
            }
            Session.InsertOrUpdateByKey<T>(entity);
        }

        /// <summary>
        /// 清理已经成功删除的数据
        /// </summary>
        public void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(delFieldName))
            {
                return;
            }
            // Rows whose named field equals 1 are deleted.
            string deleteSql = delFieldName + "=1";
            Session.DeleteByWhere<T>(deleteSql, null);
        }

        /// <summary>
        /// 清理已经成功删除的数据
        /// </summary>
        public void DeleteDataWhichHasDel(string tableName, string delFieldName)
        {
            if (string.IsNullOrEmpty(delFieldName) || string.IsNullOrEmpty(tableName))
            {
                return;
            }
            // Failures are logged and swallowed, so the caller cannot tell whether the delete ran.
            try
            {
                string deleteSql = "delete from " + tableName + " where " + delFieldName + "=1";
                Session.ExecuteNonQuery(deleteSql);

            }
            catch (Exception ex)
            {
                Log.WriteLog("删除" + tableName + "垃圾数据失败", ex);
            }
        }

        /// <summary>
        /// 获取某个表格的数据更新时间
        /// </summary>
        /// <param name="tableName">表格名称</param>
        public DateTime GetLastUpdateTime(string tableName)
        {
            return Renrafen.ToolBox.Tool.ToolServer.BaseData.GetLastUpdateTime(tableName);
        }

        /// <summary>
        /// 更新某个表格的数据更新时间
        /// </summary>
        /// <param name="tableName">表格名称</param>
        /// <param name="lastUpdateTime">表格数据更新时间</param>
        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            Renrafen.ToolBox.Tool.ToolServer.BaseData.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }

        public string GetLoginDomainName()
        {
            // The config value is read once per instance and cached. An empty value is read again
            // on every call.
            if (string.IsNullOrEmpty(_loginDomainName))
            {
                _loginDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
            return _loginDomainName;
        }

        /// <summary>
        /// 更新快递单模版名称
        /// </summary>
        public void UpdateShipTemplateName()
        {
            try
            {
                // Only templates with a null name get the company name. Names already set are left
                // alone.
                string sql = "update sys_shipTemplate set shipTemplateName=shipCompanyName where shipTemplateName is null";
                Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("更新快递单模版名称失败", ex);
            }
        }

        /// <summary>
        /// 用户数据中的更新数据
        /// </summary>
        public string GetUpdateSql()
        {
            // Returns a root element with no children.
            string sql = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";
            sql += "</root>";
            return sql;
        }
    }
}
