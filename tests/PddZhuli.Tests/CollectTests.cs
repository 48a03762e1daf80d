using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.Service;
using jalrero.PDDZhuliItem.View;
using Xunit;

namespace PddZhuli.Tests
{
    // the sites' stand-in, started on the address that App.config's CatchSites names
    public class SitesFixture : IDisposable
    {
        readonly HttpListener _listener = StandIn.Start(ConfigurationManager.AppSettings["CatchSites"] + "/", new SiteServer.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites")).Serve);

        public void Dispose()
        {
            _listener.Close();
        }
    }

    // collecting items by URL in the PDDZhuliItem tool, opened as the host opens it past its purchase check
    [Collection("Database")]
    public class CollectTests : IClassFixture<SitesFixture>, IDisposable
    {
        // the pictures collected go with the test
        public void Dispose()
        {
            string pictures = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "downloadPic");
            if (Directory.Exists(pictures))
                Directory.Delete(pictures, true);
        }

        // the tool opened as ItemToolTests opens it, on its list
        static IOrderListPresenter OpenTool(Form form)
        {
            ItemToolTests.StartHost();
            return ItemToolTests.OpenTool(form).OrderListPresenter;
        }

        static Sp_pddItem Find(string url)
        {
            return new OrderListService(new OrderListDao()).GetItems(0, 0, "").Last(i => i.CatchUrl == url);
        }

        // one URL of each site: the item, its SKUs, its pictures (downloaded under downloadPic), its specs and properties
        [Theory]
        [InlineData("https://mobile.yangkeduo.com/goods.html?goods_id=1001", "纯棉短袖T恤 男款", 2, 3, 0)]
        [InlineData("https://item.taobao.com/item.htm?id=4001&spm=a1z10", "针织开衫 女", 2, 3, 2)]
        [InlineData("https://detail.1688.com/offer/6001.html", "加厚保温杯 500ml", 2, 3, 2)]
        [InlineData("https://gz.17zwd.com/item.htm?GID=3001", "韩版宽松卫衣", 2, 3, 2)]
        [InlineData("https://www.vvic.com/item/5001", "雪纺连衣裙", 4, 3, 0)]
        [InlineData("https://goods.kaola.com/product/7001.html", "进口燕麦片1kg", 2, 3, 1)]
        [InlineData("https://item.jd.com/8001.html", "男士商务皮带 真皮自动扣", 2, 3, 2)]
        [InlineData("https://www.wsy.com/item/9001.html", "真丝睡衣套装", 2, 3, 2)]
        [InlineData("https://weidian.com/item.html?itemID=2001", "手工编织草帽", 2, 4, 0)]
        public void AnItemIsCollectedByItsUrl(string url, string name, int skus, int pictures, int properties)
        {
            int failed;
            using (Form form = new Form())
                failed = OpenTool(form).CatchJDUrls(url, new PDDCommonProperty());
            Assert.Equal(0, failed);
            Sp_pddItem item = Find(url);
            Assert.Equal(name, item.Goods_name);
            Assert.Equal(0, item.Upload_state);
            OrderListService service = new OrderListService(new OrderListDao());
            Assert.Equal(skus, service.getSkuByItemId(item.Id).Count);
            Assert.All(service.getSkuByItemId(item.Id), s => Assert.True(decimal.Parse(s.Price) > 0));
            var imgs = service.getImgByItemId(item.Id);
            Assert.Equal(pictures, imgs.Count);
            Assert.All(imgs, i => Assert.True(File.Exists(i.Url) && i.Url.StartsWith(item.picPath)));
            Assert.Contains(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "downloadPic"), item.picPath);
            Assert.NotEmpty(service.getSpecByItemId(item.Id));
            Assert.Equal(properties, new PDDItemService(new PDDItemDao()).getPropertyByItemId(item.Id).Count);
        }

