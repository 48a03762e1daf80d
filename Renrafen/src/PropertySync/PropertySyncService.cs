using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.Tool;

namespace PropertySync
{
    internal class PropertySyncService : PropertyCopy.PropertyCopier, PropertyService.IPropertyService, Renrafen.ToolBox.Common.IServiceBase
    {
        private IList<int> downloadedPropertySortIds;

        private IList<int> downloadedDefaultValueSortIds;

        private App.PropertyData.IPropertyDao propertyDao;

        private static object propertyLock;

        private static object defaultValueLock;

        static PropertySyncService()
        {

            propertyLock = new object();
            defaultValueLock = new object();
        }

        public PropertySyncService(App.PropertyData.IPropertyDao dao)
        {

            downloadedPropertySortIds = null;
            downloadedDefaultValueSortIds = null;
            propertyDao = null;

            downloadedPropertySortIds = new List<int>();
            downloadedDefaultValueSortIds = new List<int>();
            propertyDao = dao;
        }

        public void DownloadOrUpdateSysProperty(int sortId)
        {

            if (downloadedPropertySortIds.Contains(sortId))
            {

                return;
            }
            lock (propertyLock)
            {

                if (downloadedPropertySortIds.Contains(sortId))
                {

                    return;
                }
                if (ToolServer.InvokeLabel.InvokeRequired)
                {

                    SyncSysProperty(sortId, false);
                }
                else
                {

                    ExcuteUseProgessBar.Excute(StringResources.StringTable.GetString(17998), new ExcuteDelegate(DownloadPropertyCallback), new object[] { sortId, false });
                }
            }
        }

        public void DownloadOrUpdatePropertyDefaultValue(int sortId)
        {

            if (downloadedDefaultValueSortIds.Contains(sortId))
            {

                return;
            }
            lock (defaultValueLock)
            {

                if (downloadedDefaultValueSortIds.Contains(sortId))
                {

                    return;
                }
                if (ToolServer.InvokeLabel.InvokeRequired)
                {

                    SyncPropertyDefaultValue(sortId);
                }
                else
                {

                    ExcuteUseProgessBar.Excute(StringResources.StringTable.GetString(18014), new ExcuteDelegate(DownloadDefaultValueCallback), new object[] { sortId });
                }
            }
        }

        public bool ReDownloadSortProperty(int sortId)
        {

            lock (propertyLock)
            {

                try
                {

                    downloadedPropertySortIds.Remove(sortId);
                    if (ToolServer.InvokeLabel.InvokeRequired)
                    {

                        SyncSysProperty(sortId, true);
                    }
                    else
                    {

                        ExcuteUseProgessBar.Excute(StringResources.StringTable.GetString(18036), new ExcuteDelegate(DownloadPropertyCallback), new object[] { sortId, true });
                    }
                    return downloadedPropertySortIds.Contains(sortId);
                }
                catch (Exception ex)
                {

                    Log.WriteLog(StringResources.StringTable.GetString(18058) + sortId + StringResources.StringTable.GetString(18074), ex);
                    return false;
                }
            }
        }

        private object DownloadDefaultValueCallback(params object[] parms)
        {

            if (parms == null || parms.Length <= 0)
            {

                return null;
            }
            int sortId = DataConvert.ToInt(parms[0]);
            SyncPropertyDefaultValue(sortId);
            return null;
        }

        private void SyncPropertyDefaultValue(int sortId)
        {

            bool succeeded = false;
            DateTime lastUpdateTime = DateTime.MinValue;
            DateTime newUpdateTime = DateTime.MinValue;
            Sys_downloadPropertyInfo info = propertyDao.GetDownloadPropertyInfo(sortId, 1);
            if (info == null)
            {

                succeeded = DownloadDefaultValues(sortId, 0, out newUpdateTime);
            }
            else
            {

                lastUpdateTime = info.Latestupdatetime;
                succeeded = UpdateDefaultValues(sortId, lastUpdateTime, 0, out newUpdateTime);
            }
            if (succeeded)
            {

                if (!downloadedDefaultValueSortIds.Contains(sortId))
                {

                    downloadedDefaultValueSortIds.Add(sortId);
                }
                if (info == null)
                {

                    info = new Sys_downloadPropertyInfo();
                    info.Downloadstate = 1;
                    info.Latestupdatetime = newUpdateTime;
                    info.Modifytime = DateTime.Now;
                    info.Sortid = sortId;
                    info.Sorttype = 1;
                    info.Updatestate = 1;
                }
                else
                {

                    info.Downloadstate = 1;
                    info.Latestupdatetime = newUpdateTime;
                    info.Modifytime = DateTime.Now;
                    info.Updatestate = 1;
                }
                propertyDao.SaveDownloadPropertyInfo(info);
            }
        }

