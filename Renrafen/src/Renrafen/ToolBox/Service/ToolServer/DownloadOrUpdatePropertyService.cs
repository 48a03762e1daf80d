using System;
using System.Xml;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Service.ToolServer
{
    /// <summary>
    /// 初始后台基础数据，也可以随机下载
    /// </summary>
    internal class DownloadOrUpdatePropertyService : BaseServiceForDataUpdate, IDownloadOrUpdatePropertyService
    {
        /// <summary>
        /// 下载或更新属性时锁
        /// </summary>
        private static object _lockObj1 = new object();

        /// <summary>
        /// 下载或更新属性默认值时锁
        /// </summary>
        private static object _lockObj2 = new object();

        /// <summary>
        /// 已下载或更新过属性的类目列表
        /// </summary>
        private IList<int> sortListWhichUpdateProperty = null;

        /// <summary>
        /// 已下载或更新过属性默认值的类目列表
        /// </summary>
        private IList<int> sortListWhichUpdateDefaultValue = null;

        private IDownloadOrUpdatePropertyDao _dao = null;

        public DownloadOrUpdatePropertyService(IDownloadOrUpdatePropertyDao dao)
        {
            sortListWhichUpdateProperty = new List<int>();
            sortListWhichUpdateDefaultValue = new List<int>();
            _dao = dao;
        }

        /// <summary>
        /// 下载或更新某个得系统类目下的属性
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <remarks>如果以前没下载过则下载，如果下载过则更新</remarks>
        public void DownloadOrUpdateSysProperty(int sysSortId)
        {
            if (sortListWhichUpdateProperty.Contains(sysSortId)) return;
            lock (_lockObj1)
            {
                if (sortListWhichUpdateProperty.Contains(sysSortId)) return;
                if (InvokeLabel.InvokeRequired)
                {
                    DownloadOrUpdateSysPropertyInternal(sysSortId, false);
                }
                else
                {
                    ExcuteUseProgessBar.Excute("更新类目属性", new ExcuteDelegate(DownloadOrUpdateSysPropertyInternal), sysSortId, false);
                }
            }
        }

        /// <summary>
        /// 下载或更新某个得系统类目下的属性默认值
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <remarks>如果以前没下载过则下载，如果下载过则更新</remarks>
        public void DownloadOrUpdatePropertyDefaultValue(int sysSortId)
        {
            if (sortListWhichUpdateDefaultValue.Contains(sysSortId)) return;
            lock (_lockObj2)
            {
                if (sortListWhichUpdateDefaultValue.Contains(sysSortId)) return;
                if (InvokeLabel.InvokeRequired)
                {
                    DownloadOrUpdatePropertyDefaultValueInternal(sysSortId);
                }
                else
                {
                    ExcuteUseProgessBar.Excute("更新类目属性默认值", new ExcuteDelegate(DownloadOrUpdatePropertyDefaultValueInternal), sysSortId);
                }
            }
        }

        /// <summary>
        /// 重新下载某个系统类目下得属性
        /// </summary>
        /// <param name="sortId">类目Id</param>
        /// <returns></returns>
        public bool ReDownloadSortProperty(int sortId)
        {
            lock (_lockObj1)
            {
                try
                {
                    sortListWhichUpdateProperty.Remove(sortId);
                    if (InvokeLabel.InvokeRequired)
                    {
                        DownloadOrUpdateSysPropertyInternal(sortId, true);
                    }
                    else
                    {
                        ExcuteUseProgessBar.Excute("重新下载类目的属性", new ExcuteDelegate(DownloadOrUpdateSysPropertyInternal), sortId, true);
                    }
                    return sortListWhichUpdateProperty.Contains(sortId);
                }
                catch (Exception err)
                {
                    Log.WriteLog("重新下载类目" + sortId + "的属性时出现异常", err);
                    return false;
                }
            }
        }

        private object DownloadOrUpdatePropertyDefaultValueInternal(params object[] parms)
        {
            if (parms == null || parms.Length <= 0)
            {
                return null;
            }

            int sysSortId = DataConvert.ToInt(parms[0]);
            DownloadOrUpdatePropertyDefaultValueInternal(sysSortId);
            return null;
        }


        /// <summary>
        /// 下载或更新属性默认值时用到的内部方法
        /// </summary>
        /// <param name="sysSortId"></param>
        private void DownloadOrUpdatePropertyDefaultValueInternal(int sysSortId)
        {
            bool opeResult = false;
            DateTime lastUpdateTime = System.DateTime.MinValue;
            DateTime thisUpdateTime = System.DateTime.MinValue;
            Sys_downloadPropertyInfo info = _dao.GetDownloadPropertyInfo(sysSortId, 1);
            if (info == null)
            {
                opeResult = DownloadPropertyDefValue(sysSortId, 0, out thisUpdateTime);
            }
            else
            {
                lastUpdateTime = info.Latestupdatetime;
                opeResult = UpdatePropertyDefValue(sysSortId, lastUpdateTime, 0, out thisUpdateTime);
            }

            if (opeResult)
            {
                if (!sortListWhichUpdateDefaultValue.Contains(sysSortId))
                {
                    sortListWhichUpdateDefaultValue.Add(sysSortId);
                }
                if (info == null)
                {
                    info = new Sys_downloadPropertyInfo();
                    info.Downloadstate = 1;
                    info.Latestupdatetime = thisUpdateTime;
                    info.Modifytime = System.DateTime.Now;
                    info.Sortid = sysSortId;
                    info.Sorttype = 1;
                    info.Updatestate = 1;
                }
                else
                {
                    info.Downloadstate = 1;
                    info.Latestupdatetime = thisUpdateTime;
                    info.Modifytime = System.DateTime.Now;
                    info.Updatestate = 1;
                }
                _dao.SaveDownloadPropertyInfo(info);
            }
        }

        private object DownloadOrUpdateSysPropertyInternal(params object[] parms)
        {
            if (parms == null || parms.Length <= 0)
            {
                return null;
            }

            int sysSortId = DataConvert.ToInt(parms[0]);
            bool reDownload = DataConvert.ToBoolean(parms[1]);
            DownloadOrUpdateSysPropertyInternal(sysSortId, reDownload);
            return null;
        }

        /// <summary>
        /// 下载更新属性值的内部操作
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <param name="reDownload">是否进行重新下载</param>
        private void DownloadOrUpdateSysPropertyInternal(int sysSortId, bool reDownload)
        {
            if (sysSortId <= 0)
            {
                return;
            }

            bool opeResult = false;
            DateTime lastUpdateTime = System.DateTime.MinValue;
            DateTime thisUpdateTime = System.DateTime.MinValue;
            Sys_downloadPropertyInfo info = _dao.GetDownloadPropertyInfo(sysSortId, 0);
            if (info == null || reDownload)
            {
                opeResult = DownloadSysProperty(sysSortId, reDownload, 0, out thisUpdateTime);
            }
            else
            {
                lastUpdateTime = info.Latestupdatetime;
                opeResult = UpdateSysProperty(sysSortId, lastUpdateTime, 0, out thisUpdateTime);
            }

            if (opeResult)
            {
                if (!sortListWhichUpdateProperty.Contains(sysSortId))
                {
                    sortListWhichUpdateProperty.Add(sysSortId);
                }
                if (info == null)
                {
                    info = new Sys_downloadPropertyInfo();
                    info.Downloadstate = 1;
                    info.Latestupdatetime = thisUpdateTime;
                    info.Modifytime = System.DateTime.Now;
                    info.Sortid = sysSortId;
                    info.Sorttype = 0;
                    info.Updatestate = 1;
                }
                else
                {
                    info.Downloadstate = 1;
                    info.Latestupdatetime = thisUpdateTime;
                    info.Modifytime = System.DateTime.Now;
                    info.Updatestate = 1;
                }
                _dao.SaveDownloadPropertyInfo(info);
            }
        }

        /// <summary>
        /// 下载属性默认值
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <param name="retryNum">重试次数</param>
        /// <param name="thisUpdateTime">本次更新时间</param>
        /// <returns>下载或更新是否成功</returns>
        /// <remarks>此方法不准确，从服务上来的时间为服务器时间，与本机无关</remarks>
        private bool DownloadPropertyDefValue(int sysSortId, int retryNum, out DateTime thisUpdateTime)
        {
            thisUpdateTime = System.DateTime.MinValue;
            bool result = false;
            try
            {
                ToolBox.Business.com.quarovo.service.Service service = ToolBox.Business.Service.WebServiceFactory.GetService();
                string rs = service.DownloadPropertyDefValueBySysSortId(CurrentLoginUser.Sequence, sysSortId);

                OpeResult(rs);
                thisUpdateTime = OperateDownloadData(rs, false, sysSortId);
                result = true;
            }
            catch (Exception err)
            {
                if (retryNum < 3)
                {
                    retryNum++;
                    return DownloadPropertyDefValue(sysSortId, retryNum, out thisUpdateTime);
                }
                Log.WriteLog("下载类目" + sysSortId + "的属性默认值数据时出现异常", err);
            }

            return result;
        }

        /// <summary>
        /// 更新属性默认值
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <param name="lastUpdateTime">上次更新时间</param>
        /// <param name="retryNum">重试次数</param>
        /// <param name="thisUpdateTime">本次更新时间</param>
        /// <returns>下载或更新是否成功</returns>
        /// <remarks>此方法不准确，从服务上来的时间为服务器时间，与本机无关</remarks>
        private bool UpdatePropertyDefValue(int sysSortId, DateTime lastUpdateTime, int retryNum, out DateTime thisUpdateTime)
        {
            thisUpdateTime = System.DateTime.MinValue;
            bool result = false;
            try
            {
                string updateTime = lastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                ToolBox.Business.com.quarovo.service.Service service = ToolBox.Business.Service.WebServiceFactory.GetService();
                string rs = service.UpdatePropertyDefValueBySysSortId(CurrentLoginUser.Sequence, sysSortId, updateTime);

                OpeResult(rs);
                thisUpdateTime = OperateDownloadData(rs, false, sysSortId);
                result = true;
            }
            catch (Exception err)
            {
                if (retryNum < 3)
                {
                    retryNum++;
                    return UpdatePropertyDefValue(sysSortId, lastUpdateTime, retryNum, out thisUpdateTime);
                }
                Log.WriteLog("更新类目" + sysSortId + "的属性默认值数据时出现异常", err);
            }

            return result;
        }

        /// <summary>
        /// 下载系统类目属性值
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <param name="redownload">是否重新下载，如果为true，即删除原来的属性值</param>
        /// <param name="retryNum">重试次数</param>
        /// <param name="thisUpdateTime">本次更新时间</param>
        /// <returns>下载或更新是否成功</returns>
        /// <remarks>此方法不准确，从服务上来的时间为服务器时间，与本机无关</remarks>
        private bool DownloadSysProperty(int sysSortId, bool redownload, int retryNum, out DateTime thisUpdateTime)
        {
            thisUpdateTime = System.DateTime.MinValue;
            bool result = false;
            try
            {
                ToolBox.Business.com.quarovo.service.Service service = ToolBox.Business.Service.WebServiceFactory.GetService();
                string rs = service.DownloadPropertyInfoBySysSortId(CurrentLoginUser.Sequence, sysSortId);

                OpeResult(rs);
                thisUpdateTime = OperateDownloadData(rs, redownload, sysSortId);
                result = true;
            }
            catch (Exception err)
            {
                if (retryNum < 3)
                {
                    retryNum++;
                    return DownloadSysProperty(sysSortId, redownload, retryNum, out thisUpdateTime);
                }
                Log.WriteLog("下载类目" + sysSortId + "的属性数据时出现异常", err);
            }

            return result;
        }

        /// <summary>
        /// 更新系统类目属性值
        /// </summary>
        /// <param name="sysSortId">系统类目Id</param>
        /// <param name="lastUpdateTime">上次更新时间</param>
        /// <param name="retryNum">重试次数</param>
        /// <param name="thisUpdateTime">本次更新时间</param>
        /// <returns>下载或更新是否成功</returns>
        /// <remarks>此方法不准确，从服务上来的时间为服务器时间，与本机无关</remarks>
        private bool UpdateSysProperty(int sysSortId, DateTime lastUpdateTime, int retryNum, out DateTime thisUpdateTime)
        {
            thisUpdateTime = System.DateTime.MinValue;
            bool result = false;
            try
            {
                string updateTime = lastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                ToolBox.Business.com.quarovo.service.Service service = ToolBox.Business.Service.WebServiceFactory.GetService();
                string rs = service.UpdatePropertyBySysSortId(CurrentLoginUser.Sequence, sysSortId, updateTime);

                OpeResult(rs);
                thisUpdateTime = OperateDownloadData(rs, false, sysSortId);
                result = true;
            }
            catch (Exception err)
            {
                if (retryNum < 3)
                {
                    retryNum++;
                    return UpdateSysProperty(sysSortId, lastUpdateTime, retryNum, out thisUpdateTime);
                }
                Log.WriteLog("更新类目" + sysSortId + "的属性数据时出现异常", err);
            }

            return result;
        }

        /// <summary>
        /// 判断返回值，如果有错误，则抛出异常
        /// </summary>
        /// <param name="rs"></param>
        private void OpeResult(string rs)
        {
            if (rs != null && rs.Length > 0 && rs.IndexOf("error:") == 0)
            {
                string message = rs.Substring(rs.IndexOf("error:") + "error:".Length);
                if (message != null)
                    throw new Exception(message);
            }
        }

        /// <summary>
        /// 保存带有实体的记录数据
        /// </summary>
        /// <param name="listEntity"></param>
        private void SaveDownloadData(IList<BaseEntity> listEntity)
        {
            if (listEntity == null || listEntity.Count <= 0)
            {
                return;
            }
            BaseEntity entity = null;
            for (int i = 0; i < listEntity.Count; i++)
            {
                entity = listEntity[i];
                //属性
                if (entity is Sys_sysProperty)
                {
                    _dao.InsertOrUpdateProperty(entity as Sys_sysProperty);
                }
                //属性值
                else if (entity is Sys_sysPropertyValue)
                {
                    _dao.InsertOrUpdatePropertyValue(entity as Sys_sysPropertyValue);
                }
                //自定义属性
                else if (entity is Sys_customProperty)
                {
                    _dao.InsertOrUpdateCustomProperty(entity as Sys_customProperty);
                }
                //系统类目属性下载操作日志
                else if (entity is Sp_sysSortLog)
                {
                    _dao.InsertOrUpdateSysSortLog(entity as Sp_sysSortLog);
                }
                //属性与类目关系
                else if (entity is Sys_prdPropertyRel)
                {
                    _dao.InsertOrUpdatePropertyRel(entity as Sys_prdPropertyRel);
                }
                //属性默认值
                else if (entity is Sys_productDefaultValue)
                {
                    _dao.InsertOrUpdatePropertyDefValue(entity as Sys_productDefaultValue);
                }
            }
        }

        /// <summary>
        /// 保存只有一个表和几个字段的记录数据
        /// </summary>
        /// <param name="listEntityCus"></param>
        private void SaveDownloadData(IList<EntityCustom> listEntityCus)
        {
            if (listEntityCus == null || listEntityCus.Count <= 0)
            {
                return;
            }

            IList<string> listSql = new List<string>();
            EntityCustom entity = null;
            string tableName = string.Empty;
            string sql = string.Empty;
            for (int i = 0; i < listEntityCus.Count; i++)
            {
                entity = listEntityCus[i];
                tableName = entity.Name.ToLower();
                if (tableName.EndsWith("del"))
                {
                    sql = string.Empty;
                    //属性
                    if (tableName == "sys_syspropertydel")
                    {
                        sql = "delete from sys_sysproperty where id=" + entity.GetInt("sysPropertyId");
                    }
                    else if (tableName == "sys_prdpropertydel")
                    {
                        sql = "delete from sys_prdproperty where id=" + entity.GetInt("prdpropertyId");
                    }
                    else if (tableName == "sys_prdpropertyreldel")
                    {
                        sql = "delete from sys_prdpropertyrel where sysProId=" + entity.GetInt("sysProId") + " and prdProId=" + entity.GetInt("prdProId");
                    }
                    else if (tableName == "sys_syspropertyvaluedel")
                    {
                        sql = "delete from sys_syspropertyvalue where id=" + entity.GetInt("sysPropertyValueId");
                    }
                    else if (tableName == "sys_prdpropertyvaluedel")
                    {
                        sql = "delete from sys_prdpropertyvalue where id=" + entity.GetInt("prdPropertyValueId");
                    }
                    else if (tableName == "sys_prdpropertyvaluereldel")
                    {
                        sql = "delete from sys_prdpropertyvaluerel where prdProValueId=" + entity.GetInt("prdProValueId") + " and sysProValueId=" + entity.GetInt("sysProValueId");
                    }
                    //默认值
                    else if (tableName == "sys_productdefaultvaluedel")
                    {
                        sql = "delete from sys_productdefaultvalue where id=" + entity.GetInt("productDefaultValueId");
                    }
                    if (!string.IsNullOrEmpty(sql))
                    {
                        listSql.Add(sql);
                    }
                }
            }

            if (listSql != null && listSql.Count >= 0)
            {
                _dao.DeleteDataBySql(listSql);
            }
        }

        /// <summary>
        /// 处理下载的数据
        /// </summary>
        /// <param name="rs">服务器返回串</param>
        /// <param name="reDownload">是否重新下载</param>
        /// <param name="sysSortId">系统类目Id</param>
        /// <returns>返回更新时间</returns>
        private DateTime OperateDownloadData(string rs, bool reDownload, int sysSortId)
        {
            try
            {
                ///1、分析并处理每条数据
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                XmlNode node = null;
                doc.LoadXml(rs);
                XmlGetter xmlGetter = new XmlGetter(doc);
                XmlNode[] nodes = xmlGetter.GetSelectedNodeChildren("root");
                if (nodes == null || nodes.Length <= 0) return DateTime.Now;
                string tableName = null;
                string[] fields = null;
                IList<BaseEntity> listEntity = new List<BaseEntity>();
                IList<EntityCustom> listEntityCus = new List<EntityCustom>();
                for (int i = 0; i < nodes.Length; i++)
                {
                    node = nodes[i];
                    if (node.Name.ToLower() != "data") continue;
                    tableName = node.Attributes["tableName"].Value;
                    fields = node.Attributes["fieldName"].Value.Split('|');
                    //是实体
                    if (ToolBox.Business.Service.CommonUpdateDataService.IsEntityName(tableName))
                    {
                        ToolBox.Business.Service.CommonUpdateDataService.OperateUpdateData(tableName, fields, node.InnerText, ref listEntity);
                    }
                    //不是实体，只是某几个列的数据处理，为了解决属性表与属性值表的中间关联表的数据存取问题，所以才不用实体
                    else
                    {
                        ToolBox.Business.Service.CommonUpdateDataService.OperateUpdateData(tableName, fields, node.InnerText, ref listEntityCus);
                    }
                }

                //2、如果是重新下载，则清空类目下的属性及属性值
                if (reDownload)
                {
                    _dao.DeletePropertyAndValue(sysSortId);
                }

                //3、将数据保存到本地库
                SaveDownloadData(listEntity);
                SaveDownloadData(listEntityCus);

                //4、返回最新数据的更新时间
                node = xmlGetter.GetSelectedNode("root.updateTime");
                string thisUpdateTime = node.InnerText;
                return Convert.ToDateTime(thisUpdateTime);
            }
            catch (Exception err)
            {
                Log.WriteLog("处理下载属性时出现异常", err);
                if (rs != null && rs.Length > 2000) rs = rs.Substring(0, 2000);
                Log.WriteLog("处理下载属性时出现异常,属性串：" + rs);
                throw err;
            }
        }

    }
}
