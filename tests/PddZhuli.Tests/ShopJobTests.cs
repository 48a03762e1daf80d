using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Xunit;

namespace PddZhuli.Tests
{
    // the shop jobs as the program joins them: its container and ToolServer facades, its database, the vendor's and the
    // platforms' stand-ins on the addresses the settings name; the merchant's answers to the dialogs come from a timer, as clicks
    [Collection("ObjectGetter")]
    public class ShopJobTests : IDisposable
    {
        static readonly Assembly Host = Assembly.Load("Renrafen");
        readonly List<HttpListener> _listeners = new List<HttpListener>();
        readonly string _vendorData;
        readonly string _platformRoot;
        readonly string _platformData;

        public ShopJobTests()
        {
            _vendorData = StandIn.CopyData("data");
            _listeners.Add(StandIn.Start(Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api"), new VendorServer.Program(_vendorData).Serve));
            _platformRoot = new Uri(TELBEVEL.ApiConfig.Gateway).GetLeftPart(UriPartial.Authority) + "/";
            _platformData = StandIn.CopyData("platform");
            _listeners.Add(StandIn.Start(_platformRoot, new PlatformServer.Program(_platformData).Serve));

            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(Host).Build();
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
            object dbUpdater = Activator.CreateInstance(Host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { Activator.CreateInstance(Host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            dbUpdater.GetType().GetMethod("UpdateDb").Invoke(dbUpdater, new object[] { null, null });
            using (Session session = new Session())
                session.ExecuteNonQuery("delete from sys_shop where username in ('demo_pdd', 'demo_tb', 'demo_vd')");

            // the start's base-data update: the platforms come from the vendor's stand-in
            object updater = Activator.CreateInstance(Host.GetType("SysBaseData.BaseDataUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { Activator.CreateInstance(Host.GetType("ToolBox.Data.ToolBoxDao"), true) }, null);
            updater.GetType().GetMethod("updateEntity", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(updater, new[] { Enum.Parse(Host.GetType("Renrafen.ToolBox.IDao.SysBaseDataTypeEnum"), "Sys_sysInfo") });
        }

        public void Dispose()
        {
            foreach (HttpListener listener in _listeners)
                listener.Close();
        }

        // the Taobao authorize page's answer (CheckTaobaoAuthCodeForm): the session it hands back and the seller it names
        [Fact]
        public void TaobaoAuthorizeAnswerGivesTheSessionAndTheSeller()
        {
            string result = Uri.EscapeDataString("state=1&taobao_user_nick=demo_tb&expires_in=60&refresh_token_valid_period=120&taobao_user_id=9");
            object[] args = { "http://127.0.0.1:8068/callback?redirect_url=S1&code=c&authorize_result=" + result + "&code=c", null, null, null, null, null, null };
            Host.GetType("ShopAuthentication.ShopSessionCache").GetMethod("ParseAuthCallback", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            Assert.Equal("S1", args[1]);
            Assert.Equal("demo_tb", args[3]);
            Assert.Equal(9L, args[6]);
        }

        // the merchant signs in on the platform's authorize page and copies the link it comes back to
        string AuthorizeLink(string clientId = "YOUR_CLIENT_ID", string account = "demo_pdd")
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_platformRoot + "sppOpenApp/api/op/app_authorize?response_type=code&client_id=" + clientId + "&state=123");
            request.Method = "POST";
            request.AllowAutoRedirect = false;
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes("owner_name=" + account + "&password=demo123");
            request.GetRequestStream().Write(body, 0, body.Length);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                return response.Headers["Location"];
        }

        static object Resolve(string type)
        {
            return typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes).MakeGenericMethod(Host.GetType(type, true)).Invoke(ObjectGetter.Container, null);
        }

        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // runs a step that opens the program's dialogs, answering each as the merchant would
        static T WithAnswers<T>(Func<T> step, Action<Form> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.Modal && form.Visible && answered.Add(form))
                            form.BeginInvoke(new MethodInvoker(() => answer(form)));
                };
                timer.Start();
                return step();
            }
        }

        // the PDD shop dialog: the account and the copied link, then 保存 (the progress window of the save closes itself)
        void AnswerShopDialog(Form form, string account, string name, string link)
        {
            if (form.GetType().FullName == "ShopSelection.ShopSelectionForm")
            {
                form.Controls[0].Controls.Cast<Button>().First(b => b.Text == "拼多多").PerformClick();
                return;
            }
            if (form.GetType().FullName != "ShopAuthorization.ShopEditForm2")
                return;
            ((Control)Field(form, "accountEdit")).Text = account;
            ((Control)Field(form, "shopNameEdit")).Text = name;
            ((Control)Field(form, "authLinkTextBox")).Text = link;
            form.GetType().GetMethod("SaveButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static Sys_shop StoredShop()
        {
            using (Session session = new Session())
                return session.GetFristEntityByWhere<Sys_shop>("username={0}", "demo_pdd");
        }

        // 添加店铺 on the start page: the platform picker from the base data, the PDD dialog with a code from the platform, the
        // token it is exchanged for, kept in sys_shop and in the vendor's escrow, and the shop in the start page's grid
        [Fact]
        public void APddShopIsAddedFromTheStartPageWithACodeFromThePlatform()
        {
            object startPage = Resolve("StartPagePresenters.IStartPagePresenter");
            string link = AuthorizeLink();
            bool added = WithAnswers(() => (bool)startPage.GetType().GetMethod("AddNewShop", Type.EmptyTypes).Invoke(startPage, null),
                form => AnswerShopDialog(form, "demo_pdd", "演示店", link));

            Assert.True(added);
            Sys_shop shop = StoredShop();
            Assert.Equal(26, shop.Sysid);
            Assert.Equal(700001L, shop.UserId);
            Assert.False(string.IsNullOrEmpty(shop.Appkey));
            Assert.Contains("\"demo_pdd\"", File.ReadAllText(Path.Combine(_vendorData, "pddtokens.json")));
            DataGridView grid = (DataGridView)Field(Field(startPage, "m_ToolHomeView"), "shopGrid");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Tag == shop.Id);
            // platform, account and name, each under its header
            Assert.Equal(new[] { "平台 拼多多", "店铺账号 demo_pdd", "店铺名称 演示店" },
                new[] { "sysNameColumn", "SysName", "ShopName" }.Select(c => grid.Columns[c].HeaderText + " " + row.Cells[c].Value));
            Assert.Equal("未订购", row.Cells["OrderState"].Value);
        }

        // 配置网店: 添加新商铺 lists the shop with its platform and state; 查看流量 re-authorizes it with a new code and renames it;
        // 抢单排序 fills its PDD categories; the delete link takes it and them off the list
        [Fact]
        public void TheShopListAddsEditsAndDeletesAPddShop()
        {
            object shopSet = Resolve("ShopSetPresenter.IShopSetPresenter");
            MethodInfo addNewShop = shopSet.GetType().GetMethod("AddNewShop");
            string link = AuthorizeLink();
            Assert.True(WithAnswers(() => (bool)addNewShop.Invoke(shopSet, null), form => AnswerShopDialog(form, "demo_pdd", "演示店", link)));
            Sys_shop shop = StoredShop();
            DataGridView grid = (DataGridView)Field(Field(shopSet, "_view_shopset"), "shopGridView");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Tag == shop.Id);
            Assert.Equal("拼多多", row.Cells["SysName"].Value);
            Assert.Equal("正常", row.Cells["NewShopText"].Value);

            link = AuthorizeLink();
            WithAnswers(() => shopSet.GetType().GetMethod("OnViewShop").Invoke(shopSet, new object[] { shop.Id }), form => AnswerShopDialog(form, "demo_pdd", "改名店", link));
            Sys_shop edited = StoredShop();
            Assert.Equal(shop.Id, edited.Id);
            Assert.Equal("改名店", edited.Name);
            Assert.NotEqual(shop.Appkey, edited.Appkey);

            // 抢单排序: the shop's authorized PDD categories from the platform into pdd_sort; deleting the shop drops them
            Assert.True(Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshPddSort(shop.Id));
            Assert.NotEmpty(Renrafen.ToolBox.Tool.ToolServer.ShopData.GetPddSortsByShopId(shop.Id));

            shopSet.GetType().GetMethod("OnDelShop").Invoke(shopSet, new object[] { shop.Id });
            Assert.Equal(1, StoredShop().Isdelete);
            Assert.Empty(Renrafen.ToolBox.Tool.ToolServer.ShopData.GetPddSortsByShopId(shop.Id));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => (int)r.Tag == shop.Id);

            // adding the deleted shop again takes up its row
            link = AuthorizeLink();
            Assert.True(WithAnswers(() => (bool)addNewShop.Invoke(shopSet, null), form => AnswerShopDialog(form, "demo_pdd", "演示店", link)));
            using (Session session = new Session())
                Assert.Equal(shop.Id, session.GetEntityListByWhere<Sys_shop>("username={0}", "demo_pdd").Single().Id);
        }
            // the pickers that tools open (IProductData.SelectPrdSort, IShopData.SelectShopSorts): each shows the categories and
        // returns what the merchant picks
        [Fact]
        public void ThePickersReturnTheCategoryThatIsPicked()
        {
            using (Session session = new Session())
            {
                session.ExecuteNonQuery("delete from sys_syssort where id=990001");
                session.ExecuteNonQuery("delete from sys_shopsort where shopid=990001");
                session.InsertOrUpdateByKey(new Sys_sysSort { Id = 990001, Sysid = 26, Name = "女装", Parentid = 0 });
                session.Insert(new Sys_shopSort { Shopid = 990001, Sortname = "新品", Parentid = 0, Isdelete = 0 });
            }
            int picked = WithAnswers(() => Renrafen.ToolBox.Tool.ToolServer.ProductData.SelectPrdSort(26), form =>
            {
                TreeView tree = form.Controls.OfType<TreeView>().Single();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "女装");
                form.Controls.OfType<Button>().Single(b => b.Text == "确 定").PerformClick();
            });
            Assert.Equal(990001, picked);

            IList<int> sorts = WithAnswers(() => Renrafen.ToolBox.Tool.ToolServer.ShopData.SelectShopSorts(990001, null), form =>
            {
                form.Controls.OfType<TreeView>().Single().Nodes[0].Checked = true;
                form.Controls.OfType<Button>().Single(b => b.Text == "确 定").PerformClick();
            });
            using (Session session = new Session())
                Assert.Equal(session.GetFristEntityByWhere<Sys_shopSort>("shopid={0}", 990001).Id, Assert.Single(sorts));
        }
            // a Taobao shop, added as a tool asks for it (IShopData.AddNewTBShop): the session from the Taobao authorize page, the
        // seller checked through the vendor's TOP relay, and the new shop's base data (seller and picture categories, delivery
        // templates, after-sale services) downloaded
        [Fact]
        public void ATaobaoShopIsCheckedSavedAndGetsItsSellerCategories()
        {
            string link = AuthorizeLink("YOUR_KEY", "demo_tb");
            string session = link.Substring(link.IndexOf("top_session=") + 12).Split('&')[0];
            Assert.True(WithAnswers(() => Renrafen.ToolBox.Tool.ToolServer.ShopData.AddNewTBShop(), form =>
            {
                if (form.GetType().FullName != "TaobaoShopAuthorization.ShopEditForm2")
                    return;
                ((Control)Field(form, "txtAcount")).Text = "demo_tb";
                ((Control)Field(form, "txtShopName")).Text = "淘宝演示店";
                ((Control)Field(form, "txtAuthCode")).Text = "taobao:top_session=" + session;
                ((Button)Field(form, "btnSave")).PerformClick();
            }));
            Sys_shop shop;
            using (Session db = new Session())
                shop = db.GetFristEntityByWhere<Sys_shop>("username={0}", "demo_tb");
            Assert.Equal(1, shop.Sysid);
            Assert.Equal(new[] { "新品上架", "热销推荐" }, Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopSortsByShopId(shop.Id).Select(t => t.Sortname));
            using (Session db = new Session())
            {
                Assert.Equal(new[] { "宝贝图片", "主图" }, db.GetEntityListByWhere<Sys_pictureCategory>("shopid={0}", shop.Id).Select(c => c.Categoryname));
                Assert.Equal("全国包邮", Assert.Single(db.GetEntityListByWhere<Sys_shopShip>("shopid={0}", shop.Id)).Name);
                Assert.Equal("七天无理由退换货", Assert.Single(db.GetEntityListByWhere<Sys_ShopAfterSaleShip>("shopid={0}", shop.Id)).Name);
            }
        }
            // a Weidian shop, added as a tool asks for it (IShopData.AddNewVDianShop): the 阅读宝 code pasted carries the code of
        // Weidian's authorize page, which the vendor's verify handler exchanges for the shop's token; the token checked on its orders
        [Fact]
        public void AWeidianShopIsAddedWithTheTokenTheVendorGetsForItsCode()
        {
            string link = AuthorizeLink("YOUR_VD_APP_KEY", "demo_vd");
            string code = link.Substring(link.IndexOf("code=") + 5).Split('&')[0];
            Assert.True(WithAnswers(() => Renrafen.ToolBox.Tool.ToolServer.ShopData.AddNewVDianShop(), form =>
            {
                ((Control)Field(form, "txtAccount")).Text = "demo_vd";
                ((Control)Field(form, "txtAuthCode")).Text = "http://127.0.0.1:8090/AdShop.aspx?mode=codevalue&code=PddMallDM" + code;
                form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }));
            Sys_shop shop;
            using (Session db = new Session())
                shop = db.GetFristEntityByWhere<Sys_shop>("username={0}", "demo_vd");
            Assert.Equal(18, shop.Sysid);
            Assert.Contains(Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shop.Authcode), File.ReadAllText(Path.Combine(_platformData, "tokens.json")));
        }
            // the token upkeep (ShopTokenManager): a PDD shop whose token runs out within the hour gets a new one from its refresh
        // token when a tool asks for its client, kept in sys_shop and in the vendor's escrow
        [Fact]
        public void APddShopsTokenIsRefreshedWhenItRunsOut()
        {
            object shopSet = Resolve("ShopSetPresenter.IShopSetPresenter");
            string link = AuthorizeLink();
            Assert.True(WithAnswers(() => (bool)shopSet.GetType().GetMethod("AddNewShop").Invoke(shopSet, null), form => AnswerShopDialog(form, "demo_pdd", "演示店", link)));
            Sys_shop shop = StoredShop();
            using (Session session = new Session())
                session.ExecuteNonQuery("update sys_shop set r2_expires_in={0} where id={1}", DateTime.Now.AddMinutes(10), shop.Id);

            Host.GetType("ShopTokenManager").GetMethod("GetPddAppInfo").Invoke(null, new object[] { shop.Id });
            Sys_shop refreshed = StoredShop();
            Assert.NotEqual(shop.Appkey, refreshed.Appkey);
            Assert.True(refreshed.R2_expires_in > DateTime.Now.AddDays(1));
            Assert.Contains(Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(refreshed.Appkey), File.ReadAllText(Path.Combine(_vendorData, "pddtokens.json")));
        }

