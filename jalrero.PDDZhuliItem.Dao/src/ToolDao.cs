using System;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.IDao;

namespace jalrero.PDDZhuliItem.Dao
{
    public class ToolDao : CommonBaseDao,IToolDao
    {

        #region 数据库变更执行函数
        public static int templateMaxId = 0;
        public static int templateLableMaxId = 0;
        void ExecuteNonQuery(string sql, bool needReloadSchema)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return;
            }
            Session session = this.Session;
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
        #endregion


        #region 检查数据库是加字段
        public void AddTemplateIdString()
        {
            try
            {
                String sql = "select count(*) from INFORMATION_SCHEMA.columns where table_schema=database() and table_name='sp_pdditem' and column_name='templateidstring'";
                int num = Session.ExecuteScalarToInt(sql);
                if (num <= 0)
                {
                    String alterSql = "alter table sp_pdditem add column templateidstring nvarchar(255) null";
                    ExecuteNonQuery(alterSql, true);
                    String settail = "update sp_pdditem set templateidstring = templateid where id=id";
                    ExecuteNonQuery(settail, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }
        public void AddEdition()
        {
            try
            {
                String sql = "select count(*) from INFORMATION_SCHEMA.columns where table_schema=database() and table_name='sp_pdditem' and column_name='Edition'";
                int num = Session.ExecuteScalarToInt(sql);
                if (num <= 0)
                {
                    String alterSql = "alter table sp_pdditem add column Edition nvarchar(255) null";
                    ExecuteNonQuery(alterSql, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }

        public void AddDeliveryType()
        {
            try
            {
                String sql = "select count(*) from INFORMATION_SCHEMA.columns where table_schema=database() and table_name='sp_pdditem' and column_name='DeliveryType'";
                int num = Session.ExecuteScalarToInt(sql);
                if (num <= 0)
                {
                    String alterSql = "alter table sp_pdditem add column DeliveryType nvarchar(10) null";
                    ExecuteNonQuery(alterSql, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }

        public void AddBadFruitClaim()
        {
            try
            {
                String sql = "select count(*) from INFORMATION_SCHEMA.columns where table_schema=database() and table_name='sp_pdditem' and column_name='bad_fruit_claim'";
                int num = Session.ExecuteScalarToInt(sql);
                if (num <= 0)
                {
                    String alterSql = "alter table sp_pdditem add column bad_fruit_claim nvarchar(10) null";
                    ExecuteNonQuery(alterSql, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }
        #endregion

        #region 数据字典
        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            if (entity == null)
            {
                return;
            }
            Session.InsertOrUpdateByKey<T>(entity);
        }
        #endregion

        #region 数据库管理

        public void DeleteDataWhichHasDel<T>(String delFieldName) where T : BaseEntity
        {
            if (String.IsNullOrEmpty(delFieldName))
            {
                return;
            }
            String where = delFieldName + "=1";
            Session.DeleteByWhere<T>(where);
        }
        public void DeleteDataWhichHasDel(String tableName, String delFieldName)
        {
            if (String.IsNullOrEmpty(delFieldName) || String.IsNullOrEmpty(tableName))
            {
                return;
            }
            try
            {
                String sql = "delete from " + tableName + " where " + delFieldName + "=1";
                Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("删除" + tableName + "垃圾数据失败", ex);
            }
        }
        #endregion

        #region 在线升级
        /// <summary>
        /// 获取上一次删除表中的数据的时间
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DateTime GetLastUpdateTime(String tableName)
        {
            return Renrafen.ToolBox.Tool.ToolServer.BaseData.GetLastUpdateTime(tableName);
        }

        /// <summary>
        /// 更新某张表最近一次更新时间
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="lastUpdateTime"></param>
        public void UpdateLastUpdateTime(String tableName, DateTime lastUpdateTime)
        {
            Renrafen.ToolBox.Tool.ToolServer.BaseData.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }
        #endregion

        #region 共用方法
        private string _loginDomainName = string.Empty;
        public string GetLoginDomainName()
        {
            if (string.IsNullOrEmpty(_loginDomainName))
            {
                _loginDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
            return _loginDomainName;
        }
        #endregion

        public void UpdateShipTemplateName()
        {
            try
            {
                const string updateSql = "update sys_shipTemplate set shipTemplateName=shipCompanyName where shipTemplateName is null";
                Session.ExecuteNonQuery(updateSql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("更新快递单模版名称失败", ex);
            }
        }

        #region 产品经理
        public string GetUpdateSql()
        {
            String xmlstring = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";
            xmlstring += "</root>";
            return xmlstring;
        }
        #endregion

        #region 上传数据统计
        public int GetUploadInfoCount()
        {
            try
            {
                string sql = "select count(*) from pdd_uploadinfo";
                return Session.ExecuteScalarToInt(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("获取上传数量失败", ex);
                return 0;
            }
        }

        public void deleteUploadInfo(int deleteNums)
        {
            try
            {
                string sql = "delete from pdd_uploadinfo order by id limit " + deleteNums;
                Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("获取上传数量失败", ex);
            }
        }
        #endregion
        public void CreateSpProps()
        {
            try
            {
                String sql = "select count(*) from INFORMATION_SCHEMA.TABLES where table_schema=database() and table_name='sp_props'";
                int num = Session.ExecuteScalarToInt(sql);
                if (num <= 0)
                {
                    String alterSql = @" create table sp_props
                            (
                             id int auto_increment primary key,
                             item_id int null,
                             vid nvarchar(200) null,
                             pid nvarchar(200) null,
							 prop_name nvarchar(200) null,
							 prop_value nvarchar(200) null,
							 group_name nvarchar(200) null,
                             sku_img nvarchar(200) null
                            )";
                    ExecuteNonQuery(alterSql, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("商品规格详情表新增失败", ex);
            }
        }

    }
}
