using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TELBEVEL;
using TELBEVEL.Request;
using TELBEVEL.Response;
using Xunit;

namespace PddZhuli.Tests
{
    // the platforms' stand-in, started on the address the settings name (PddGateway) with a copy of its data,
    // reached through the program's own clients
    [Collection("ObjectGetter")]
    public class PlatformServerTests : IDisposable
    {
        readonly HttpListener _listener;
        readonly string _root;

        public PlatformServerTests()
        {
            _root = new Uri(ApiConfig.Gateway).GetLeftPart(UriPartial.Authority) + "/";
            _listener = StandIn.Start(_root, new PlatformServer.Program(StandIn.CopyData("platform")).Serve);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        // the merchant signs in on the authorize page: the code (Taobao: the session) comes back on the redirect
        string AuthorizeCode(string account, string password, string clientId = "YOUR_CLIENT_ID", string name = "code")
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_root + "open.html?response_type=code&client_id=" + clientId + "&state=1");
            request.Method = "POST";
            request.AllowAutoRedirect = false;
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes("owner_name=" + account + "&password=" + password);
            request.GetRequestStream().Write(body, 0, body.Length);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                string location = response.Headers["Location"];
                return location == null ? null : Regex.Match(location, "[?&]" + name + "=([^&]*)").Groups[1].Value;
            }
        }

        // ShopTokenManager.CreateAppInfo: the program's client of the open platform for a token
        static PDDClient Client(string token)
        {
            Type manager = Assembly.Load("Renrafen").GetType("ShopTokenManager");
            return (PDDClient)manager.GetMethod("CreateAppInfo").Invoke(null, new object[] { token });
        }

        // a shop's token from a code (as the PDD shop dialog's CreateToken does), then a goods commit that the goods list returns
        [Fact]
        public void PddTokenFromCodeThenAddedGoodsAreListed()
        {
            Assert.Null(AuthorizeCode("demo_pdd", "wrong"));
            pddPopAuthTokenCreateResponse created = Client("").Execute(new pddPopAuthTokenCreateRequest { code = AuthorizeCode("demo_pdd", "demo123") });
            Assert.Null(created.errorResponse);
            Assert.Equal("700001", created.Response.owner_id);
            string token = created.Response.access_token;

            GoodsEditGoodsCommitResponse added = Client(token).Execute(new GoodsEditGoodsCommitRequest { goods_name = "测试商品", outer_goods_id = "A-1", cat_id = "1" });
            Assert.Null(added.errorResponse);
            GetGoodsResponse list = Client(token).Execute(new GetGoodsRequest { outerID = "A-1", page = "1", pageSize = "10" });
            Assert.Equal("1", list.Response.TotalCount);
            Assert.Equal(added.goods_update_response.goods_id, list.Response.Goods[0].GoodsId);
            Assert.Equal("测试商品", list.Response.Goods[0].GoodsName);
        }

        internal string Token()
        {
            return Client("").Execute(new pddPopAuthTokenCreateRequest { code = AuthorizeCode("demo_pdd", "demo123") }).Response.access_token;
        }

        // 1688: the shop's token from a code (getToken, as ShopAuthCache posts it), then the shop check's subscription question
        // (ShopChecker: app.expire.get), which finds no order
        [Fact]
        public void AlibabaTokenFromCodeThenTheAppSubscriptionHasNoOrder()
        {
            string gateway = System.Configuration.ConfigurationManager.AppSettings["AliGateway"];
            var grant = new System.Collections.Generic.Dictionary<string, string> { ["grant_type"] = "authorization_code", ["code"] = AuthorizeCode("demo_1688", "demo123", "YOUR_ALI_APP_KEY") };
            string token = (string)Newtonsoft.Json.Linq.JObject.Parse(new Alibaba.Api.Util.WebUtils().DoPost(gateway + "/param2/1/system.oauth2/getToken/YOUR_ALI_APP_KEY", grant))["access_token"];
            Alibaba.Api.Response.AppExpireGetResponse rsp = new Alibaba.Api.DefaultAlibabaClient(gateway, "", "", "json").Execute(new Alibaba.Api.Request.AppExpireGetRequest { MemberId = "b2b-900001" }, token);
            Assert.Equal("0", rsp.Status.Code);
            Assert.Empty(rsp.Responses[0].Result.ISVOrderItemDtos);
            Assert.Equal("401", new Alibaba.Api.DefaultAlibabaClient(gateway, "", "", "json").Execute(new Alibaba.Api.Request.AppExpireGetRequest(), "wrong").Status.Code);
        }

        // Weidian: the shop check's order list (OrderSyncService.VerifyPFWShop's request, sent by the client VdianApiClient
        // derives from) with a shop's token, and the expired-token text that the check looks for
        [Fact]
        public void VdianOrderListAnswersTheShopAndRefusesAWrongToken()
        {
            string root = System.Configuration.ConfigurationManager.AppSettings["VdianGateway"];
            string body;
            using (WebClient web = new WebClient())
                body = web.DownloadString(root + "/oauth2/access_token?grant_type=authorization_code&appkey=YOUR_VD_APP_KEY&code=" + AuthorizeCode("demo_vd", "demo123", "YOUR_VD_APP_KEY"));
            Type client = Assembly.Load("Renrafen").GetType("VdianClient.VdianApiClient");
            object vdk = Activator.CreateInstance(client, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "OT100002", "", "", "V0", "" }, null);
            MethodInfo execute = typeof(VdianSdk.DefaultClient).GetMethod("ExecuteInternal", BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(typeof(VdianSdk.Response.Order.VorderList1Response));
            var request = new VdianSdk.Request.Order.VOrderList1Request { PageNum = 1, PageSize = 100, AddStart = DateTime.Now.AddDays(-1), AddEnd = DateTime.Now };
            var orders = (VdianSdk.Response.Order.VorderList1Response)execute.Invoke(vdk, new object[] { request, (string)Newtonsoft.Json.Linq.JObject.Parse(body)["result"]["access_token"], 0 });
            Assert.False(orders.IsError);
            Assert.Contains("用户登陆凭证(token)已失效", ((VdianSdk.Response.Order.VorderList1Response)execute.Invoke(vdk, new object[] { request, "wrong", 0 })).Body);
        }
    }
}

