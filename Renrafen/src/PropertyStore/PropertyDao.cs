using App.PropertyData;
using ConfigAccess;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PropertyStore
{
    /// <summary>
    /// 配置属性管理  数据库方法
    /// </summary>
    internal class PropertyDao : AppConfigBase, IPropertyDao, IDaoBase
    {

        public string DominName => GetApiContext();

        /// <summary>
        /// 获取商品属性下载进度
        /// </summary>
        /// <param name="p_productId"></param>
        /// <param name="p_propertyId"></param>
        /// <returns></returns>
        public Sys_downloadPropertyInfo GetDownloadPropertyInfo(int p_productId, int p_propertyId)
        {
            string sql = StringResources.StringTable.s3p17td4mM(91486);
            object[] param = new object[] { p_propertyId, p_productId };

            Sys_downloadPropertyInfo modelItem = this.CreateSession().GetFristEntityByWhere<Sys_downloadPropertyInfo>(sql, param);

            return modelItem;
        }

        /// <summary>
        /// 保存下载属性信息
        /// </summary>
        /// <param name="model"></param>
        public void SaveDownloadPropertyInfo(Sys_downloadPropertyInfo model)
        {
            if (model == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(model);
        }

        /// <summary>
        /// 保存属性
        /// </summary>
        /// <param name="internalProperty"></param>
        public void InsertOrUpdateProperty(Sys_sysProperty internalProperty)
        {
            if (internalProperty == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(internalProperty);
        }

        /// <summary>
        /// 保存商品自定义属性
        /// </summary>
        /// <param name="customProperty"></param>
        public void InsertOrUpdateCustomProperty(Sys_customProperty customProperty)
        {
            if (customProperty == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(customProperty);
        }


        /// <summary>
        /// 保存属性值
        /// </summary>
        /// <param name="propertyValue"></param>
        public void InsertOrUpdatePropertyValue(Sys_sysPropertyValue propertyValue)
        {
            if (propertyValue == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(propertyValue);
        }


        /// <summary>
        /// 保存属性关系
        /// </summary>
        /// <param name="propertyRel"></param>
        public void InsertOrUpdatePropertyRel(Sys_prdPropertyRel propertyRel)
        {
            if (propertyRel == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(propertyRel);
        }


        /// <summary>
        /// 保存属性默认值
        /// </summary>
        /// <param name="defaultValue"></param>
        public void InsertOrUpdatePropertyDefValue(Sys_productDefaultValue defaultValue)
        {
            if (defaultValue == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(defaultValue);
        }


        /// <summary>
        /// 删除指定商品属性和属性值
        /// </summary>
        /// <param name="productId"></param>
        public void DeletePropertyAndValue(int productId)
        {
            Session session = this.CreateSession();
            try
            {
                string sql = string.Empty;
                session.BeginTransaction();

                //删除商品属性
                sql = StringResources.StringTable.s3p17td4mM(91544) + productId;
                session.ExecuteNonQuery(sql);

                //删除商品属性值
                sql = StringResources.StringTable.s3p17td4mM(91640) + productId;
                session.ExecuteNonQuery(sql);

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog(StringResources.StringTable.s3p17td4mM(91726), ex);
                throw ex;
            }
        }


        /// <summary>
        /// 保存排序日志
        /// </summary>
        /// <param name="sortLog"></param>
        public void InsertOrUpdateSysSortLog(Sp_sysSortLog sortLog)
        {
            if (sortLog == null)
            {
                return;
            }
            this.CreateSession().InsertOrUpdateByKey(sortLog);
        }


        /// <summary>
        /// 执行删除语句
        /// </summary>
        /// <param name="sqlList"></param>
        public void DeleteDataBySql(IList<string> sqlList)
        {
            if (sqlList == null || sqlList.Count <= 0)
            {
                return;
            }
            Session session = this.CreateSession();
            for (int i = 0; i < sqlList.Count; i++)
            {
                if (string.IsNullOrEmpty(sqlList[i]))
                {
                    continue;
                }
                session.ExecuteNonQuery(sqlList[i]);
            }
        }
    }
}