        // the list screen's collect dialog: two URLs of two sites, with the shop and category chosen, add two rows to the
        // list, both in that shop and category
        [Fact]
        public void TheCollectDialogAddsARowForEachUrl()
        {
            string[] urls = { "https://item.jd.com/8001.html", "https://www.wsy.com/item/9001.html" };
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OpenTool(form);
                ItemToolTests.ShopWithSorts("抓取测试店");
                Control tool = form.Controls[0];
                DataGridView grid = Controls(tool).OfType<DataGridView>().Single();
                int rows = grid.Rows.Count;
                ToolStripItem collect = Controls(tool).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripDropDownButton>())
                    .SelectMany(b => b.DropDownItems.OfType<ToolStripItem>()).Single(i => i.Text == "京东");
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<BatchSnatchView>().FirstOrDefault();
                    if (dialog != null)
                    {
                        timer.Stop();
                        ItemToolTests.Choose((ComboBox)dialog.Controls["cmbShop"], "抓取测试店");
                        ItemToolTests.Choose((ComboBox)dialog.Controls["cmbSort1"], "服饰箱包");
                        ItemToolTests.Choose((ComboBox)dialog.Controls["cmbSort3"], "T恤");
                        dialog.Controls["txtUrls"].Text = string.Join("\r\n", urls);
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                collect.PerformClick();
                Application.DoEvents();
                Assert.Equal(rows + 2, grid.Rows.Count);
                foreach (string url in urls)
                {
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["colProductId"].Value == Find(url).Id);
                    Assert.Equal(new object[] { "抓取测试店", "服饰箱包>>女装>>T恤" }, new[] { row.Cells["colShop"].Value, row.Cells["colProductCategory"].Value });
                }
            }
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        // the platforms' stand-in with a copy of its data, the vendor's TOP relay, and a shop of the platform's sample
        // account signed in on the authorize page, kept as the shop dialog keeps it
        static HttpListener[] StartPlatform(string account, string appKey, string codeName, int sysId, string shopName)
        {
            string gateway = ConfigurationManager.AppSettings["TopGateway"];
            HttpListener platform = StandIn.Start(new Uri(TELBEVEL.ApiConfig.Gateway).GetLeftPart(UriPartial.Authority) + "/", new PlatformServer.Program(StandIn.CopyData("platform")).Serve);
            HttpListener relay = StandIn.Start(gateway.Substring(0, gateway.LastIndexOf('/') + 1), new VendorServer.Program(Path.GetTempPath()).Serve);

            HttpWebRequest authorize = (HttpWebRequest)WebRequest.Create(platform.Prefixes.First() + "open.html?response_type=code&client_id=" + appKey + "&state=1");
            authorize.Method = "POST";
            authorize.AllowAutoRedirect = false;
            authorize.ContentType = "application/x-www-form-urlencoded";
            byte[] body = System.Text.Encoding.UTF8.GetBytes("owner_name=" + account + "&password=demo123");
            authorize.GetRequestStream().Write(body, 0, body.Length);
            string token;
            using (WebResponse response = authorize.GetResponse())
                token = System.Text.RegularExpressions.Regex.Match(response.Headers["Location"], codeName + "=([^&]*)").Groups[1].Value;
            if (codeName == "code")
                using (WebClient web = new WebClient())
                    token = (string)Newtonsoft.Json.Linq.JObject.Parse(web.DownloadString(ConfigurationManager.AppSettings["VdianGateway"]
                        + "/oauth2/access_token?grant_type=authorization_code&appkey=" + appKey + "&code=" + token))["result"]["access_token"];
            using (Renrafen.DataUtil.Session db = new Renrafen.DataUtil.Session())
            {
                db.ExecuteNonQuery("delete from sys_shop where name='" + shopName + "'");
                db.Insert(new Renrafen.ToolBox.DbEntity.Sys_shop { Name = shopName, Sysid = sysId, Isdelete = 0, Username = account,
                    Authcode = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(token), R2_expires_in = DateTime.Now.AddDays(2) });
            }
            return new[] { platform, relay };
        }

        // 复制店铺 → the dialog: choose the shop, 读取商品 lists its items, OK collects those ticked; the items listed and the rows added
        static List<string> CopyShop(string menu, string shopName, out int rowsAdded)
        {
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OpenTool(form);
                Control tool = form.Controls[0];
                DataGridView grid = Controls(tool).OfType<DataGridView>().Single();
                int rows = grid.Rows.Count;
                List<string> listed = null;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<CopyShopItemsView>().FirstOrDefault();
                    if (dialog != null)
                    {
                        timer.Stop();
                        ComboBox fromShop = (ComboBox)dialog.Controls["cmbFromShop"];
                        fromShop.SelectedIndex = fromShop.Items.Cast<Renrafen.CommonUtil.Bean>().ToList().FindIndex(b => b.Name == shopName);
                        Controls(dialog).OfType<Button>().Single(b => b.Text == "读取商品").PerformClick();
                        listed = Controls(dialog).OfType<CheckedListBox>().Single().Items.Cast<Renrafen.CommonUtil.Bean>().Select(b => b.Name).ToList();
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                Controls(tool).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripDropDownButton>())
                    .SelectMany(b => b.DropDownItems.OfType<ToolStripItem>()).Single(i => i.Text == menu).PerformClick();
                Application.DoEvents();
                rowsAdded = grid.Rows.Count - rows;
                return listed;
            }
        }

        // 复制淘宝店铺: the Taobao shop's items on sale (TOP through the vendor's relay); 复制微店店铺: the Weidian shop's items
        // (the Weidian API with the shop's token); the item chosen is collected into the list
        [Theory]
        [InlineData("复制淘宝店铺", "demo_tb", "YOUR_KEY", "top_session", 1, "针织开衫 女", "https://item.taobao.com/item.htm?id=4001")]
        [InlineData("复制微店店铺", "demo_vd", "YOUR_VD_APP_KEY", "code", 18, "手工编织草帽", "https://weidian.com/item.html?itemID=2001")]
        public void CopyingAShopListsItsItemsAndCollectsThem(string menu, string account, string appKey, string codeName, int sysId, string item, string url)
        {
            ItemToolTests.StartHost();
            HttpListener[] servers = StartPlatform(account, appKey, codeName, sysId, "复制测试店" + sysId);
            int added;
            Assert.Equal(new[] { item }, CopyShop(menu, "复制测试店" + sysId, out added));
            Assert.Equal(1, added);
            Assert.Equal(item, Find(url).Goods_name);
            foreach (HttpListener server in servers)
                server.Close();
        }

        // a URL of a site the tool does not collect from is counted as failed; the list view's message names the count
        [Fact]
        public void AUrlOfAnUnknownSiteIsFiltered()
        {
            using (Form form = new Form())
            {
                IOrderListPresenter presenter = OpenTool(form);
                Assert.Equal(1, presenter.CatchJDUrls("https://shop.unknown.example/item/1.html\r\nhttps://item.jd.com/8001.html", new PDDCommonProperty()));
                Assert.Equal(1, presenter.CatchJDUrls("https://item.jd.com/1.html", new PDDCommonProperty()));
            }
        }
    }
}
