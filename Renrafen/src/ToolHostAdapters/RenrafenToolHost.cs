using ApiCredentials;
using App.DownloadUpgrade;
using App.MainFrame;
using OrderPresenter;
using PDDZhuli.Business.Login;
using ShopAuthentication;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Request.SortMapping;
using Renrafen.ApiClient.Response.SortMapping;
using Renrafen.ApiClient.Service;
using Renrafen.ApiClient.TopPicMove;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolEnums;
using ToolInfo;
using ToolViewPresenter;

namespace ToolHostAdapters
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    class RenrafenToolHost : IRenrafenData
    {
        private string _sortUrl = string.Empty;
        private IToolService objToolDataManagerService = null;
        private IOrderPresenter objOrderPresenter = null;
        private IDownloadUpgradePresenter _updateService = null;
        private IToolViewPresenter _toolLoader = null;
        #region COnstructor

        public RenrafenToolHost(IToolService toolService, IOrderPresenter orderPresenter, IDownloadUpgradePresenter updateService, IToolViewPresenter toolLoader)
        {
            objToolDataManagerService = null;
            objOrderPresenter = null;
            _updateService = null;
            _toolLoader = null;

            objOrderPresenter = orderPresenter;
            objToolDataManagerService = toolService;
            _updateService = updateService;
            _toolLoader = toolLoader;
        }

        #endregion

        #region Implement Interface IRenrafenData

        public SavePicUploadInfoResponse SavePicUploadInfo(int sysId, string userCode, long totalSize, bool isAppendUsage, bool isVip)
        {
            if (sysId > 0)
            {
                Sys_shop shopEntity = ToolServer.ShopData.GetShopById(sysId);
                if (shopEntity == null)
                {
                    SavePicUploadInfoResponse tdResp = new SavePicUploadInfoResponse();
                    tdResp.ErrorCode = "500";
                    tdResp.ErrorMessage = "ShopId: " + sysId + " Not Found!";
                    return tdResp;
                }
                else if (shopEntity.Sysid != (int)Renrafen.ToolBox.IService.ShopServiceTypeEnum.ShopService_TB && shopEntity.Sysid != (int)Renrafen.ToolBox.IService.ShopServiceTypeEnum.ShopService_Alibaba)
                {
                    SavePicUploadInfoResponse tdResp = new SavePicUploadInfoResponse();
                    tdResp.ErrorCode = "500";
                    tdResp.ErrorMessage = "only support taobao or 1688!";
                    return tdResp;
                }

                string sessionKey = GetSessionKey(shopEntity);

                if (string.IsNullOrEmpty(sessionKey))
                {
                    SavePicUploadInfoResponse tdResp = new SavePicUploadInfoResponse();
                    tdResp.ErrorCode = "500";
                    tdResp.ErrorMessage = "get sessionkey failed!";
                    return tdResp;
                }
                else
                {
                    return TopPicMoveService.SavePicUploadInfo(userCode, totalSize, isAppendUsage, isVip, sessionKey);
                }
            }
            else
            {
                SavePicUploadInfoResponse tdResp = new SavePicUploadInfoResponse();
                tdResp.ErrorCode = "500";
                tdResp.ErrorMessage = "param error!";
                return tdResp;
            }
        }

        public GetPicUploadInfoResponse GetPicUploadInfo(int sysId)
        {
            if (sysId > 0)
            {
                return TopPicMoveService.GetPicUploadInfo(sysId);
            }
            else
            {
                GetPicUploadInfoResponse tdResp = new GetPicUploadInfoResponse();
                tdResp.ErrorCode = "500";
                tdResp.ErrorMessage = "wrong param!";
                return tdResp;
            }
        }

        public bool NeedOrderHighVer(string sequence, string updateType, bool need)
        {
            return objOrderPresenter.NeedOrderHighVer(sequence, updateType, need);
        }

        public void OpenOrderServicePage(int servierType)
        {
            string orderPageUrl = GetOrderServiceUrl(servierType);
            UrlUtil.OpenUrlUseDefaultBrowser(orderPageUrl);
        }

        public string GetOrderServiceUrl(int servierType)
        {
            return objOrderPresenter.GetOrderUrl(servierType);
        }

        public void OpenLinkToRenrafen()
        {
            try
            {
                string azappurl = AppConfig.GetConfig(LoginConfig.SectionLoginServer, LoginConfig.LoginServer_UrlKey, LoginConfig.LoginServer_UrlValue);
                if (string.IsNullOrEmpty(azappurl))
                {
                    azappurl = LoginConfig.LoginServer_UrlValue;
                }

                UrlUtil.OpenUrlUseDefaultBrowser(azappurl);
            }
            catch (Exception err)
            {
                Log.WriteLog(err);
                string msg = "网站打开失败，请登录微信:“evlerel” 微信公众号 查阅相关信息";
                DevExpress.XtraEditors.XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public UserSortRelUploadResponse UploadUserSortRel(int sort1, int sort2)
        {
            if (string.IsNullOrEmpty(_sortUrl))
            {
                _sortUrl = AppConfig.GetConfig(LoginConfig.SectionLoginServer, LoginConfig.LoginServer_UrlKey, LoginConfig.LoginServer_UrlValue);
            }
            UserSortRelUploadRequest request = new UserSortRelUploadRequest(_sortUrl);

            request.SortId1 = sort1.ToString();
            request.SortId2 = sort2.ToString();
            request.Sequence = CurrentLoginUser.Sequence;

            return request.GetResponse();
        }

        public bool NeedSetupTool(string toolCode, out string error)
        {
            error = string.Empty;
            var toolType = ToolEnumHelper.ParseToolType(toolCode);
            if (toolType != SysToolEnum.None)
            {
                return false;
            }
            Tool_productsInfo toolEntity = objToolDataManagerService.GetToolByCode(toolCode);
            if (toolEntity != null)
            {
                var tooName = toolEntity.Name;
                if (toolEntity.Types == 1)
                {
                    return false;
                }
                
                if (toolEntity.Types == 2)
                {
                    if (LoadExeOrDoTask(toolCode, tooName, toolEntity.Types, out error))
                    {
                        return false;
                    }
                }
                else if (toolEntity.Types == 0)
                {
                    if (LoadExeOrDoTask(toolCode, tooName, toolEntity.Types, out error))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public void SetupTool(string toolCode)
        {
            //检查是否是系统工具
            var toolType = ToolEnumHelper.ParseToolType(toolCode);
            if (toolType != SysToolEnum.None)
            {
                return;
            }
            String msg = string.Empty;
            Tool_productsInfo toolEntity = objToolDataManagerService.GetToolByCode(toolCode);
            if (toolEntity != null)
            {
                var tooName = toolEntity.Name;
                if (toolEntity.Types == 1)
                {
                    return;
                }
                // 检查关联的软件是否需要下载
                DownloadExeInteractionLoadToolDll(toolCode, tooName, toolEntity.Types, out msg);
            }
        }

        public void OpenTool(string name, string arg)
        {
            string[] passArg = null;
            if (!string.IsNullOrEmpty(arg))
            {
                passArg = new string[] { arg };
            }
            InternalOpenTool(name, string.Empty, passArg);
        }

        public void UploadFunUse(string tablename, string functionname, int shopId, bool isvip, DateTime clickdate)
        {
            if (AnalysisContext.GetUserId() <= 0)
            {
                return;
            }

            int isvipInt = isvip ? 1 : 0;

            user.Analysis.SDK.Response.FunUseResponse response = null;
            user.Analysis.SDK.ApiClient.UploadFunUse(AnalysisContext.GetUserCode(), AnalysisContext.GetSequence(), AnalysisContext.GetUserId().ToString(), tablename, functionname, isvipInt, shopId.ToString(), clickdate, true, out response);
        }

        public void UploadFunDataNum(string tableName, string functionName, int shopId, int num1, int num2, DateTime clickdate)
        {
            if (AnalysisContext.GetUserId() <= 0)
            {
                return;
            }
            user.Analysis.SDK.Response.FunDataNumResponse response = null;
            user.Analysis.SDK.ApiClient.UploadFunDataNum(AnalysisContext.GetUserCode(), AnalysisContext.GetSequence(), AnalysisContext.GetUserId().ToString(), tableName, functionName, shopId, num1, num2, clickdate, true, out response);
        }

        public void UploadFaultReason(string tableName, string functionName, string reason, string code, string dealResult, string status, string title)
        {
            if (AnalysisContext.GetUserId() <= 0)
            {
                return;
            }

            user.Analysis.SDK.Response.FaultReasonResponse response = null;
            user.Analysis.SDK.ApiClient.UploadFaultReason(AnalysisContext.GetUserCode(), AnalysisContext.GetSequence(), AnalysisContext.GetUserId().ToString(), title, reason, code, functionName, tableName, dealResult, status, true, out response);

        }
        #endregion

        #region Private
        /// <summary>
        /// 检查要的软件是否已经下载，返回是否需要配置
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="dllName"></param>
        /// <returns></returns>
        private bool DownloadExeInteractionLoadToolDll(string toolCode, string dllName, int types, out String error)
        {
            var toolRelServices = objToolDataManagerService.GetRelToolsByCode(toolCode);
            bool ret = true;
            IList<Renrafen.ApiClient.Upgrade.FileBean> fileBeans = null;
            error = string.Empty;
            // 先判断关联的EXE，需要下载的先下载EXE
            if (toolRelServices != null && toolRelServices.Count > 0)
            {
                for (int i = 0; i < toolRelServices.Count; i++)
                {
                    if (_updateService.InDownloadOrUpgrade(toolRelServices[i].Reltoolcode))
                    {
                        ret = false;
                    }
                    else if (_updateService.NeedDownloadOrUpgrade(toolRelServices[i].Reltoolcode, out fileBeans, out error))
                    {
                        ret = false;
                        if (_toolLoader.IsLoaded(toolRelServices[i].Reltoolcode))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("你上次下载的软件还没有重启使用，请先重启拼多多助理，然后检查更新后下载新版本工具！"); // 下载完成后需要重新启动
                            return false;
                        }
                        if (!_updateService.InDownloadOrUpgrade(toolRelServices[i].Reltoolcode))
                        {
                            _updateService.DownloadOrUpgradeTool(toolRelServices[i].Reltoolcode, "下载工具", fileBeans);
                        }
                        InternalOpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_DownOrUpgrade), null);
                    }
                }
            }

            // 该程序是否需要下载
            if (_updateService.InDownloadOrUpgrade(toolCode))
            {
                ret = false;
            }
            else if (_updateService.NeedDownloadOrUpgrade(toolCode, out fileBeans, out error))
            {
                ret = false;
                //相关EXE下载完成后需要重启才能生效，这里先提示重启
                if (_toolLoader.IsLoaded(toolCode))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("你上次下载的“" + dllName + "”还没有重启使用，请先重启应用程序软件，然后检查更新后下载新版本“" + dllName + "”！");
                    return false;
                }
                if (!_updateService.InDownloadOrUpgrade(toolCode))
                {
                    _updateService.DownloadOrUpgradeTool(toolCode, dllName, fileBeans);
                }

                InternalOpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_DownOrUpgrade), null);
            }

            if (types == 2 && string.IsNullOrEmpty(error))
            {
                return false;
            }

            return ret;
        }


        /// <summary>
        /// 检查要的软件是否已经下载，返回是否需要配置
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="dllName"></param>
        /// <returns></returns>
        private bool LoadExeOrDoTask(string toolCode, string dllName, int types, out String error)
        {
            var toolRelServices = objToolDataManagerService.GetRelToolsByCode(toolCode);
            bool ret = true;
            IList<Renrafen.ApiClient.Upgrade.FileBean> fileBeans = null;
            error = string.Empty;
            // 先判断关联的EXE
            if (toolRelServices != null && toolRelServices.Count > 0)
            {
                for (int i = 0; i < toolRelServices.Count; i++)
                {
                    if (_updateService.InDownloadOrUpgrade(toolRelServices[i].Reltoolcode))
                    {
                        ret = false;
                    }
                    else if (_updateService.NeedDownloadOrUpgrade(toolRelServices[i].Reltoolcode, out fileBeans, out error))
                    {
                        ret = false;
                    }
                }
            }

            // 该程序是否需要下载
            if (_updateService.InDownloadOrUpgrade(toolCode))
            {
                ret = false;
            }
            else if (_updateService.NeedDownloadOrUpgrade(toolCode, out fileBeans, out error))
            {
                ret = false;
            }

            if (types == 2 && string.IsNullOrEmpty(error))
            {
                return false;
            }

            return ret;
        }

        private void InternalOpenTool(string toolKey, string name, string[] parm)
        {
            var objToolPre = ObjectGetter.GetPresenter<IMainFramePresenter>();
            objToolPre.OpenTool(toolKey, name, parm);
        }

        private string GetSessionKey(Sys_shop shopEntity)
        {
            string sessionKey = null;
            if (shopEntity != null)
            {
                Renrafen.ToolBox.Business.Service.ToolServer.Taobao.TopContext c = ShopSessionCache.GetTopContext(shopEntity, false, false);
                if (c != null)
                {
                    sessionKey = c.SessionKey;
                }
            }
            return sessionKey;

        }
        #endregion

        #region 应用账号服务相关

        public string LoginRENRAFEN(string userName, string password)
        {
            var request = new LoginRequest(AppConfig.GetConfig(LoginConfig.SectionLoginServer, LoginConfig.LoginServer_UrlKey, LoginConfig.LoginServer_UrlValue));
            request.UserName = userName;
            request.Password = Renrafen.CommonUtil.MD5Crypt.Encrypt(password);
            var resp = request.GetResponse();
            if (resp != null && resp.IsOk)
            {
                var sequence = resp.Sequence;
                var serviceResp = UserService.GetUserService(sequence, LoginConfig.Major_ToolBoxCode, string.Empty, false);
                return serviceResp.LimitsName;
            }
            return "工作版本";
        }


        #endregion
    }
}
