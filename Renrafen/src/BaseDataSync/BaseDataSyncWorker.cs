using System;
using System.Collections.Generic;

using Renrafen.CommonUtil;
using Renrafen.ApiClient.Request.Amazon;
using Renrafen.ApiClient.Response.Amazon;
using Renrafen.ApiClient.Response.Ship;
using Renrafen.ApiClient.Request.Ship;
using Renrafen.ApiClient.Request.SortMapping;
using Renrafen.ApiClient.Response.SortMapping;

using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Business.com.quarovo.service;
using Renrafen.ToolBox.IService;

using BaseDataServices;
using UpdateTimeDaos;
using PropertyCopy;


namespace BaseDataSync
{
    /// <summary>
    /// 基础数据获取；
    /// </summary>
    internal partial class BaseDataSyncWorker : PropertyCopier, IBaseDataService, Renrafen.ToolBox.Common.IServiceBase
    {        
        private IUpdateTimeDao _ITbDataService = null;
     
        private delegate void ProgressFinishHandler(bool suc, string errMsg);        
        private delegate void ProgressChangedHandler(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);

        private bool _inExc = false;
        
        private int _totalTasksCount = 0;
        private int _taskIndex = 0;
        private int _maxTaskProgressVal = 0;


        private int _taskCurValue = 0;

        public BaseDataSyncWorker(IUpdateTimeDao toolBaseService)
        {
            this._ITbDataService = toolBaseService;            
        }
        
        /// <summary>
        /// 启动更新；
        /// </summary>
        /// <param name="tasks"></param>
        public void StartUpdate(IList<ToolBaseDataTypeEnum> tasks)
        {
            // Background thread, so an unfinished sync does not keep the process alive on exit.
            // StartUpdate returns at once, and InExc turns true only when the thread reaches its
            // first step, so it may still read false right after this call.
            System.Threading.Thread thr = new System.Threading.Thread(StartUpdatebaseData);
            thr.IsBackground = true;
            thr.Start(tasks);
        }

        public bool InExc
        {
            get { return _inExc; }
        }

        public void Stop()
        {
            // Only clears the flag. The task already running finishes, and the loop stops before
            // the next one.
            if (_inExc)
            {
                _inExc = false;
            }
        }
        
        public event ToolBaseDataProgressChangedEventHanlder ToolBaseDataProgressChanged;
        public event ToolBaseDataProgressFinishEventHanlder ToolBaseDataProgressFinish;

        private void StartUpdatebaseData(Object oTasks)
        {                        
            try
            {
                _inExc = true;

                System.Threading.Thread.Sleep(200);


                IList<ToolBaseDataTypeEnum> tasks = null;
                // A null argument, or one that is not an IList of task types, runs as an empty
                // list and still reports success.
                if (oTasks != null)
                {
                    tasks = oTasks as IList<ToolBaseDataTypeEnum>;
                }
                if (tasks == null)
                {
                    tasks = new List<ToolBaseDataTypeEnum>();
                }

                this._totalTasksCount = tasks.Count;
                this._taskIndex = 0;

                foreach (ToolBaseDataTypeEnum ty in tasks)
                {
                    //退出执行；
                    if (!_inExc) break;

                    // Each task is scaled to 0..100. Sub-steps split this range among themselves.
                    this._maxTaskProgressVal = 100;
                    this._taskCurValue = 0;
                    ProgressChangedNotify();

                    //开始更新基础数据；
                    this.StartUpdateByTaskType(ty);
                    this._taskIndex++;


                }
                ProgressFinishNotify_Private(true, null);

            }
            catch (Exception exThr)
            {
                ProgressFinishNotify_Private(false, "基础数据更新出错！");

                Log.WriteLog(exThr);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.Abort();
            }
        }