        private object DownloadPropertyCallback(params object[] parms)
        {

            if (parms == null || parms.Length <= 0)
            {

                return null;
            }
            int sortId = DataConvert.ToInt(parms[0]);
            bool reload = DataConvert.ToBoolean(parms[1]);
            SyncSysProperty(sortId, reload);
            return null;
        }

        private void SyncSysProperty(int sortId, bool reload)
        {

            if (sortId <= 0)
            {

                return;
            }
            bool succeeded = false;
            DateTime lastUpdateTime = DateTime.MinValue;
            DateTime newUpdateTime = DateTime.MinValue;
            Sys_downloadPropertyInfo info = propertyDao.GetDownloadPropertyInfo(sortId, 0);
            if (info == null || reload)
            {

                succeeded = DownloadProperties(sortId, reload, 0, out newUpdateTime);
            }
            else
            {

                lastUpdateTime = info.Latestupdatetime;
                succeeded = UpdateProperties(sortId, lastUpdateTime, 0, out newUpdateTime);
            }
            if (succeeded)
            {

                if (!downloadedPropertySortIds.Contains(sortId))
                {

                    downloadedPropertySortIds.Add(sortId);
                }
                if (info == null)
                {

                    info = new Sys_downloadPropertyInfo();
                    info.Downloadstate = 1;
                    info.Latestupdatetime = newUpdateTime;
                    info.Modifytime = DateTime.Now;
                    info.Sortid = sortId;
                    info.Sorttype = 0;
                    info.Updatestate = 1;
                }
                else
                {

                    info.Downloadstate = 1;
                    info.Latestupdatetime = newUpdateTime;
                    info.Modifytime = DateTime.Now;
                    info.Updatestate = 1;
                }
                propertyDao.SaveDownloadPropertyInfo(info);
            }
        }

        private bool DownloadDefaultValues(int sortId, int retryCount, out DateTime updateTime)
        {

            updateTime = DateTime.MinValue;
            bool succeeded = false;
            try
            {

                Renrafen.ToolBox.Business.com.quarovo.service.Service service = WebServiceFactory.GetService();
                string response = service.DownloadPropertyDefValueBySysSortId(CurrentLoginUser.Sequence, sortId);
                ThrowIfError(response);
                updateTime = ApplyUpdateData(response, false, sortId);
                succeeded = true;
            }
            catch (Exception ex)
            {

                if (retryCount < 3)
                {

                    retryCount++;
                    return DownloadDefaultValues(sortId, retryCount, out updateTime);
                }
                else
                {

                    Log.WriteLog(StringResources.StringTable.GetString(18094) + sortId + StringResources.StringTable.GetString(18106), ex);
                }
            }
            return succeeded;
        }

        private bool UpdateDefaultValues(int sortId, DateTime lastUpdateTime, int retryCount, out DateTime updateTime)
        {

            updateTime = DateTime.MinValue;
            bool succeeded = false;
            try
            {

                string lastUpdateText = lastUpdateTime.ToString(StringResources.StringTable.GetString(18136));
                Renrafen.ToolBox.Business.com.quarovo.service.Service service = WebServiceFactory.GetService();
                string response = service.UpdatePropertyDefValueBySysSortId(CurrentLoginUser.Sequence, sortId, lastUpdateText);
                ThrowIfError(response);
                updateTime = ApplyUpdateData(response, false, sortId);
                succeeded = true;
            }
            catch (Exception ex)
            {

                if (retryCount < 3)
                {

                    retryCount++;
                    return UpdateDefaultValues(sortId, lastUpdateTime, retryCount, out updateTime);
                }
                else
                {

                    Log.WriteLog(StringResources.StringTable.GetString(18178) + sortId + StringResources.StringTable.GetString(18106), ex);
                }
            }
            return succeeded;
        }

