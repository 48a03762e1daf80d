using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Presenter;
using Renrafen.ToolBox.Business.View;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Tool.Engine.DataOperate;
using Renrafen.ToolBox.Tool.Engine.Operater;

using App.BrowserSetup;
using App.DbMaintenance;
using App.LoginForm;
using App.MainFrame;
using BackgroundUpdate;
using ConfirmPresenter;
using ShopLookup;
using SkinPresenters;
using StartablePresenter;
using TopApi;
using UpgradeServices;

namespace ProgramStartup
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// Program主持类
    /// </summary>
    class ProgramPresenter : IProgramPresenter, IPresenterBase
    {
        private IBrowserSetupService _View;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="v_view"></param>
        public ProgramPresenter(IBrowserSetupService v_view)
        {
            this._View = v_view;
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="v_cmdArgs">命令行参数</param>
        public void Start(string[] v_cmdArgs)
        {
            try
            {
                bool v_isSetestProcess = false;
                bool v_isTest = false;
                if ((null != v_cmdArgs) && (4 <= v_cmdArgs.Length) 
                    && ((("test" == v_cmdArgs[3]) || ("testAdv" == v_cmdArgs[3]))))
                {
                    v_isSetestProcess = true;
                    if ("testAdv" == v_cmdArgs[3])
                    {
                        v_isTest = true;
                    }
                }

                if (this.SetRepeatProcess(v_isSetestProcess))
                {
                    return;
                }

                if (_View.NeedChangeIEInfo())
                {
                    bool v_result = _View.ChangeIEInfo();
                    if (false == v_result)
                    {
                        XtraMessageBox.Show("拼多多助理启动发生异常（0001），请重启拼多多助理！"
                            + Environment.NewLine
                            + "常见原因：360安全浏览器阻止拼多多助理启动，请退出360安全浏览器在使用拼多多助理！"
                            + Environment.NewLine + "浏览器兼容性错误");
                    }
                }

                if (!this._View.RegisterCom()) 
                {
                    XtraMessageBox.Show("拼多多助理安装不完整，请重新安装拼多多助理！");
                    string v_downloadUrl = AppConfig.GetConfig("UpdateHost", "DownloadUrl", "http://kucun.pdd321.com/");
                    if (string.IsNullOrEmpty(v_downloadUrl))
                        v_downloadUrl = "http://kucun.pdd321.com";
                    UrlUtil.OpenUrlUseDefaultBrowser(v_downloadUrl);
                    return;
                }

                ISkinPresenter v_mainPresenter = ObjectGetter.GetPresenter<ISkinPresenter>();
                v_mainPresenter.Start();
                this.InitBaseEngine();

                IConfirmPresenter v_loginPresenter = ObjectGetter.GetPresenter<IConfirmPresenter>();
                v_loginPresenter.Start();
                if (!this.IsReferenceEnough())
                {
                    NeedRepairHostsView v_repairView = new NeedRepairHostsView();
                    v_repairView.ShowDialog();

                    return;
                }

                try
                {
                    if (ServicePointManager.DefaultConnectionLimit < 50)
                        ServicePointManager.DefaultConnectionLimit = 50;

                    ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(this.ValidateServerCertificate);
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                }

                IDbMaintenancePresenter v_topServerData = ObjectGetter.GetPresenter<IDbMaintenancePresenter>();
                v_topServerData.UpdateDb();

                ILoginFormPresenter v_userPresenter = ObjectGetter.GetPresenter<ILoginFormPresenter>();

                bool v_bFirstLogin = true;

                ToolServer.ConfigData.SetUserConfig("RenrafenLogin", "OnLineLoginError", "false", "在线登录错误");
                v_userPresenter.OnLogin();
                v_bFirstLogin = v_userPresenter.LoginUseForm();

                if (v_bFirstLogin)
                {
                    string v_skinName = ToolServer.ConfigData.GetUserConfig(ConstKeys.App, ConstKeys.SkinName, "SevenClassic", "网站登录");
                    v_mainPresenter.OnChangeSkin(v_skinName);

                    bool v_IsNewbieDisplay = false;
                    if (!v_IsNewbieDisplay)
                    {
                        IStartablePresenter v_welcomeViewPresenter = ObjectGetter.GetPresenter<IStartablePresenter>();
                        bool v_bWelcomStart = v_welcomeViewPresenter.Start();
                        if (v_bWelcomStart) return;
                    }

                    IBackgroundUpdatePresenter v_shopListPre = ObjectGetter.GetPresenter<IBackgroundUpdatePresenter>();
                    v_shopListPre.Start();

                    string v_visitor = "";
                    if ((null != v_cmdArgs) && (2 < v_cmdArgs.Length))
                    {
                        v_visitor = v_cmdArgs[2];
                    }

                    this.SetSystemTimeSpan();

                    IMainFramePresenter v_v_visitorPresenter = ObjectGetter.GetPresenter<IMainFramePresenter>();
                    v_v_visitorPresenter.Start(v_visitor, v_isTest);
                }                
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);

                if (((null != ex.Message) 
                    && ((-1 < ex.Message.IndexOf("401 Unauthorized")) 
                        || ((-1 < ex.Message.IndexOf("远程服务器返回错误", StringComparison.OrdinalIgnoreCase))
                                && (-1 < ex.Message.IndexOf("401", StringComparison.OrdinalIgnoreCase)))))
                    || ((null != ex.StackTrace)
                    && ((-1 < ex.StackTrace.IndexOf("401 Unauthorized"))
                        || ((-1 < ex.StackTrace.IndexOf("远程服务器返回错误", StringComparison.OrdinalIgnoreCase))
                                && (-1 < ex.StackTrace.IndexOf("401", StringComparison.OrdinalIgnoreCase))))))
                {
                    XtraMessageBox.Show(
                        "拼多多助理启动发生异常（0023）" + Environment.NewLine
                        + "拼多多助理通信异常，请考虑是否需要把拼多多助理能公网访问的防护（比如阿里云盾）停止。或联系客服处理？"
                        , "拼多多助理启动发生异常"
                        );

                    UrlUtil.OpenUrlUseDefaultBrowser("http://pre.qiniu.lxqdn.com/tools/attention/help.html?category=access");
                }
                else if ((null != ex.Message) && (-1 < ex.Message.IndexOf("803")))
                {
                    XtraMessageBox.Show("发生服务器过载异常，系统将对服务器通信进行修复，请稍后！");

                    IUpgradeService v_loginSrv = ObjectGetter.GetService<IUpgradeService>();
                    v_loginSrv.Repare();
                }
                else
                {
                    XtraMessageBox.Show("拼多多助理启动发生异常（0009）：" + ex.Message, "拼多多助理启动发生异常");
                }
            }
            finally
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// 是否基础包足够（否则需要修复文件）
        /// </summary>
        /// <returns>bool，true足够，false修复</returns>
        private bool IsReferenceEnough()
        {
            try
            {
                string v_fileName = System.Environment.SystemDirectory + "\\drivers\\etc\\hosts";
                if (!System.IO.File.Exists(v_fileName)) return true;

                System.IO.FileInfo v_fi = new System.IO.FileInfo(v_fileName);
                string v_hosts = string.Empty;
                using (System.IO.FileStream v_fs = v_fi.OpenRead())
                {
                    int v_fsLen = (int)v_fs.Length;
                    if (v_fsLen > 0)
                    {
                        Byte[] v_btArr = new Byte[v_fsLen];
                        v_fs.Read(v_btArr, 0, v_fsLen);
                        v_hosts = System.Text.Encoding.Default.GetString(v_btArr);
                    }
                    v_fs.Close();
                }

                if (string.IsNullOrEmpty(v_hosts)) return true;

                string v_strRegexReference = @"(?is)(?'before'.*)127\.0\.0\.1\s*?fw\.fo0bar\.com\s*?u\.h5qn\.com(?'after'.*)";
                System.Text.RegularExpressions.Regex v_regexReference = new System.Text.RegularExpressions.Regex(v_strRegexReference);
                System.Text.RegularExpressions.MatchCollection v_matchCollection1 = v_regexReference.Matches(v_hosts);
                if (0 < v_matchCollection1.Count)
                {
                    //need repaire
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("拼多多助理启动发生异常（0006）", ex);
            }
            return true;
        }

        /// <summary>
        /// 设置系统时间差（由于会验证防止恶意程序，系统时间错误会导致验证无法通过）
        /// </summary>
        private void SetSystemTimeSpan()
        {
            TimeSpan v_timeDistantance = new TimeSpan(0, 0, 0);
            Top.Api.Request.TimeGetRequest v_req = new Top.Api.Request.TimeGetRequest();
            TopApiClient v_apiClient = ShopLookup2.CreateToolInfo(0);
            Top.Api.Response.TimeGetResponse v_serviceTime = v_apiClient.ExecuteRequest<Top.Api.Response.TimeGetResponse>(v_req);

            if (!v_serviceTime.IsError)
            {
                v_timeDistantance = System.DateTime.Now - DataConvert.ToDateTime(v_serviceTime.Time);
                Alibaba.Api.DefaultAlibabaClient.TIME_SPAN = v_timeDistantance;
            }
        }

        /// <summary>
        /// 初装时访问域名
        /// </summary>
        private void InstallAccessDomain()
        {
            Renrafen.ApiClient.Photo.PhotoService.Domain = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/PhotoService");

            Renrafen.ApiClient.Service.UserService.Domain = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/UserService");

            Renrafen.ApiClient.Upgrade.UpgradeService.Domain = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/UpgradeService");

            Renrafen.ApiClient.Item.ItemService.Domain = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Service");

            Renrafen.ApiClient.Shop.ShopService.Domain = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Service");

            Renrafen.ApiClient.TopPicMove.TopPicMoveService.Domain = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/TopPicMoveService");
        }

        /// <summary>
        /// 初始化基础引擎
        /// </summary>
        private void InitBaseEngine()
        {
            this.InstallAccessDomain();

            BaseEngine.Initial(
                new DataOperateFactory(),
                new UploaderFactory(),
                new GatherFactory());

            WebBrowserDisposer.StartWebBrowserDisposer();

            this.InitToolServer();
        }

        /// <summary>
        /// 初始化工具服务
        /// </summary>
        private void InitToolServer()
        {
            IBaseData v_shopData = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IBaseData>();

            IProductData v_productData = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IProductData>();

            IShopData v_addData = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IShopData>();

            IConfigData v_configData = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IConfigData>();

            ISysData v_logData = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.ISysData>();

            IAPITaobao v_apiTaobao = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IAPITaobao>();

            IRenrafenData v_szgData = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IRenrafenData>();

            IAPIPDD v_apiPdd = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IAPIPDD>();

            IAPIVDian v_apiVDian = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IAPIVDian>();

            ToolServer.Initial(v_shopData, v_productData,
                v_addData, v_configData, v_logData, v_apiTaobao, v_szgData, v_apiPdd, v_apiVDian);

            ToolServer.Alibaba = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IAPIAlibaba>();
            ToolServer.UpgradeToolDb = Renrafen.ToolBox.Common.ObjectGetter.Container.Resolve<Renrafen.ToolBox.Tool.IUpgradeToolDb>();

            AvoidPacketcapturePresenter v_avoidPacketcapturePresenter = AvoidPacketcapturePresenter.Singleton();
            v_avoidPacketcapturePresenter.Start();
        }

        /// <summary>
        /// 关闭或切换未知的进程
        /// </summary>
        /// <param name="v_isClose">true关闭 false切换到前台 bool</param>
        /// <returns>处理成功或处理的结果 bool</returns>
        private bool SetRepeatProcess(bool v_isClose = false) 
        {
            string procName = Process.GetCurrentProcess().ProcessName;

            //检查是否有相同的进程在运行

            Process[] procArr = Process.GetProcessesByName(procName);

            if (procArr.Length > 1)
            {
                if (!v_isClose)
                {
                    DialogResult result = XtraMessageBox.Show("已经运行一个拼多多助理，请问要关闭已经运行的助理或者启动新的助理？", "拼多多助理",
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.OK)
                    {
                        for (int i = 0; i < procArr.Length; i++)
                        {
                            if (procArr[i].Id != Process.GetCurrentProcess().Id)
                            {
                                try
                                {
                                    procArr[i].Kill();
                                }
                                catch
                                {
                                    //ignore
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < procArr.Length; i++)
                        {
                            if (procArr[i].Id != Process.GetCurrentProcess().Id)
                            {
                                WindowsApi.ShowProcess(procArr[i], WindowsApi.ShowWindowFlags.Restore);
                            }
                        }

                        Application.Exit();
                        return true;
                    }
                }
                else
                {
                    for (int i = 0; i < procArr.Length; i++)
                    {
                        if (procArr[i].Id != Process.GetCurrentProcess().Id)
                        {
                            try
                            {
                                procArr[i].Kill();
                            }
                            catch
                            {
                                //ignore
                            }
                        }
                    }

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// 检验远程证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        public bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
