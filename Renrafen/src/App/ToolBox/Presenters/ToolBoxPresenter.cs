using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autofac;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.ViewEntity;
using App.DownloadUpgrade;
using App.MainFrame;
using App.MainView;
using App.MessageCenter;
using ApiCredentials;
using MessageService;
using App.ProgressPresenters;
using ShopDataServices;
using ShopSavePresenter;
using ShopServices;
using SkinPresenters;
using StartPresenter;
using ToolEnums;
using ToolInfo;
using ToolViewPresenter;
using ViewUseDialog;

namespace App.ToolBox.Presenters
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    class ToolBoxPresenter:IMainFramePresenter,IPresenterBase
    {
        private IMainView _view;
        private IToolService _renrafenDB;
        private IToolViewPresenter _openPage;
        private IDownloadUpgradePresenter _Upgrade;
        private IMessageService _OnlineToolUser;
        private IProgressPresenter _Progress;
        private IShopService _ShopService;
        private IShopDataService _ShopDataService;

        private Dictionary<string, string> DownloadOrUpgradeTools; 
        private bool IsFirstInitialed = false;

        public ToolBoxPresenter(IToolService renrafenDB, IDownloadUpgradePresenter upgrade, IToolViewPresenter openPage, IProgressPresenter progress, IMainView view, IMessageService onlineToolUser, IShopService shopService, IShopDataService shopDataService) 
        {
            _view = view;
            _view.Presenter = this;
            _renrafenDB = renrafenDB;
            _Upgrade = upgrade;
            _openPage = openPage;
            _Progress = progress;
            _OnlineToolUser = onlineToolUser;
            _ShopService = shopService;
            _ShopDataService = shopDataService;
            this.DownloadOrUpgradeTools = new Dictionary<string, string>();

            _Upgrade.DownloadOrUpgradeFinish += new Renrafen.ToolBox.IPresenter.DownloadOrUpgradeFinishEventHandler(_Upgrade_DownloadOrUpgradeFinish);
            _OnlineToolUser.HaveGetMsg += new Renrafen.ToolBox.IService.HaveGetMsgHandler(_OnlineToolUser_HaveGetMsg);
            _OnlineToolUser.HaveGetMsgPolling += new Renrafen.ToolBox.IService.HaveGetMsgPollingHandler(_OnlineToolUser_HaveGetMsgPolling);
            IMessagePresenter msgView = ObjectGetter.GetPresenter<IMessagePresenter>();
            msgView.ViewHided += new EventHandler(msgView_ViewClosed);
        }


        void _OnlineToolUser_HaveGetMsgPolling(IList<Sys_msg> list)
        {
            RemindMsgPolling(list);
        }

        void _OnlineToolUser_HaveGetMsg(IList<Sys_msg> msgList)
        {
            IMsgRemindPresenter msgView = ObjectGetter.GetPresenter<IMsgRemindPresenter>();
            msgView.ShowMsg(msgList);

            SetCurrentSkin();//重新设置主皮肤
        }

        /// <summary>
        /// 设置主皮肤
        /// </summary>
        private void SetCurrentSkin()
        {
            ISkinPresenter skin = ObjectGetter.GetPresenter<ISkinPresenter>();
            try
            {
                skin.SkinChanged -= new EventHandler(skin_SkinChanged);
                skin.SkinChanged += new EventHandler(skin_SkinChanged);
            }
            catch(Exception ex)
            { Log.WriteLog(ex); }
            

            string backFileFullName = skin.GetCurSkinBackFile();
            string strUserName = null;
            string account = this._renrafenDB.GetMainVer(out strUserName);
            int shopCount = 0;
            string UsedTime = string.Empty;
            if (IsFirstInitialed)
            {
                this._view.Initial(strUserName, account, backFileFullName, "", 0);
            }
            else
            {
                this._view.Initial(strUserName, account, backFileFullName, UsedTime, shopCount);
                IsFirstInitialed = true;
            }

        }

        private void skin_SkinChanged(object sender, EventArgs e)
        {
            SetCurrentSkin();//重新设置主皮肤
        }

        private String ConvertToWebSit(string value)
        {
            return AppConfig.CurrentDomainDirectory + @"\image\Advert\"+value + @"\left.txt";
        }

        private void RemindMsgPolling(IList<Sys_msg> list)
        {
             IDictionary<string, string> dic = new Dictionary<string,string>();
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    if(!dic.Keys.Contains(item.Content))
                       dic.Add(item.Content, item.Title);
                }
                this._view.MsgPollingInitial(dic);
            }
        }

        public void Start(string token,bool isViewHome)
        {
            SetCurrentSkin();//重新设置主皮肤
            OpenTool(ToolEnumHelper.GetSysTool_Start(), ToolEnumHelper.GetSysTool_StartText(), null);
            StartOnlineToolUser();
            this._view.ShowUseDialog();
        }

        private void StartOnlineToolUser()
        {
            _OnlineToolUser.Start();
            IList<ShopViewEntity> shops = _ShopService.GetShops();
            Thread thread = new Thread(new ParameterizedThreadStart(OnlineToolUser));
            thread.IsBackground = true;
            thread.Start(shops);
        }

        private void OnlineToolUser(object obj)
        {
        }

        public static string FetchUrlContent(string url)
        {
            try
            {
                HttpWebRequest wc = (HttpWebRequest)WebRequest.Create(url);
                wc.Timeout = 10000;
                wc.Method = "POST";
                wc.KeepAlive = true;
                wc.UserAgent = "Auto Online Service Tools";
                wc.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                wc.Timeout = 8000;

                HttpWebResponse hwrp = (HttpWebResponse)wc.GetResponse();
                string encodings = hwrp.CharacterSet;
                if(string.IsNullOrEmpty(encodings))
                { encodings = "UTF-8"; }
                System.Text.Encoding dataEncode = System.Text.Encoding.GetEncoding(encodings);
                return ReturnResultByHttpWebRetrun(hwrp, dataEncode);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return "";
            }
        }

        private static string ReturnResultByHttpWebRetrun(HttpWebResponse webResponse, Encoding dataEncode)
        {
            Stream s = null;
            StreamReader sr = null;
            try
            {
                s = webResponse.GetResponseStream();
                sr = new StreamReader(s,dataEncode);
                return sr.ReadToEnd();
            }
            finally
            {
                if (null != sr)
                {
                    sr.Close();sr.Dispose();
                }
                if (null != s)
                { s.Close(); s.Dispose(); }
                if (null != webResponse)
                { webResponse.Close(); }
            }
        }

        private Process StartProcess(string workDirectory, string toolExeName)
        {
            Process pro = null;
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WorkingDirectory = workDirectory;
                startInfo.FileName = toolExeName;
                pro = Process.Start(startInfo);
            }
            catch (Exception ex) { Log.WriteLog(ex); }
            return pro;
        }

        public void OpenTool(string code, string name, string[] args)
        {
            SysToolEnum tt = ToolEnumHelper.ParseToolType(code);
            ToolViewBase ts;
            if (tt != SysToolEnum.None)
            {
                ts = GetOrCreateViewBySysTool(tt.ToString(), name, args);
                if (ts != null)
                {
                    ts.Args = args;
                    ts.OpenTool();
                }
                _view.DisplayPage(code, args);
                return;
            }
            else
            {
                Tool_productsInfo tBean = this._renrafenDB.GetToolByCode(code);
                if (tBean == null)
                {
                    this.OnOpenShopSet();
                    return;
                }

                if (string.IsNullOrEmpty(name))
                {
                    name = tBean.Name;
                }

                if (tBean.Types == 1)
                {
                    LoadAdvertValue(tBean);
                }
                else if (tBean.Types == 2)
                {
                    string str_path = string.Empty;
                    if (args != null && args.Length > 0)
                    {
                        str_path = args[0];
                        if (!string.IsNullOrEmpty(str_path) && !System.IO.File.Exists(str_path))
                        {
                            str_path = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(str_path) && !str_path.EndsWith(@"PDDZhuli.exe", StringComparison.OrdinalIgnoreCase))
                        {
                            str_path = string.Empty;
                        }
                    }

                    if (string.IsNullOrEmpty(str_path))
                    {
                        bool flag = NeedUpOrDown(code, name, tBean.IndexUrl, tBean.Types, out str_path);
                        if (!flag) { str_path = string.Empty; }
                    }

                    if (!string.IsNullOrEmpty(str_path))
                    {
                        try
                        {
                            ToolServer.ConfigData.SetUserConfig(AppConfig.EnumConfigType.AppSetting, AppConfig.InstallProductPath, tBean.Code, str_path);

                            string toolProcessName = System.IO.Path.GetFileNameWithoutExtension(str_path);
                            Process[] processes = Process.GetProcessesByName(toolProcessName);
                            if (processes.Length > 0)
                            {
                                WindowsApi.ShowProcess(processes[0], WindowsApi.ShowWindowFlags.SW_SHOWNOACTIVATE);
                            }
                            else
                            {
                                this.StartProcess(System.IO.Path.GetDirectoryName(str_path), System.IO.Path.GetFileName(str_path));
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("启动工具[" + name + "]异常,信息：", ex);
                        }
                    }

                }
                else if (tBean.Types == 0)
                {
                    ts = this._view.GetToolView(code, args);
                    if (ts != null)
                    {
                        this._view.DisplayPage(code, args);
                    }
                    else
                    {
                        string str_path = string.Empty;
                        bool errFlag = false;
                        if (args != null && args.Length > 0)
                        {
                            errFlag = DataConvert.ToBoolean(args[0]);
                        }

                        if (!errFlag)
                        {
                            errFlag = NeedUpOrDown(code, name, tBean.IndexUrl, tBean.Types, out str_path);
                        }

                        if (errFlag)
                        {
                            bool sFlag = RenrafenData.NeedOrderHighVer(tBean.Code, tBean.Name, true);
                            if (!sFlag)
                            {
                                HomeViewPageLoad(tBean);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 广告专用
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <param name="args"></param>
        public void OpenAdvert(string code,string name, string[] args)
        {
            SysToolEnum tt = ToolEnumHelper.ParseToolType(code);
            ToolViewBase ts;
            if (tt != SysToolEnum.None)
            {
                ts = GetOrCreateViewBySysTool(tt.ToString(), name, args);
                if (ts != null)
                {
                    ts.Args = args;
                    ts.OpenAdvert();
                }
                _view.DisplayPage(code, args);
                return;
            }
            else
            {
                Tool_productsInfo tBean = this._renrafenDB.GetToolByCode(code);
                if (tBean != null)
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        name = tBean.Name;
                    }

                    if (tBean.Types == 1)
                    {
                        LoadAdvertValue(tBean);
                    }
                    else if (tBean.Types == 2)
                    {
                        string str_path = string.Empty;
                        if (args != null && args.Length > 0)
                        {
                            str_path = args[0];
                            if (!string.IsNullOrEmpty(str_path) && !System.IO.File.Exists(str_path))
                            {
                                str_path = string.Empty;
                            }
                            if (!string.IsNullOrEmpty(str_path) && !str_path.EndsWith(@"PDDZhuli.exe", StringComparison.OrdinalIgnoreCase))
                            {
                                str_path = string.Empty;
                            }
                        }

                        if (string.IsNullOrEmpty(str_path))
                        {
                            bool flag = NeedUpOrDown(code, name, tBean.IndexUrl, tBean.Types, out str_path);
                            if (!flag) { str_path = string.Empty; }
                        }

                        if (!string.IsNullOrEmpty(str_path))
                        {
                            try
                            {
                                ToolServer.ConfigData.SetUserConfig(AppConfig.EnumConfigType.AppSetting, AppConfig.InstallProductPath, tBean.Code, str_path);

                                string toolProcessName = System.IO.Path.GetFileNameWithoutExtension(str_path);
                                Process[] processes = Process.GetProcessesByName(toolProcessName);
                                if (processes.Length > 0)
                                {
                                    WindowsApi.ShowProcess(processes[0], WindowsApi.ShowWindowFlags.SW_SHOWNOACTIVATE);
                                }
                                else
                                {
                                    this.StartProcess(System.IO.Path.GetDirectoryName(str_path), System.IO.Path.GetFileName(str_path));
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.WriteLog("启动工具[" + name + "]异常,信息：", ex);
                            }
                        }

                    }
                    else if (tBean.Types == 0)
                    {
                        ts = this._view.GetToolView(code, args);
                        if (ts != null)
                        {
                            this._view.DisplayPage(code, args);
                            ts.OpenAdvert();
                        }
                        else
                        {
                            string str_path = string.Empty;
                            bool errFlag = false;
                            if (args != null && args.Length > 0)
                            {
                                errFlag = DataConvert.ToBoolean(args[0]);
                            }

                            if (!errFlag)
                            {
                                errFlag = NeedUpOrDown(code, name, tBean.IndexUrl, tBean.Types, out str_path);
                            }

                            if (errFlag)
                            {
                                bool sFlag = RenrafenData.NeedOrderHighVer(tBean.Code, tBean.Name, true);
                                if (!sFlag)
                                {
                                    HomeViewPageLoad(tBean);
                                }
                            }
                        }
                    }
                }
            }
        }


        #region menu对应方法

        public void OnSet()
        {
            IShopSavePresenter sysSetPresenter = ObjectGetter.GetPresenter<IShopSavePresenter>();
            sysSetPresenter.Start();
        }

        public void OnAbout()
        {
            IStartPresenter sysAboutPresenter = ObjectGetter.GetPresenter<IStartPresenter>();
            sysAboutPresenter.Start();
        }

        public int OnEixt(bool needConfirm)
        {
            int result = 0;
            if (needConfirm)
            {
                App.StartupRun.IStartupPresenter confirmQuit = ObjectGetter.GetPresenter<App.StartupRun.IStartupPresenter>();
                result = confirmQuit.Start();
            }
            if (result == 0)
            {
                ClearTempForExit();
                return result;
            }
            return result;
        }

        /// <summary>
        /// 退出前清理
        /// </summary>
        private void ClearTempForExit()
        {
        }

        public void OnAllToolPageClosed()
        {

            OpenTool(ToolEnumHelper.GetSysTool_Start(), ToolEnumHelper.GetSysTool_StartText(), null);
        }

        public void OnOpenStartPage()
        {
            OpenTool(ToolEnumHelper.GetSysTool_Start(), ToolEnumHelper.GetSysTool_StartText(), null);
        }

        public void OnOpenShopSet()
        {
            OpenTool(SysToolEnum.Tool_ShopSet.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_ShopSet), null);
        }
        #endregion menu对应方法

        private bool InDownloadOrUpgrade(string key)
        {
            //根据value找到对应的key
            IList<string> keyList = new List<string>();
            foreach(KeyValuePair<string,string> kvp in this.DownloadOrUpgradeTools)
            {
                if(kvp.Value == key)
                { keyList.Add(kvp.Key); }
            }
            bool isNeedDlg = false;
            foreach(string kStr in keyList)
            {
                if (this._Upgrade.InDownloadOrUpgrade(kStr))
                {
                    isNeedDlg = true;
                    break;
                }
            }
            return isNeedDlg;
        }

        private void _Upgrade_DownloadOrUpgradeFinish(bool successFlag,string updCode,string updName)
        {
            if (!successFlag)
            {
                try
                {
                    string upToolCode = string.Empty;
                    if (this.DownloadOrUpgradeTools.ContainsKey(updCode))
                    {
                        upToolCode = updCode;
                        string softCode = DownloadOrUpgradeTools[updCode];
                        this.DownloadOrUpgradeTools.Remove(updCode);
                        Tool_productsInfo relTB = this._renrafenDB.GetToolByCode(softCode);
                        if (relTB != null)
                        {
                            updCode = relTB.Code;
                            updName = relTB.Name;
                        }
                    }

                    if (string.IsNullOrEmpty(updCode))
                        return;
                    if (this._Upgrade.InDownloadOrUpgrade(updCode))
                        return;
                    if (this.InDownloadOrUpgrade(updCode))
                        return;

                    Tool_productsInfo tBean = this._renrafenDB.GetToolByCode(updCode);
                    if (tBean == null)
                        return;
                    if (tBean.Types != 0)
                        return;

                    if ((Directory.Exists(ConvertToWebSit(updCode))
                        && !string.IsNullOrEmpty(upToolCode) && Directory.Exists(ConvertToWebSit(upToolCode)))
                        || (Directory.Exists(ConvertToWebSit(updCode)) && string.IsNullOrEmpty(upToolCode)))
                    {
                        MessageBoxButtons messButton = MessageBoxButtons.YesNo;
                        DialogResult dr = XtraMessageBox.Show("依赖的工具[" + updName + "]更新成功,您现在就使用更新后的版本吗？" + Environment.NewLine
                            + "如果您选择[确定],将打开更新后的版本" + Environment.NewLine
                            + "如果您选择[取消],将继续使用[" + updName + "]的旧版本", "", messButton, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.Yes)
                        {
                            ToolViewBase v = GetToolBaseInstanceByCode(updCode, updName);
                            if (v != null)
                            {
                                OpenTool(updCode, updName, new string[] { "-isrun" });
                                if (this._Upgrade.DownloadOrUpgradeCount() <= 0)
                                { this._view.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString(), new string[] { }); }
                                v.Dispose();
                            }
                        }
                    }
                    
                }
                catch (Exception err)
                {
                    Log.WriteLog(err);
                }
                return;
            }

            try
            {
                if (this.DownloadOrUpgradeTools.ContainsKey(updCode))
                {
                    string softCode = DownloadOrUpgradeTools[updCode];
                    this.DownloadOrUpgradeTools.Remove(updCode);
                    Tool_productsInfo relTB = this._renrafenDB.GetToolByCode(softCode);
                    if (relTB != null)
                    {
                        updCode = relTB.Code;
                        updName = relTB.Name;
                    }
                }

                if (string.IsNullOrEmpty(updCode))
                    return;
                if (this._Upgrade.InDownloadOrUpgrade(updCode))
                    return;
                if (this.InDownloadOrUpgrade(updCode))
                    return;

                Tool_productsInfo tBean = this._renrafenDB.GetToolByCode(updCode);
                if (tBean == null)
                    return;
                if (tBean.Types != 2)//只有是工具包的情况类型2，外部启动，，，，其它情况都进入，图片，主页，工具。。。
                {
                    ToolViewBase v = GetToolBaseInstanceByCode(updCode, updName);
                    if (v != null)
                    {
                        XtraMessageBox.Show("[" + updName + "]更新成功,开始重新打开");
                        OpenTool(updCode, updName, null);
                        if (this._Upgrade.DownloadOrUpgradeCount() <= 0)
                        { this._view.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString(), new string[] { }); }
                        v.Dispose();
                    }
                    else
                    {
                        this.OpenTool(ToolEnumHelper.GetSysTool_Start(), ToolEnumHelper.GetSysTool_StartText(), null);
                    }
                }
                else
                {
                    XtraMessageBox.Show("[" + updName + "]更新成功,开始重新打开");
                    OpenTool(updCode, updName, null);
                    if (this._Upgrade.DownloadOrUpgradeCount() <= 0)
                    { this._view.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString(), new string[] { }); }
                }
            }
            catch (Exception err)
            {
                Log.WriteLog(err);
            }
        }

        //加载广告数据
        private void LoadAdvertValue(Tool_productsInfo tBean)
        {
            string Baseuri = tBean.IndexUrl;
            if (string.IsNullOrEmpty(Baseuri))
            {
                throw new Exception("" + tBean.Name + ":URL地址为空!");
            }
            UrlUtil.OpenUrlUseDefaultBrowser(Baseuri);
            this._renrafenDB.UpdateUseNumer(tBean.Code);
            this.UseToolForLog(tBean);
        }

        private void UseToolForLog(Tool_productsInfo sysTool)
        {
            if (sysTool != null)
            {
                user.Analysis.SDK.Response.FunUseResponse obj = null;
                user.Analysis.SDK.ApiClient.UploadFunUse(
                    AnalysisContext.UserKey, AnalysisContext.CacheRespondTimestamp, AnalysisContext.SourceCacheKey,
                    sysTool.Code, sysTool.Name,
                    1, "URL", DateTime.Now, true,
                  out obj);
            }
        }

        private void HomeViewPageLoad(Tool_productsInfo sysTool)
        {
            ToolViewBase v = GetToolBaseInstanceByCode(sysTool.Code, sysTool.Name);
            if (v == null)
            {
                if (sysTool.Code == ToolEnumHelper.GetSysTool_Start())
                {
                    this.OpenTool(ToolEnumHelper.GetSysTool_Start(), ToolEnumHelper.GetSysTool_StartText(), null);
                }
                return;
            }
            IList<ToolBaseDataTypeEnum> containerDataTypes = null;
            v.InitialTool(out containerDataTypes);
            if (containerDataTypes != null && containerDataTypes.Count > 0)
            {
                this._Progress.Start(containerDataTypes);
            }

            if (sysTool.Pic != null)
            {
                v.Img = ImageUtil.ConvertBytesToImg(sysTool.Pic);
            }
            else
            {
                v.Img = (Image)Renrafen.ToolBox.Business.Properties.Resources.tool_Default;
            }

            _view.AddToolView(v,true);
            _view.DisplayPage(sysTool.Code, null);
            v.OpenTool();
            this._renrafenDB.UpdateUseNumer(sysTool.Code);
            this.UseToolForLog(sysTool);
        }

        /// <summary>
        /// 检查是否需要升级或者下载
        /// </summary>
        /// <returns>false:不再打开工具  true:打开工具</returns>
        private bool NeedUpOrDown(string code, string name, string url, int types,out string appPath)
        {
            var relToolBs = this._renrafenDB.GetRelToolsByCode(code);
            bool nFlag = true;
            IList<Renrafen.ApiClient.Upgrade.FileBean> files = null;
            appPath = string.Empty;

            #region 先升级依赖工具
            if (relToolBs != null && relToolBs.Count > 0)
            {
                for (int i = 0; i < relToolBs.Count; i++)
                {
                    if (this._Upgrade.InDownloadOrUpgrade(relToolBs[i].Reltoolcode))
                    {
                        nFlag = false;
                        continue;
                    }

                    bool updFlag = this._Upgrade.NeedDownloadOrUpgrade(relToolBs[i].Reltoolcode, out files, out appPath);
                    if (updFlag)
                    {
                        nFlag = false;

                        if (this._openPage.IsLoaded(relToolBs[i].Reltoolcode))
                        {
                            XtraMessageBox.Show("依赖工具有更新，还没更新的工具使用中，先关闭相应的工具进行更新再使用");
                            return false;
                        }
                        else
                        {
                            if (!this._Upgrade.InDownloadOrUpgrade(relToolBs[i].Reltoolcode))
                            {
                                this.DownloadOrUpgradeTools[relToolBs[i].Reltoolcode] = code;
                                this._Upgrade.DownloadOrUpgradeTool(relToolBs[i].Reltoolcode, "提示：依赖工具的更新如下", files);
                            }
                            this.OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_DownOrUpgrade), null);
                        }
                    }
                }
            }
            #endregion

            #region 再升级子工具
            if (this._Upgrade.InDownloadOrUpgrade(code))
            {
                nFlag = false;
            }
            else if (this._Upgrade.NeedDownloadOrUpgrade(code, out files, out appPath))
            {
                nFlag = false;
                if (this._openPage.IsLoaded(code))
                {
                    XtraMessageBox.Show("[" + name + "]有更新，还没更新的工具使用中，先关闭[" + name + "]进行更新再使用");
                    return false;
                }
                else
                {
                    if (types == 2)
                    {
                        if (this._Upgrade.InDownloadOrUpgrade(code))
                        {
                            this.OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_DownOrUpgrade), null);
                        }
                        else
                        {
                            IViewUseDialog v = ObjectGetter.GetView<IViewUseDialog>();
                            bool isOk = false;
                            string failedMessage = string.Empty;
                            v.ShowViewUseDialog(code, name, url, true, out isOk, out failedMessage);

                            if (isOk)
                            {
                                if (!this._Upgrade.InDownloadOrUpgrade(code))
                                { this._Upgrade.DownloadOrUpgradeTool(code, name, files); }
                                this.OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_DownOrUpgrade), null);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(failedMessage))
                                {
                                    appPath = failedMessage;
                                    return true;
                                }
                                appPath = string.Empty;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (!this._Upgrade.InDownloadOrUpgrade(code))
                        { this._Upgrade.DownloadOrUpgradeTool(code, name, files); }
                        this.OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), ToolEnumHelper.GetToolTypeName(SysToolEnum.Tool_DownOrUpgrade), null);
                    }
                }
            }
            if (types == 2 && string.IsNullOrEmpty(appPath))
            {
                return false;
            }
            #endregion

            return nFlag;
        }

        /// <summary>
        /// 根据工具代码获取或创建工具视图
        /// </summary>
        /// <param name="code">代码</param>
        /// <param name="name">名称</param>
        /// <param name="args">参数</param>
        /// <returns></returns>
        private ToolViewBase GetOrCreateViewBySysTool(string code, string name, string[] args)
        {
            ToolViewBase t = this._view.GetToolView(code, args);
            if (t == null)
            {
                t = CreateToolViewInstance(code, name, args);
                bool containerCache = true;
                if (code == SysToolEnum.Tool_DownOrUpgrade.ToString())
                { containerCache = false; }
                this._view.AddToolView(t, containerCache);
                return t;
            }
            else
            {
                return t;
            }
        }

        /// <summary>
        /// 创建工具的实例
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private ToolViewBase CreateToolViewInstance(string code, string name, string[] args)
        {
            ToolViewBase v = null;
            object o = ObjectGetter.Container.Resolve(code);
            if (o != null && o is ToolViewBase)
            {
                v = o as ToolViewBase;
            }
            if (v != null)
            {
                v.Code = code;
                v.Caption = name;
                v.Args = args;
                v.Img = LoadToolViewImage(code);
            }
            return v;
        }

        /// <summary>
        /// 根据toolcode获取相应的工具加载
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private ToolViewBase GetToolBaseInstanceByCode(string code, string name)
        {
            ToolViewBase ts = null;
            if (string.IsNullOrEmpty(code))
            {
                return ts;
            }
            ts = this._openPage.GetToolView(code);
            if (ts != null)
            {
                ts.Code = code;
                ts.Caption = name;
            }
            return ts;
        }
        /// <summary>
        /// 加载DnO窗体对应的图片
        /// </summary>
        /// <returns></returns>
        private Image LoadToolViewImage(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return (Image)Renrafen.ToolBox.Business.Properties.Resources.tool_Default;
            }
            else
            {
                code = code.Trim().ToLower();
                if (code == SysToolEnum.Tool_DownOrUpgrade.ToString().ToLower().Trim())
                { return (Image)Renrafen.ToolBox.Business.Properties.Resources.down_up_16; }
                if (code == SysToolEnum.Tool_ShopSet.ToString().ToLower().Trim())
                    return (Image)Renrafen.ToolBox.Business.Properties.Resources.shopSet_16;
            }
            return (Image)Renrafen.ToolBox.Business.Properties.Resources.tool_Default;
        }

        public void OnChangeSkin()
        {
            ISkinPresenter skin = ObjectGetter.GetPresenter<ISkinPresenter>();
            skin.StartChangeSkin();
        }

        public void OnViewMsg()
        {
            IMessagePresenter msgView = ObjectGetter.GetPresenter<IMessagePresenter>();
            msgView.Start(string.Empty);
        }

        void msgView_ViewClosed(object sender, EventArgs e)
        {
           SetCurrentSkin();//重新设置主皮肤
        }

        #region 帮助

        public void OnHelp()
        {
            string url = AppConfig.GetConfig(AppConfig.EnumConfigType.AppSetting, AppConfig.RenrafenJsQQ_Url, "http://support.example/help/setting?id=102");
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
        public void OnAsk()
        {
            ToolViewBase currentTool= this._view.GetCurrentTool();
            string QiaoqiaodabiTitle = "示例科技-软件帮助";
            string QiaoqiaodabiUrl = "http://support.example/help/setting?id=102";

            if (currentTool != null && currentTool.Code.IndexOf(SysToolEnum.ShowURL.ToString(), StringComparison.OrdinalIgnoreCase) < 0)
            {
                QiaoqiaodabiTitle = currentTool.Caption;
                QiaoqiaodabiUrl = currentTool.Code;
            }

             string url = AppConfig.GetConfig(AppConfig.EnumConfigType.AppSetting, AppConfig.RenrafenJsQQ_Url, "http://support.example/help/setting?id=102");

            url =  UrlUtil.AddParmToUrl(url, "url", System.Web.HttpUtility.UrlEncode(QiaoqiaodabiUrl));
            url = UrlUtil.AddParmToUrl(url, "title", System.Web.HttpUtility.UrlEncode(QiaoqiaodabiTitle));

            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        #endregion 帮助
        public void OnLinkToRenrafen()
        {
            RenrafenData.OpenLinkToRenrafen();
        }
        #region 操作

        /// <summary>
        /// 修改登陆密码
        /// </summary>
        public void OnChangePwd()
        {
            StartupPresenters.IStartupPresenter changePwd = ObjectGetter.GetPresenter<StartupPresenters.IStartupPresenter>();
            changePwd.Start();
        }
        #endregion
        public Dictionary<string, DateTime> OnGetShopDeadLines()
        {
            return _renrafenDB.GetShopDeadLines();
        }
    }
}