        private bool DownloadProperties(int sortId, bool reload, int retryCount, out DateTime updateTime)
        {

            updateTime = DateTime.MinValue;
            bool succeeded = false;
            try
            {

                Renrafen.ToolBox.Business.com.quarovo.service.Service service = WebServiceFactory.GetService();
                string response = service.DownloadPropertyInfoBySysSortId(CurrentLoginUser.Sequence, sortId);
                ThrowIfError(response);
                updateTime = ApplyUpdateData(response, reload, sortId);
                succeeded = true;
            }
            catch (Exception ex)
            {

                if (retryCount < 3)
                {

                    retryCount++;
                    return DownloadProperties(sortId, reload, retryCount, out updateTime);
                }
                else
                {

                    Log.WriteLog(StringResources.StringTable.GetString(18094) + sortId + StringResources.StringTable.GetString(18190), ex);
                }
            }
            return succeeded;
        }

        private bool UpdateProperties(int sortId, DateTime lastUpdateTime, int retryCount, out DateTime updateTime)
        {

            updateTime = DateTime.MinValue;
            bool succeeded = false;
            try
            {

                string lastUpdateText = lastUpdateTime.ToString(StringResources.StringTable.GetString(18136));
                Renrafen.ToolBox.Business.com.quarovo.service.Service service = WebServiceFactory.GetService();
                string response = service.UpdatePropertyBySysSortId(CurrentLoginUser.Sequence, sortId, lastUpdateText);
                ThrowIfError(response);
                updateTime = ApplyUpdateData(response, false, sortId);
                succeeded = true;
            }
            catch (Exception ex)
            {

                if (retryCount < 3)
                {

                    retryCount++;
                    return UpdateProperties(sortId, lastUpdateTime, retryCount, out updateTime);
                }
                else
                {

                    Log.WriteLog(StringResources.StringTable.GetString(18178) + sortId + StringResources.StringTable.GetString(18190), ex);
                }
            }
            return succeeded;
        }

        private void ThrowIfError(string response)
        {

            if (response != null && response.Length > 0 && response.IndexOf(StringResources.StringTable.GetString(18214)) == 0)
            {

                string message = response.Substring(response.IndexOf(StringResources.StringTable.GetString(18214)) + StringResources.StringTable.GetString(18214).Length);
                if (message != null)
                {

                    throw new Exception(message);
                }
            }
        }

        private void SaveEntities(IList<BaseEntity> entities)
        {

            if (entities == null || entities.Count <= 0)
            {

                return;
            }
            BaseEntity entity = null;
            for (int i = 0; i < entities.Count; i++)
            {

                entity = entities[i];
                if (entity is Sys_sysProperty)
                {

                    propertyDao.InsertOrUpdateProperty(entity as Sys_sysProperty);
                }
                else if (entity is Sys_sysPropertyValue)
                {

                    propertyDao.InsertOrUpdatePropertyValue(entity as Sys_sysPropertyValue);
                }
                else if (entity is Sys_customProperty)
                {

                    propertyDao.InsertOrUpdateCustomProperty(entity as Sys_customProperty);
                }
                else if (entity is Sp_sysSortLog)
                {

                    propertyDao.InsertOrUpdateSysSortLog(entity as Sp_sysSortLog);
                }
                else if (entity is Sys_prdPropertyRel)
                {

                    propertyDao.InsertOrUpdatePropertyRel(entity as Sys_prdPropertyRel);
                }
                else if (entity is Sys_productDefaultValue)
                {

                    propertyDao.InsertOrUpdatePropertyDefValue(entity as Sys_productDefaultValue);
                }
            }
        }