        private void StartUpdateByTaskType(ToolBaseDataTypeEnum ty)
        {
            try
            {
                switch (ty)
                {
                    // Does nothing on its own. User sort mappings are synced as the last step of
                    // WaybillInfos.
                    case ToolBaseDataTypeEnum.UserSortMapping: break;
                    case ToolBaseDataTypeEnum.WaybillInfos: this.UpdateWaybillInfosData(); break;
                    case ToolBaseDataTypeEnum.BrowseNode: this.UpdateBrowseNode(); break;
                    case ToolBaseDataTypeEnum.ShipCompanyAndRel: this.UpdateShipCompanyAndRel(); break;
                    default:
                        throw new Exception("Error ToolBaseDataTypeEnum:" + ty.ToString() + "!");
                }
            }
            catch (Exception ex)
            {
                // A failing task is logged and swallowed, so the loop moves on and the run can
                // still finish with success.
                Log.WriteLog("Error To Update[" + ty.ToString() + "]!",
                    ex);
            }
        }

        #region 操作的基础数据；
        private void UpdateBrowseNode()
        {
            this.WSUpdateBaseData<AmazonBrowseNodeGetUpdateRequest, GetAmazonBrowseNodeListResponse, AmazonBrowseNodeDTO, Amazon_browseNode>(
                "Amazon_browseNode", 0, this._maxTaskProgressVal);
        }
        private void UpdateShipCompanyAndRel()
        {
            // With a scale of 100, valMax is 33. The three tables report from offsets 0, 33 and
            // 66, each over a span of 33.
            int valMax = (this._maxTaskProgressVal) / 3;
            //sys_syscompany;
            this.WSUpdateBaseData<SysShipCompanyGetUpdateRequest, GetSysSysShipCompanyListResponse, SysSysShipCompanyDTO, Sys_sysShipCompany>(
                "sys_sysShipCompany", 0, valMax);
            //company;
            this.WSUpdateBaseData<ShipCompanyGetUpdateRequest, GetSysShipCompanyListResponse, SysShipCompanyDTO, Sys_shipCompany>(
                "sys_shipCompany", valMax, valMax);
            //rel;
            this.WSUpdateBaseData<ShipCompanyRelGetUpdateRequest, GetSysShipCompanyRelListResponse, SysShipCompanyRelDTO, Sys_shipCompanyRel>(
                "sys_shipCompanyRel", valMax*2, valMax);            
        }

        private void UpdateWaybillInfosData()
        {

            // The two inner calls report no progress. Only the sort-mapping step reports, from 66
            // over a span of 33.
            int valMax = (this._maxTaskProgressVal) / 3;
            this.UpdateWaybillInfosData_InnerCall("WaybillKind");            
            this.UpdateWaybillInfosData_InnerCall("ServiceInfo");
            this.UpdateUserSortMapping(valMax*2, valMax);            
        }

        private void UpdateWaybillInfosData_InnerCall(string type)
        {
            try
            {
                // The last update time is stored per type and sent as "yyyy-MM-dd HH:mm:ss". It is
                // advanced only after the reply parses, so a failure makes the next run ask for
                // the same window again.
                DateTime dtLast = this._ITbDataService.GetLastUpdateTime(type);
                Service iservice = WebServiceFactory.GetService();
                string dataXml = iservice.UpdateBaseData(CurrentLoginUser.Sequence, type, dtLast.ToString("yyyy-MM-dd HH:mm:ss"));

                // Must run before parsing. An error reply starts with the error prefix rather than
                // with XML.
                this.CheckErrorXmlData(dataXml);
                DateTime dtRtn = this.ParseResultXml(dataXml);
                this._ITbDataService.UpdateLastUpdateTime(type, dtRtn);

            }
            catch (Exception exBType)
            {
                Log.WriteLog("UpdateWaybillInfosData_InnerCall(" + type + ") 出错：", exBType);
            }
        }

