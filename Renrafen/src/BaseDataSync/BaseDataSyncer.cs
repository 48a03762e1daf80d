using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Business.Service.BaseData;

namespace BaseDataSync
{
    class BaseDataSyncer
    {
        private App.UpdateTracking.IUpdateTrackingDao updateTrackingDao;

        internal BaseDataSyncer(App.UpdateTracking.IUpdateTrackingDao dao)
        {
            updateTrackingDao = null;
            updateTrackingDao = dao;
        }

        private void SyncTable(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return;
            }

            string loginDomainName = updateTrackingDao.GetLoginDomainName();
            DateTime lastUpdateTime = updateTrackingDao.GetLastUpdateTime(tableName);
            if (lastUpdateTime < new DateTime(2000, 1, 2))
            {
                lastUpdateTime = updateTrackingDao.GetLastUpdateTime(SysBaseDataTypeEnum.PropertyKeyName);
            }
    
            BaseDataListGetResponse response = null;
            BaseDataListGetRequest request = new BaseDataListGetRequest(loginDomainName);
            request.LastUpdateId = updateTrackingDao.GetLastUpdateId(tableName);
            request.LastUpdateTime = lastUpdateTime.ToString(StringResources.StringTable.s3p17td4mM(80106));
            request.TableName = tableName;
            request.NeedZip = true;
            String error = request.Execute(out response);
            if (string.IsNullOrEmpty(error) && response != null)
            {
                String data = DecodeBaseData(response.BaseData);
                if (!string.IsNullOrEmpty(data))
                {
                    bool updateExisting = true;
                    if (lastUpdateTime < new DateTime(2000, 1, 2))
                    {
                        updateExisting = false;
                    }
                    ApplyUpdateXml(data, updateExisting);
                }

                updateTrackingDao.UpdateLastUpdateTime(tableName, DataConvert.ToDateTime((object)response.LastUpdateTime));
                updateTrackingDao.UpdateLastUpdateId(tableName, response.LastUpdateId);

                if (response.HasNextPage)
                {
                    SyncTable(tableName);
                }
            }
            else
            {
                Log.WriteLog(StringResources.StringTable.s3p17td4mM(80156) + tableName + StringResources.StringTable.s3p17td4mM(80168) + error);
            }
        }

        private void SyncPropertyTables()
        {
            SyncTable(StringResources.StringTable.s3p17td4mM(80184));
            SyncTable(StringResources.StringTable.s3p17td4mM(80226));
            SyncTable(StringResources.StringTable.s3p17td4mM(80272));
            SyncTable(StringResources.StringTable.s3p17td4mM(80324));
        }

        public void SyncType(SysBaseDataTypeEnum dataType)
        {
            if (dataType == SysBaseDataTypeEnum.PropertyKeyName)
            {
                SyncPropertyTables();
                return;
            }

            string loginDomainName = updateTrackingDao.GetLoginDomainName();
            DateTime lastUpdateTime = updateTrackingDao.GetLastUpdateTime(dataType);

            BaseDataListGetResponse response = null;
            BaseDataListGetRequest request = new BaseDataListGetRequest(loginDomainName);
            request.LastUpdateId = updateTrackingDao.GetLastUpdateId(dataType);
            request.LastUpdateTime = lastUpdateTime.ToString(StringResources.StringTable.s3p17td4mM(80106));
            request.TableName = dataType + "";
            request.NeedZip = true;
            String error = request.Execute(out response);
            if (string.IsNullOrEmpty(error) && response != null)
            {
                String data = DecodeBaseData(response.BaseData);
                if (!string.IsNullOrEmpty(data))
                {
                    bool updateExisting = true;
                    if (lastUpdateTime < new DateTime(2000, 1, 2))
                    {
                        updateExisting = false;
                    }
                    ApplyUpdateXml(data, updateExisting);
                }

                updateTrackingDao.UpdateLastUpdateTime(dataType, DataConvert.ToDateTime((object)response.LastUpdateTime));
                updateTrackingDao.UpdateLastUpdateId(dataType, response.LastUpdateId);

                if (response.HasNextPage)
                {
                    SyncType(dataType);
                }
            }
            else
            {
                Log.WriteLog(StringResources.StringTable.s3p17td4mM(80156) + dataType + StringResources.StringTable.s3p17td4mM(80168) + error);
            }
        }

