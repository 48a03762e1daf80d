using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;
using Renrafen.ApiClient.Service;
using Renrafen.ApiClient.Upgrade;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using Xunit;

namespace PddZhuli.Tests
{
    using UpgradeService = Renrafen.ApiClient.Upgrade.UpgradeService;

    // the vendor server's stand-in, started on this machine with a copy of its data, reached through Renrafen.ApiClient
    public class VendorServerTests : IDisposable
    {
        readonly HttpListener _listener;
        readonly string _url;
        readonly string _dataDir;

        public VendorServerTests()
        {
            _dataDir = StandIn.CopyData("data");
            // the address the program signs in at (App.config Url/Host "/Api"), served by the stand-in
            _url = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api");
            _listener = StandIn.Start(_url, new VendorServer.Program(_dataDir).Serve);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        // the program's own sign-in: LoginDao2.LoginByPassword, the password as typed
        LoginResponse Login(string password)
        {
            object dao = Activator.CreateInstance(Assembly.Load("Renrafen").GetType("ToolBox.Account.LoginDao2"), true);
            return (LoginResponse)dao.GetType().GetMethod("LoginByPassword").Invoke(dao, new object[] { "demo", password });
        }

        [Fact]
        public void LoginGivesASequenceForTheRightPasswordAndRefusesAWrongOne()
        {
            LoginResponse ok = Login("demo123");
            Assert.False(ok.IsError);
            Assert.Equal("demo", ok.UserName);
            Assert.False(string.IsNullOrEmpty(ok.Sequence));

            LoginResponse wrong = Login("demo124");
            Assert.True(wrong.IsError);
            Assert.Contains("用户名或密码错误", wrong.ErrorMessage);
            Assert.Null(wrong.Sequence);
        }

        // the start's sign-in form (LoginPresenter.LoginUseForm, LoginForm2, LoginService2): an account typed and OK pressed,
        // the stand-in's expired account is shown as the expiry message and nobody is signed in; closing the form ends it
        [Fact]
        public void SignInFormShowsTheExpiryAndSignsNobodyIn()
        {
            Assembly host = Assembly.Load("Renrafen");
            object dbUpdater = Activator.CreateInstance(host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { Activator.CreateInstance(host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            Assert.True((bool)dbUpdater.GetType().GetMethod("UpdateDb").Invoke(dbUpdater, new object[] { null, null }));
            Renrafen.ToolBox.Common.ObjectGetter.Container = Renrafen.ToolBox.Common.ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            Renrafen.ToolBox.Common.CurrentLoginUser.UserName = null;
            object presenter = typeof(Renrafen.ToolBox.Common.ObjectGetter).GetMethod("GetPresenter").MakeGenericMethod(host.GetType("App.LoginForm.ILoginFormPresenter")).Invoke(null, null);

            string shown = null;
            bool typed = false;
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                Form login = forms.FirstOrDefault(f => f.GetType().Name == "LoginForm2" && f.Visible);
                if (box != null)
                {
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                }
                else if (login != null && (shown != null || ++ticks > 150))
                    login.Close();
                else if (login != null && !typed)
                {
                    typed = true;
                    login.Controls.Find("_txtAccount", true)[0].Text = "demo";
                    login.Controls.Find("_txtPassWord", true)[0].Text = "demo123";
                    login.BeginInvoke(new MethodInvoker(((Button)login.Controls.Find("_Login", true)[0]).PerformClick));
                }
            };
            timer.Start();
            bool signedIn = (bool)presenter.GetType().GetMethod("LoginUseForm").Invoke(presenter, null);
            timer.Stop();

            Assert.False(signedIn);
            Assert.Equal("您的拼多多助理账号已于" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "到期，请续费后再登录！", shown);
            Assert.True(string.IsNullOrEmpty(Renrafen.ToolBox.Common.CurrentLoginUser.UserName));
        }

        // an error report sent from the error dialog (ExceptionPresenter.OnConfirm, ClientInfoProvider, ToolDao2.UploadErrInfo) goes to
        // the centre service that 0xzgvip.com.config beside the program names, and the stand-in keeps it in its error log
        [Fact]
        public void ErrorReportFromTheErrorDialogLandsInTheStandInsErrorLog()
        {
            Assembly host = Assembly.Load("Renrafen");
            Renrafen.ToolBox.Common.ObjectGetter.Container = Renrafen.ToolBox.Common.ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            Renrafen.ToolBox.Tool.ToolServer.Initial(null, null, null, null, null, null, null, null, null);
            object presenter = typeof(Renrafen.ToolBox.Common.ObjectGetter).GetMethod("GetPresenter").MakeGenericMethod(host.GetType("ConfirmPresenter.IConfirmPresenter")).Invoke(null, null);
            presenter.GetType().GetMethod("OnConfirm").Invoke(presenter, new object[] { true, new InvalidOperationException("店铺列表读取失败"), "打开店铺时出错" });

            string log = (string)Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(_dataDir, "errorlogs.json")))[0]["errorInfo"];
            Assert.Contains("店铺列表读取失败", log);
            Assert.Contains("用户描述:" + Environment.NewLine + "打开店铺时出错", log);
        }

        // messages, behind the sign-in where the main window starts the poller: MessagePoller signs in with the program's
        // built-in account and fetches the stand-in's message (dated when first handed out), raising the reminder; the message
        // centre (MessagePresenter) lists it with the last seven days' unread, reading moves it to the read ones, deleting drops it
        [Fact]
        public void PolledMessageIsListedReadAndDeletedInTheMessageCentre()
        {
            UserService.Domain = _url + "UserService";
            Assembly host = Assembly.Load("Renrafen");
            object dbUpdater = Activator.CreateInstance(host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { Activator.CreateInstance(host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            Assert.True((bool)dbUpdater.GetType().GetMethod("UpdateDb").Invoke(dbUpdater, new object[] { null, null }));
            Renrafen.ToolBox.Common.ObjectGetter.Container = Renrafen.ToolBox.Common.ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            object program = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IProgramPresenter>();
            program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
            Renrafen.ToolBox.Common.CurrentLoginUser.UserName = "demo";
            Renrafen.ToolBox.Common.CurrentLoginUser.Sequence = Login("demo123").Sequence;
            Func<string, object> resolve = name => typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes).MakeGenericMethod(host.GetType(name)).Invoke(Renrafen.ToolBox.Common.ObjectGetter.Container, null);

            object poller = resolve("MessageService.IMessageService");
            IList<Sys_msg> reminded = null;
            Action<IList<Sys_msg>> remind = msgs => reminded = msgs;
            EventInfo haveGetMsg = poller.GetType().GetEvent("HaveGetMsg");
            haveGetMsg.AddEventHandler(poller, Delegate.CreateDelegate(haveGetMsg.EventHandlerType, remind.Target, remind.Method));
            poller.GetType().GetMethod("DoGetMsgTask", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(poller, null);
            Sys_msg msg = Assert.Single(reminded);
            Assert.Equal("欢迎使用拼多多助理", msg.Title);

            object centre = resolve("App.MessageCenter.IMessagePresenter");
            object service = resolve("MsgServices.IMsgService");
            Func<string, IEnumerable<Sys_msg>> list = name => ((System.Collections.IEnumerable)service.GetType().GetMethod(name).Invoke(service, null)).Cast<object>().Select(v => (Sys_msg)v.GetType().GetProperty("Msg").GetValue(v));
            Assert.Contains(list("GetLatestMsg"), m => m.Id == msg.Id);
            centre.GetType().GetMethod("OnReadMsg").Invoke(centre, new object[] { msg });
            Assert.DoesNotContain(list("GetLatestMsg"), m => m.Id == msg.Id);
            Assert.Contains(list("GetHistotyMsg"), m => m.Id == msg.Id && m.Isread == 1);
            centre.GetType().GetMethod("OnDelMsg").Invoke(centre, new object[] { new List<Sys_msg> { msg } });
            Assert.DoesNotContain(list("GetHistotyMsg"), m => m.Id == msg.Id);
        }

        // a sign-in is not a licence: the service question is always answered "not ordered / expired"
        [Fact]
        public void UserServiceIsAnsweredUnpaidEvenAfterLogin()
        {
            UserService.Domain = _url + "UserService";
            GetUserServiceResponse service = UserService.GetUserService(Login("demo123").Sequence, "PDDZHULIITEM", string.Empty, false);
            Assert.True(service.IsError);
            Assert.Equal(Renrafen.ApiClient.APIErrCode.NoThisService, service.ErrorCode);
            Assert.True(DateTime.Parse(service.ExpiryDate) < DateTime.Now);
        }

        // a plug-in tool reaches the program as ToolBoxPresenter.NeedUpOrDown takes it there: the download presenter asks the
        // stand-in for the files newer than the tool's Tool_version, downloads and installs them into the loader's folder
        // WKTOOLS/<code>, where the loader finds the tool; a raised catalogue version upgrades it
        [Fact]
        public void AToolIsDownloadedInstalledOpenedAndUpgradedFromTheStandIn()
        {
            const string code = "ProductManageForm";
            Assembly host = Assembly.Load("Renrafen");
            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
            object dbUpdater = Activator.CreateInstance(host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { Activator.CreateInstance(host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            dbUpdater.GetType().GetMethod("UpdateDb").Invoke(dbUpdater, new object[] { null, null });
            using (Session session = new Session())
            {
                session.ExecuteNonQuery("delete from tool_productsinfo");
                session.ExecuteNonQuery("delete from tool_version");
                session.Insert(new Renrafen.ToolBox.DbEntity.Tool_productsInfo { Id = 1, Code = code, Name = "商品管理", Types = 0 });
                foreach (string table in new[] { "sp_pdditem", "sp_sku", "sp_img", "sp_property", "sp_props", "pdd_template", "pdd_uploadinfo" })
                    session.ExecuteNonQuery("drop table if exists " + table);
            }
            string folder = Path.Combine(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory, "WKTOOLS", code);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            object download = typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes).MakeGenericMethod(host.GetType("App.DownloadUpgrade.IDownloadUpgradePresenter")).Invoke(ObjectGetter.Container, null);
            Func<bool> downloadOrUpgrade = () =>
            {
                object[] args = { code, null, null };
                if (!(bool)download.GetType().GetMethod("NeedDownloadOrUpgrade").Invoke(download, args))
                    return false;
                download.GetType().GetMethod("DownloadOrUpgradeTool").Invoke(download, new[] { code, "商品管理", args[1] });
                // the progress reaches the window's thread through ToolServer.InvokeLabel, as in the program's message loop
                for (int i = 0; i < 600 && (bool)download.GetType().GetMethod("InDownloadOrUpgrade").Invoke(download, new object[] { code }); i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }
                return true;
            };
            Func<Renrafen.ToolBox.DbEntity.Tool_version> version = () =>
            {
                using (Session session = new Session())
                    return session.GetFristEntityByWhere<Renrafen.ToolBox.DbEntity.Tool_version>("toolcode={0}", code);
            };

            Assert.True(downloadOrUpgrade());
            FileBean[] served = UpgradeService.GetUpradeFileList(code, "1.0.0.0").FileList;
            Assert.Contains(served, f => f.Name == "jalrero.PDDZhuliItem.Register.dll");
            // a failed download says why only in the program's log (UpgradeTask.Run): shown with the failure
            string log = Path.Combine(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            if (!File.Exists(Path.Combine(folder, served[0].Name)))
            {
                string text = File.Exists(log) ? File.ReadAllText(log) : "no log";
                Assert.Fail(text.Substring(Math.Max(0, text.Length - 4000)));
            }
            foreach (FileBean file in served)
                Assert.Equal(file.Md5, Renrafen.CommonUtil.MD5Crypt.Encrypt(File.ReadAllBytes(Path.Combine(folder, file.Name))));
            Assert.Equal("1.0.0.1", version().Curver);
            Assert.False(downloadOrUpgrade());

            // past the purchase check, as HomeViewPageLoad: ToolViewLocator creates the entry class from the installed folder,
            // InitialTool makes the tool's tables through the host's IUpgradeToolDb, OpenTool shows its list
            object locator = typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes).MakeGenericMethod(host.GetType("ToolViewPresenter.IToolViewPresenter")).Invoke(ObjectGetter.Container, null);
            ToolViewBase tool = (ToolViewBase)locator.GetType().GetMethod("GetToolView").Invoke(locator, new object[] { code });
            tool.Code = code;
            tool.Caption = "商品管理";
            IList<ToolBaseDataTypeEnum> dataTypes;
            tool.InitialTool(out dataTypes);
            using (Session session = new Session())
                Assert.Equal(0, Convert.ToInt32(session.ExecuteScalar("select count(*) from sp_pdditem")));
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(tool);
                form.Show();
                tool.OpenTool();
                Assert.IsType<jalrero.PDDZhuliItem.View.OrderListView>(tool.GetCurrentDisplayView());
            }

            string changed = Path.Combine(folder, "jalrero.PDDZhuliItem.Common.dll");
            File.WriteAllText(changed, "");
            string catalogue = Path.Combine(_dataDir, "tools.json");
            File.WriteAllText(catalogue, File.ReadAllText(catalogue).Replace("\"Newver\": \"1.0.0.1\"", "\"Newver\": \"1.0.0.2\""));
            Assert.True(downloadOrUpgrade());
            Assert.Equal("1.0.0.2", version().Curver);
            Assert.Equal("1.0.0.1", version().Lastver);
            Assert.Equal(Array.Find(served, f => f.Name == "jalrero.PDDZhuliItem.Common.dll").Md5, Renrafen.CommonUtil.MD5Crypt.Encrypt(File.ReadAllBytes(changed)));
        }

        // the start's tool-catalogue update (BaseDataUpdater: UpgradeService.GetToolProduct from the server, ToolBoxDao) fills
        // the tool tables on a database that the start's DB update created
        [Fact]
        public void ToolCatalogueUpdateFillsTheToolTables()
        {
            UpgradeService.Domain = _url + "UpgradeService";
            Assembly host = Assembly.Load("Renrafen");
            object dbDao = Activator.CreateInstance(host.GetType("DbSchemaUpdater.DbUpdater"), true);
            object dbUpdater = Activator.CreateInstance(host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dbDao }, null);
            Assert.True((bool)dbUpdater.GetType().GetMethod("UpdateDb").Invoke(dbUpdater, new object[] { null, null }));
            using (Session session = new Session())
                foreach (string table in new[] { "tool_productsinfo", "tool_productsort", "tool_sysinfo", "tool_rel", "tool_sort", "sys_dataupdateinfo" })
                    session.ExecuteNonQuery("delete from " + table);

            // the start has set up ToolServer (its progress goes through ToolServer.InvokeLabel) before the update runs
            Renrafen.ToolBox.Tool.ToolServer.Initial(null, null, null, null, null, null, null, null, null);
            object dao = Activator.CreateInstance(host.GetType("ToolBox.Data.ToolBoxDao"), true);
            object updater = Activator.CreateInstance(host.GetType("SysBaseData.BaseDataUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dao }, null);
            Type dataType = host.GetType("Renrafen.ToolBox.IDao.SysBaseDataTypeEnum");
            updater.GetType().GetMethod("updateTool_ProductsInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(updater, new[] { Enum.Parse(dataType, "Tool_ProductsInfo") });

            using (Session session = new Session())
            {
                session.ReloadDbSchema();
                Assert.Contains(session.GetEntityListByWhere<Renrafen.ToolBox.DbEntity.Tool_productsInfo>("del=0", new object[0]), t => t.Code == "ProductManageForm");
                Assert.NotEmpty(session.GetEntityListByWhere<Renrafen.ToolBox.DbEntity.Tool_productSort>("productcode={0}", "ProductManageForm"));
            }

            // a tool without a picture gets the default one when the start page first lists it (ShopToolService), kept in its blob
            object repository = Activator.CreateInstance(host.GetType("App.Tools.Data.ToolRepository"), true);
            Renrafen.ToolBox.DbEntity.Tool_productsInfo tool = ((System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_productsInfo>)repository.GetType().GetMethod("GetOtherTools").Invoke(repository, null))[0];
            tool.Pic = Renrafen.CommonUtil.ImageUtil.ConvertImgToBytes(new System.Drawing.Bitmap(2, 2));
            repository.GetType().GetMethod("UpdateTool").Invoke(repository, new object[] { tool });
            using (Session session = new Session())
                Assert.Equal(tool.Pic, session.GetFristEntityByWhere<Renrafen.ToolBox.DbEntity.Tool_productsInfo>("code={0}", tool.Code).Pic);
        }

        // the licence gate before a tool opens (OrderPresenter2 -> OrderUrlService -> the server): an unpaid account must order
        [Fact]
        public void ToolNeedsOrderingForAnUnpaidAccount()
        {
            UserService.Domain = _url + "UserService";
            Renrafen.ToolBox.Common.CurrentLoginUser.Sequence = Login("demo123").Sequence;
            Assembly host = Assembly.Load("Renrafen");
            object service = Activator.CreateInstance(host.GetType("OrderUrls.OrderUrlService"), true);
            object presenter = Activator.CreateInstance(host.GetType("OrderLinks.OrderPresenter2"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { service }, null);
            Assert.True((bool)presenter.GetType().GetMethod("NeedOrderHighVer").Invoke(presenter, new object[] { "DDJB", "", false }));
            Assert.False((bool)service.GetType().GetMethod("InWhiteList").Invoke(service, null));
        }
    }
}