        private DateTime ParseResultXml(string dataXml)
        {
            System.Xml.XmlDocument rtnXml = new System.Xml.XmlDocument();
            rtnXml.LoadXml(dataXml);

            System.Xml.XmlNode nd = null;
            XmlGetter xGetter = new XmlGetter(rtnXml);
            System.Xml.XmlNode[] rowRtnNodes = xGetter.GetSelectedNodeChildren("SzlmBassDataUpdateRnt");
            // With no result rows, the current local time becomes the stored last update time.
            if (rowRtnNodes == null || rowRtnNodes.Length <= 0) return DateTime.Now;


            string tbaleNameRtn = null;
            IList<BaseEntity> entityList = new List<BaseEntity>();
            string[] fieldName = null;
            for (int i = 0; i < rowRtnNodes.Length; i++)
            {
                nd = rowRtnNodes[i];
                if (nd.Name.ToLower() != "WbDataUp".ToLower())
                {
                    //时间锚点；
                    continue;
                }
                tbaleNameRtn = nd.Attributes["TableN"].Value;
                string fieldNames = nd.Attributes["fields"].Value;
                fieldName = fieldNames.Split('|');

                CommonUpdateDataService.OperateUpdateData(tbaleNameRtn, fieldName, nd.InnerText, ref entityList);
            }
            // Rows from every WbDataUp node are collected first and written in one pass here.
            InsertOrUpdateDataTable(entityList);
            //根据返回的是否有Del来删除之前的逻辑删除的数据；

            string sDel = string.Empty;
            // Only the table name and field list of the last WbDataUp node decide what is deleted.
            // The first field named "del" or "isdel" (case-insensitive, trimmed) is used.
            if (tbaleNameRtn != null && fieldName != null)
            {
                for (int i = 0; i < fieldName.Length; i++)
                {
                    if (fieldName[i] != null && (fieldName[i].ToLower().Trim() == "del" || fieldName[i].ToLower().Trim() == "isdel"))
                    {
                        sDel = fieldName[i].ToLower().Trim();
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(sDel))
            {
                this._ITbDataService.DeleteDataWhichHasDel(tbaleNameRtn, sDel);
            }

            nd = xGetter.GetSelectedNode("lastupdatetime");
            string strLastUpdate = nd.InnerText;
            return DataConvert.ToDateTime(strLastUpdate);
        }

        private void InsertOrUpdateDataTable(IList<BaseEntity> entityList)
        {
            if (entityList == null || entityList.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < entityList.Count; i++)
            {
                this._ITbDataService.InsertOrUpdateEntity(entityList[i]);
            }
        }

        private void CheckErrorXmlData(string dataXml)
        {
            if (dataXml == null || dataXml.Length <= 0) return;
            // The reply counts as an error only when the prefix is at position 0. The text after
            // the prefix, which may be empty, becomes the exception message.
            if (dataXml.IndexOf(CError.RhDefineErrorPrifix) != 0) return;

            string headStr =dataXml.Substring(dataXml.IndexOf(CError.RhDefineErrorPrifix) + CError.RhDefineErrorPrifix.Length);            
            if (headStr != null)
            {
                throw new Exception(headStr);
            }
   
        }
        #endregion


        #region 数据更新；
        private void UpdateUserSortMapping(int valBase, int valMax)
        {
            // A per-user flag that defaults to "false". The local sort relations are cleared only
            // while the flag is unset, and then the flag is set to "true".
            bool updatedFlag = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig(User_config.GROUP, User_config.SORT_MAPPING_NEWEST_TIME_UPDATED_FLAG, User_config.CURRENT_LOGIN_USER_ID, "false"));
            if (!updatedFlag)
            {
                _ITbDataService.ClearUserSortRel();
                ToolServer.ConfigData.SetUserConfig(User_config.GROUP, User_config.SORT_MAPPING_NEWEST_TIME_UPDATED_FLAG, User_config.CURRENT_LOGIN_USER_ID, "true");
            }

            string typeTb = "userSortRel";
            UserSortRelGetListRequest req = new UserSortRelGetListRequest(_ITbDataService.GetLoginDomainName());
            req.DomainName = _ITbDataService.GetLoginDomainName();

            req.IsGZip = true;
            req.Sequence = CurrentLoginUser.Sequence;


            req.StartTime = _ITbDataService.GetLastUpdateTime(typeTb);
            UserSortRelGetListResponse response = req.GetResponse();


            // Marks half of the span once the reply arrives, for example 66 + 33 / 2 = 82.
            _taskCurValue = valBase + valMax / 2;
            ProgressChangedNotify();
            if (response.IsError)
            {
                Log.WriteLog("Error to UpdateBaseData[" + typeTb + "]:" + response.ErrorMessage);
                // On error, progress jumps to the end of the span and the stored time is left
                // unchanged.
                _taskCurValue = (valBase + valMax);
                ProgressChangedNotify();
                return;
            }
            else
            {
                if (response.UserSortRelList == null || response.UserSortRelList.Count <= 0)
                {
                    _taskCurValue = (valBase + valMax);
                    ProgressChangedNotify();

                    // An empty list still moves the stored time to the server's LastUpdateTime.
                    _ITbDataService.UpdateLastUpdateTime(typeTb, DataConvert.ToDateTime(response.LastUpdateTime));
                    return;
                }


                System.Reflection.PropertyInfo[] pObjInfo = typeof(UserSortRelDTO).GetProperties();

                Dictionary<string, System.Reflection.PropertyInfo> dicCInfos = GetPropertyMap(typeof(Sys_userSortRel));


                Sys_userSortRel sSort = null;
                UserSortRelDTO dSort = null;
                int count = response.UserSortRelList.Count;

                int iRow = 0;

                for (int i = 0; i < count; i++)
                {
                    dSort = response.UserSortRelList[i];

                    // Rows with Del == 1 are deleted by Id. Other rows are copied by property into
                    // a new entity and upserted.
                    if (dSort.Del == 1)
                    {
                        this._ITbDataService.DeleteDataByKey<Sys_userSortRel>(dSort.Id.ToString());
                    }
                    else
                    {
                        sSort = new Sys_userSortRel();
                        CopyProperties(response.UserSortRelList[i],
                            pObjInfo, sSort, dicCInfos);
                        _ITbDataService.InsertOrUpdateEntity(sSort);
                    }

                    iRow = i + 1;
                    // With base 66, span 33 and 4 rows, the 2nd row gives 66 + 2 / 4 * 33 = 82.5
                    // before the int conversion. The last row reaches 99.
                    this._taskCurValue = DataConvert.ToInt(valBase + (iRow * 1.0) / count * valMax);
                    ProgressChangedNotify();
                }

         
                // Stored only after every row is handled, so an exception during the loop leaves
                // the old time and the rows are fetched again.
                _ITbDataService.UpdateLastUpdateTime(typeTb, DataConvert.ToDateTime(response.LastUpdateTime));               
             
            }
        }
        #endregion

        #region 进度反馈机制；
        private void ProgressFinishNotify(bool suc, string errMsg)
        {
            if (this.ToolBaseDataProgressFinish != null)
            {
                this.ToolBaseDataProgressFinish(suc, errMsg);
            }
        }
        private void ProgressFinishNotify_Private(bool suc, string errMsg)
        {
            // Raises the finish event at most once per run. After Stop() has cleared the flag, no
            // finish event is raised.
            if (!_inExc)
            {
                return;
            }
            this._inExc = false;

            //窗体；
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                ProgressFinishHandler cd = ProgressFinishNotify;
                ToolServer.InvokeLabel.Invoke(cd, new object[] { suc, errMsg });
            }
            else
            {
                this.ProgressFinishNotify(suc, errMsg);
            }           
        }
        private void ProgressChangedNotify_Private(int mainMaxValue, int mainCurValue,
            int curTaskMaxValue, int curTaskValue, string curProgressInfo)
        {
           
            if (this.ToolBaseDataProgressChanged != null)
            {
                this.ToolBaseDataProgressChanged(mainMaxValue, mainCurValue,
                    curTaskMaxValue, curTaskValue, curProgressInfo);
            }
        }
        private void ProgressChangedNotify()
        {
            // Main progress counts tasks already completed, out of the total task count.
            int mainMaxValue = _totalTasksCount;

            int mainCurValue = _taskIndex;

            int curTaskMaxValue = _maxTaskProgressVal ;

            int curTaskValue = _taskCurValue;

            string progressStr = this.GetCurProgressInfor();

            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                ProgressChangedHandler cd = ProgressChangedNotify_Private;
                ToolServer.InvokeLabel.Invoke(cd, new object[] {
                    mainMaxValue, mainCurValue, curTaskMaxValue, curTaskValue, progressStr });
            }
            else
            {
                this.ProgressChangedNotify_Private(mainMaxValue, mainCurValue,
                    curTaskMaxValue, curTaskValue, progressStr);
            }
        }
        private string GetCurProgressInfor()
        {
            string ret;
            // Shows the running task as a 1-based number, for example the first task shows 1.
            ret = "共" + this._totalTasksCount + "类更新项目：" +
                (_taskIndex + 1).ToString()
                + "：完成";
            return ret;
        }
        #endregion
    }
}