        private void ApplyUpdateXml(string xml, bool updateExisting)
        {
            IList<BaseEntity> entities = new List<BaseEntity>();
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlNode node = null;
            XmlGetter getter = null;

            try
            {
                document.LoadXml(xml);
                getter = new XmlGetter(document);

                System.Xml.XmlNode[] nodes = getter.GetSelectedNodeChildren(StringResources.StringTable.s3p17td4mM(19576));

                if (nodes != null && nodes.Length > 0)
                {
                    string entityName = null;
                    string[] operations = null;
                    String deleteFlag = String.Empty;
                    for (int index = 0; index < nodes.Length; index++)
                    {
                        node = nodes[index];
                        if (node.Name.ToLower() != StringResources.StringTable.s3p17td4mM(19588))
                        {
                            continue;
                        }

                        entityName = node.Attributes[StringResources.StringTable.s3p17td4mM(19600)].Value;
                        String operationText = node.Attributes[StringResources.StringTable.s3p17td4mM(19622)].Value;

                        operations = operationText.Split('|');

                        if (SysDataUpdateUtil.IsEntityName(entityName))
                        {
                            SysDataUpdateUtil.OperateUpdateData(entityName, operations, node.InnerText, ref entities, 0, 0);
                        }

                        if (operations.Contains(StringResources.StringTable.s3p17td4mM(18230)))
                        {
                            deleteFlag = StringResources.StringTable.s3p17td4mM(18230);
                        }
                        else if (operations.Contains(StringResources.StringTable.s3p17td4mM(80380)))
                        {
                            deleteFlag = StringResources.StringTable.s3p17td4mM(80380);
                        }
                    }
                    
                    if (updateExisting)
                    {
                        InsertOrUpdateEntities(entities);
                    }
                    else
                    {
                        InsertEntities(entities);
                    }
                    
                    if (entities.Count > 0 && !string.IsNullOrEmpty(entityName) && !String.IsNullOrEmpty(deleteFlag))
                    {
                        updateTrackingDao.DeleteDataWhichHasDel(entityName, deleteFlag);
                    }
                }
            }
            catch (Exception ex)
            {

                if (ex.Message != null && ex.Message.IndexOf(StringResources.StringTable.s3p17td4mM(80400)) >= 0 && entities.Count > 0 && getter != null)
                {
                    try
                    {
                        InsertOrUpdateEntities(entities);
                    }
                    catch (Exception retryEx)
                    {
                        Log.WriteLog(StringResources.StringTable.s3p17td4mM(80430), retryEx);
                        if (xml != null && xml.Length > 2000)
                            xml = xml.Substring(0, 2000);
                        Log.WriteLog(StringResources.StringTable.s3p17td4mM(80460) + xml);
                        throw ex;
                    }
                }
                else
                {
                    Log.WriteLog(StringResources.StringTable.s3p17td4mM(80430), ex);
                    if (xml != null && xml.Length > 2000)
                        xml = xml.Substring(0, 2000);
                    Log.WriteLog(StringResources.StringTable.s3p17td4mM(80460) + xml);
                    throw ex;
                }
            }
           
        }

        private void InsertEntities(IList<BaseEntity> entities)
        {
            if (entities == null || entities.Count <= 0)
                return;
            IEnumerable<IGrouping<Type, BaseEntity>> groups = entities.GroupBy(h => h.GetType());

            foreach (IGrouping<Type, BaseEntity> group in groups)
            {
                List<BaseEntity> groupList = group.ToList();

                if (groupList.Count < 200)
                {
                    updateTrackingDao.InsertList<BaseEntity>(groupList);
                }
                else
                {
                   updateTrackingDao.InsertListQuickly<BaseEntity>(groupList, group.Key, group.Key.Name);
                }
            }
        }

        private void InsertOrUpdateEntities(IList<BaseEntity> entities)
        {
            if (entities == null || entities.Count <= 0)
                return;
            for (int i = 0; i < entities.Count; i++)
            {
                updateTrackingDao.InsertOrUpdateEntity<BaseEntity>(entities[i]);
            }
        }

        private string DecodeBaseData(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return string.Empty;
            }
            if (data.StartsWith(StringResources.StringTable.s3p17td4mM(31498)))
            {
                data = data.Substring(StringResources.StringTable.s3p17td4mM(31498).Length);
                return GZipUtil.GZipDecompressString(data);
            }
            else
            {
                return Base64.FromBase64(data);
            }
        }
    }
}
