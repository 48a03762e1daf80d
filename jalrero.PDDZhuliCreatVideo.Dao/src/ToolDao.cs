using jalrero.PDDZhuliCreatVideo.Common;
using jalrero.PDDZhuliCreatVideo.IDao;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using System;

namespace jalrero.PDDZhuliCreatVideo.Dao
{
    public class ToolDao : CommonBaseDao, IToolDao
    {
        private string _loginDomainName = string.Empty;

        public static int templateMaxId = 0;
        public static int templateLableMaxId = 0;

        private void ExecuteNonQuery(string sql, bool needReloadSchema)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return;
            }
            var session = this.Session;
            try
            {
                session.ExecuteNonQuery(sql);
                if (needReloadSchema)
                {
                    session.ReloadDbSchema();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("数据库修改失败,执行语句:" + sql + "出错", ex);
            }
        }

        public void AddvideoStatus()
        {
            try
            {
                var sql = @"select count(*) from INFORMATION_SCHEMA.columns where table_schema=database() and table_name='sp_pddItem' and column_name='fileId'";
                if (Session.ExecuteScalarToInt(sql) <= 0)
                {
                    sql = @"alter table sp_pddItem add column fileId nvarchar(100) null";
                    ExecuteNonQuery(sql, true);
                }
            }
            catch (Exception ex) { Log.WriteLog(ex); }

            try
            {
                var sql = @"select count(*) from INFORMATION_SCHEMA.columns where table_schema=database() and table_name='sp_pddItem' and column_name='videoStatus'";
                if (Session.ExecuteScalarToInt(sql) <= 0)
                {
                    sql = @"alter table sp_pddItem add column videoStatus nvarchar(100) null";
                    ExecuteNonQuery(sql, true);
                }
            }
            catch (Exception ex) { Log.WriteLog(ex); }


        }

        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            if (entity == null) return;
            this.Session.InsertOrUpdateByKey<T>(entity);
        }

        public void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(delFieldName)) return;
            var whereExpression = delFieldName + "=1";
            this.Session.DeleteByWhere<T>(whereExpression);
        }

        /// <summary>
        /// 删除垃圾资料
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="delFieldName"></param>
        public void DeleteDataWhichHasDel(string tableName, string delFieldName)
        {
            if (string.IsNullOrEmpty(delFieldName) || string.IsNullOrEmpty(tableName)) return;
            try
            {
                var sql = "delete from " + tableName + " where " + delFieldName + "=1";
                this.Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("删除" + tableName + "垃圾数据失败", ex);
            }
        }

        public DateTime GetLastUpdateTime(string tableName)
        {
            return ToolServer.BaseData.GetLastUpdateTime(tableName);
        }

        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            ToolServer.BaseData.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }

        public string GetLoginDomainName()
        {
            if (string.IsNullOrEmpty(_loginDomainName))
            {
                _loginDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
            return _loginDomainName;
        }

        public void UpdateShipTemplateName()
        {
            try
            {
                var sql = "update sys_shipTemplate set shipTemplateName=shipCompanyName where shipTemplateName is null";
                this.Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("更新快递单模版名称失败", ex);
            }
        }

        public string GetUpdateSql()
        {
            var sql = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";
            //不能删除,这个是空标签
            sql += "</root>";
            return sql;
        }


    }
}