        private void DeleteCustomEntities(IList<EntityCustom> entities)
        {

            if (entities == null || entities.Count <= 0)
            {

                return;
            }
            IList<string> sqlList = new List<string>();
            EntityCustom entity = null;
            string name = string.Empty;
            string sql = string.Empty;
            for (int i = 0; i < entities.Count; i++)
            {

                entity = entities[i];
                name = entity.Name.ToLower();
                if (name.EndsWith(StringResources.StringTable.GetString(18230)))
                {

                    sql = string.Empty;
                    if (name == StringResources.StringTable.GetString(18240))
                    {

                        sql = StringResources.StringTable.GetString(18280) + entity.GetInt(StringResources.StringTable.GetString(18358));
                    }
                    else if (name == StringResources.StringTable.GetString(18388))
                    {

                        sql = StringResources.StringTable.GetString(18428) + entity.GetInt(StringResources.StringTable.GetString(18506));
                    }
                    else if (name == StringResources.StringTable.GetString(18536))
                    {

                        sql = StringResources.StringTable.GetString(18582) + entity.GetInt(StringResources.StringTable.GetString(18678)) + StringResources.StringTable.GetString(18698) + entity.GetInt(StringResources.StringTable.GetString(18730));
                    }
                    else if (name == StringResources.StringTable.GetString(18750))
                    {

                        sql = StringResources.StringTable.GetString(18800) + entity.GetInt(StringResources.StringTable.GetString(18888));
                    }
                    else if (name == StringResources.StringTable.GetString(18928))
                    {

                        sql = StringResources.StringTable.GetString(18978) + entity.GetInt(StringResources.StringTable.GetString(19066));
                    }
                    else if (name == StringResources.StringTable.GetString(19106))
                    {

                        sql = StringResources.StringTable.GetString(19162) + entity.GetInt(StringResources.StringTable.GetString(19278)) + StringResources.StringTable.GetString(19308) + entity.GetInt(StringResources.StringTable.GetString(19350));
                    }
                    else if (name == StringResources.StringTable.GetString(19380))
                    {

                        sql = StringResources.StringTable.GetString(19436) + entity.GetInt(StringResources.StringTable.GetString(19530));
                    }
                    if (!string.IsNullOrEmpty(sql))
                    {

                        sqlList.Add(sql);
                    }
                }
            }
            if (sqlList != null && sqlList.Count >= 0)
            {

                propertyDao.DeleteDataBySql(sqlList);
            }
        }

        private DateTime ApplyUpdateData(string response, bool reload, int sortId)
        {

            try
            {

                XmlDocument document = new XmlDocument();
                XmlNode node = null;
                document.XmlResolver = null;
                document.LoadXml(response);
                XmlGetter getter = new XmlGetter(document);
                XmlNode[] nodes = getter.GetSelectedNodeChildren(StringResources.StringTable.GetString(19576));
                if (nodes == null || nodes.Length <= 0)
                {

                    return DateTime.Now;
                }
                string entityName = null;
                string[] fields = null;
                IList<BaseEntity> entities = new List<BaseEntity>();
                IList<EntityCustom> customEntities = new List<EntityCustom>();
                for (int i = 0; i < nodes.Length; i++)
                {

                    node = nodes[i];
                    if (node.Name.ToLower() != StringResources.StringTable.GetString(19588))
                    {

                        continue;
                    }
                    entityName = node.Attributes[StringResources.StringTable.GetString(19600)].Value;
                    string fieldText = node.Attributes[StringResources.StringTable.GetString(19622)].Value;
                    fields = fieldText.Split(new char[] { '|' });
                    if (CommonUpdateDataService.IsEntityName(entityName))
                    {

                        CommonUpdateDataService.OperateUpdateData(entityName, fields, node.InnerText, ref entities);
                    }
                    else
                    {

                        CommonUpdateDataService.OperateUpdateData(entityName, fields, node.InnerText, ref customEntities);
                    }
                }
                if (reload)
                {

                    propertyDao.DeletePropertyAndValue(sortId);
                }
                SaveEntities(entities);
                DeleteCustomEntities(customEntities);
                node = getter.GetSelectedNode(StringResources.StringTable.GetString(19644));
                string updateTimeText = node.InnerText;
                return Convert.ToDateTime(updateTimeText);
            }
            catch (Exception ex)
            {

                Log.WriteLog(StringResources.StringTable.GetString(19678), ex);
                if (response != null && response.Length > 2000)
                {

                    response = response.Substring(0, 2000);
                }
                Log.WriteLog(StringResources.StringTable.GetString(19704) + response);
                throw ex;
            }
        }
    }
}
