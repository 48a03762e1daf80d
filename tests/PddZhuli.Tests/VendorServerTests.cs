using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;
using Renrafen.ApiClient.Service;
using Renrafen.ApiClient.Upgrade;
using Xunit;

namespace PddZhuli.Tests
{
    using UpgradeService = Renrafen.ApiClient.Upgrade.UpgradeService;

    // the vendor server's stand-in, started on this machine with a copy of its data, reached through Renrafen.ApiClient
    public class VendorServerTests : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly string _url;

        public VendorServerTests()
        {
            string dataDir = Path.Combine(Path.GetTempPath(), "vendor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDir);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                File.Copy(file, Path.Combine(dataDir, Path.GetFileName(file)));
            // the address the program signs in at (App.config Url/Host "/Api"), served by the stand-in
            _url = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api");
            _listener.Prefixes.Add(_url);
            _listener.Start();
            new Thread(() => new VendorServer.Program(dataDir).Serve(_listener)) { IsBackground = true }.Start();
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

        [Fact]
        public void NeedUpdateListsOnlyFilesNewerThanTheLocalVersion()
        {
            UpgradeService.Domain = _url + "UpgradeService";
            bool hasNew;
            string index;
            IList<FileBean> files;
            Assert.True(UpgradeService.NeedUpdate("PDDZHULIITEM", "1.0.0.0", string.Empty, out hasNew, out index, out files));
            Assert.Equal("version.txt", Assert.Single(files).Name);
            Assert.False(UpgradeService.NeedUpdate("PDDZHULIITEM", "1.0.0.1", string.Empty, out hasNew, out index, out files));
            Assert.Empty(files);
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