        // 设置 → 自动登录 (ExitSettingsService): switched on for the last user, who signed in without it, and off again
        [Fact]
        public void AutoLoginIsSwitchedOnAndOffInTheSettings()
        {
            using (Session session = new Session())
            {
                session.ExecuteNonQuery("delete from sys_user");
                session.Insert(new Sys_user { Username = "demo_user", Password = "", Latestlogintime = DateTime.Now, AutoLogin = false });
            }
            object settings = Resolve("AlertSettingsService.IAlertSettingsService");
            MethodInfo setAutoLogin = settings.GetType().GetMethod("SetAutoLogin"), isAutoLogin = settings.GetType().GetMethod("IsAutoLogin");
            setAutoLogin.Invoke(settings, new object[] { true });
            Assert.True((bool)isAutoLogin.Invoke(settings, null));
            setAutoLogin.Invoke(settings, new object[] { false });
            Assert.False((bool)isAutoLogin.Invoke(settings, null));
            using (Session session = new Session())
                session.ExecuteNonQuery("delete from sys_user");
        }

        // the base-data update's clean-up (BaseDataSyncWorker through IUpdateTimeDao): the rows whose delete flag is set
        // leave the table, the others stay, by table name and by entity
        [Fact]
        public void BaseDataCleanUpDeletesTheRowsMarkedDeleted()
        {
            object dao = Resolve("UpdateTimeDaos.IUpdateTimeDao");
            MethodInfo[] deletes = dao.GetType().GetMethods().Where(m => m.Name == "DeleteDataWhichHasDel").ToArray();
            foreach (Action delete in new Action[] {
                () => deletes.Single(m => !m.IsGenericMethod).Invoke(dao, new object[] { "pdd_sort", "isdelete" }),
                () => deletes.Single(m => m.IsGenericMethod).MakeGenericMethod(typeof(Pdd_sort)).Invoke(dao, new object[] { "isdelete" }) })
            {
                using (Session session = new Session())
                {
                    session.ExecuteNonQuery("delete from pdd_sort where shopid=990099");
                    session.Insert(new Pdd_sort { Shopid = 990099, Cat_name = "已删", Isdelete = 1 });
                    session.Insert(new Pdd_sort { Shopid = 990099, Cat_name = "在用", Isdelete = 0 });
                }
                delete();
                using (Session session = new Session())
                    Assert.Equal(new[] { "在用" }, session.GetEntityListByWhere<Pdd_sort>("shopid={0}", 990099).Select(s => s.Cat_name));
            }
        }
    }
}
