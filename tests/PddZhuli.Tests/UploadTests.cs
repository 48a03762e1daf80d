using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.Service;
using jalrero.PDDZhuliItem.View;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using TELBEVEL;
using TELBEVEL.Request;
using TELBEVEL.Response;
using Xunit;

namespace PddZhuli.Tests
{
    // the upload drop-down of the PDDZhuliItem tool, opened as the host opens it past its purchase check: the view's checks,
    // then the items to the platforms' stand-in (started with a copy of its data on the address PddGateway names)
    [Collection("ObjectGetter")]
    public class UploadTests : IDisposable
    {
        readonly HttpListener _listener;
        readonly HttpListener _vendor;
        readonly string _dataDir = StandIn.CopyData("platform");
        readonly string _root = new Uri(ApiConfig.Gateway).GetLeftPart(UriPartial.Authority) + "/";
        readonly OrderListService _service = new OrderListService(new OrderListDao());
        readonly List<string> _messages = new List<string>();
        Sys_shop _shop;

        public UploadTests()
        {
            _listener = StandIn.Start(_root, new PlatformServer.Program(_dataDir).Serve);
            // the vendor's stand-in answers the blacklist from its data
            _vendor = StandIn.Start(Renrafen.CommonUtil.AppConfig.GetConfig("AppSetting", "Url", "BlackList"), new VendorServer.Program(_dataDir).Serve);
            ItemToolTests.StartHost();
        }

        public void Dispose()
        {
            _listener.Close();
            _vendor.Close();
        }

        // the PDD shop saved as the shop dialog saves it: the token from the merchant's authorization, the refresh token encrypted,
        // the mall flag set (ShopEditForm2)
        Sys_shop Shop()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_root + "open.html?response_type=code&client_id=YOUR_CLIENT_ID&state=1");
            request.Method = "POST";
            request.AllowAutoRedirect = false;
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes("owner_name=demo_pdd&password=demo123");
            request.GetRequestStream().Write(body, 0, body.Length);
            string code;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                code = Regex.Match(response.Headers["Location"], "[?&]code=([^&]*)").Groups[1].Value;
            PDDClient client = (PDDClient)Assembly.Load("Renrafen").GetType("ShopTokenManager").GetMethod("CreateAppInfo").Invoke(null, new object[] { "" });
            pddPopAuthTokenCreateResponse token = client.Execute(new pddPopAuthTokenCreateRequest { code = code });
            using (Session session = new Session())
            {
                session.ExecuteNonQuery("delete from sys_shop where username='demo_pdd'");
                _shop = session.Insert(new Sys_shop { Name = "上传测试店", Sysid = 26, Username = "demo_pdd", UserId = 700001, Isdelete = 0, Istmall = 1, Appkey = token.Response.access_token,
                    Appsecret = RijndaelCrypt.EncryptTo(token.Response.refresh_token), R2_expires_in = DateTime.Now.AddDays(30) });
            }
            ToolServer.ConfigData.SetUserConfig("700001", "isProbation", "uploadCount", "0");
            return _shop;
        }

        // an item collected into the shop, in the category 连衣裙 with its required 材质: its pictures in its folder,
        // a SKU per colour, the colours as its specs
        Sp_pddItem Collect(string name, params string[] colours)
        {
            return CollectIn("111", name, colours);
        }

        Sp_pddItem CollectIn(string catId, string name, params string[] colours)
        {
            string picPath = Path.Combine(_dataDir, "pic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(picPath);
            Sp_pddItem item = _service.InsertOrUpdateSpItem(new Sp_pddItem { Goods_name = name, Goods_desc = name, ShopId = _shop.Id, Cat_id = catId, Goods_type = "1",
                Market_price = "99", Upload_state = 0, picPath = picPath, CatchUrl = "https://item.taobao.com/item.htm?id=4001", SysId = 1, fromItemKey = name });
            List<Sp_img> imgs = new List<Sp_img>();
            foreach (string type in new[] { "1", "1", "2" })
            {
                string file = Path.Combine(picPath, imgs.Count + ".jpg");
                File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
                imgs.Add(new Sp_img { Itemid = item.Id, Url = file, Type = type, Priority = imgs.Count + 1 });
            }
            _service.InsertImgList(imgs);
            _service.InsertPropertyList(new List<Sp_property> { new Sp_property { Itemid = item.Id, Template_pid = "310", Name_alias = "材质", Vid = "3101", Value = "棉" } });
            _service.InsertSkuList(colours.Select(c => new Sp_sku { Itemid = item.Id, Spec = "颜色:" + c, Price = "49", Multi_price = "39", Quantity_delta = "10" }).ToList());
            foreach (string colour in colours)
                _service.InsertOrUpdateSpSpec(new Sp_Props { ItemId = item.Id, GroupId = "1", GroupName = "颜色", PropName = "颜色", PropVaule = colour });
            return item;
        }

        // clicks a handler of the list with the rows of the items selected; the message boxes it shows are read and closed
        void Click(OrderListView view, string handler, params Sp_pddItem[] items)
        {
            DataGridView grid = (DataGridView)typeof(OrderListView).GetField("dgvOrderList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = items.Any(i => i.Id == ((Sp_pddItem)row.Tag).Id);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        _messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                typeof(OrderListView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
            }
        }

        IList<GoodItem> ShopGoods()
        {
            return ToolServer.Pdd.Item.GetGoods(new GetGoodsRequest { page = "1", pageSize = "20" }, _shop.Id).Response.Goods;
        }

        // 上传商品: the two items (a dress, a T-shirt) go to the shop with their pictures and spec ids, the shop then lists them,
        // and the items are uploaded with the goods ids the platform gave them
        [Fact]
        public void CollectedItemsAreUploadedToTheShop()
        {
            Shop();
            Sp_pddItem dress = Collect("纯棉连衣裙 夏", "红色", "蓝色");
            Sp_pddItem tShirt = CollectIn("112", "纯棉T恤", "白色");
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OrderListView view = ItemToolTests.OpenTool(form);
                Click(view, "tsUpload_Click", dress, tShirt);
            }
            Assert.Equal(new[] { "上传完成：成功2条，失败0条。" }, _messages);
            IList<GoodItem> goods = ShopGoods();
            Assert.Equal(new[] { "纯棉T恤", "纯棉连衣裙 夏" }, goods.Select(g => g.GoodsName).OrderBy(n => n).ToArray());
            foreach (Sp_pddItem item in new[] { dress, tShirt })
            {
                Sp_pddItem uploaded = _service.GetSpItem(item.Id);
                Assert.Equal(1, uploaded.Upload_state);
                Assert.Equal(goods.Single(g => g.GoodsName == item.Goods_name).GoodsId, uploaded.commitId);
                Assert.Single(_service.GetUploadInfoList(_shop.Id, "1", item.Goods_name));
            }
            Assert.All(_service.getSpecByItemId(dress.Id), spec => Assert.False(string.IsNullOrEmpty(spec.SpecId)));
            Assert.Equal("2", ToolServer.ConfigData.GetUserConfig("700001", "isProbation", "uploadCount", ""));
        }

        // a shop whose only order of the tool has run out is on trial: five uploads, counted; past them the upload stops
        // (a shop with no order at all passes CheckBuy unlimited, as its empty-list branch is written: the expired order is the test's own)
        [Fact]
        public void TheTrialLimitStopsTheUploadPastItsCount()
        {
            File.WriteAllText(Path.Combine(_dataDir, "vas_orders.json"), "[{\"mall_id\":\"700001\",\"pay_status\":1,\"pay_time\":\"1500000000000\",\"time_length\":\"2592000\",\"sku_id\":\"1001\"}]");
            Shop();
            Sp_pddItem[] items = Enumerable.Range(1, 6).Select(i => Collect("连衣裙" + i, "红色")).ToArray();
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OrderListView view = ItemToolTests.OpenTool(form);
                Click(view, "tsUpload_Click", items.Take(2).ToArray());
                Click(view, "tsUpload_Click", items.Skip(2).ToArray());
            }
            Assert.Equal(new[] { "上传完成：成功2条，失败0条。", "店铺上传测试店上传的商品数量4条大于试用版剩余数量3条。" }, _messages);
            Assert.Equal(2, ShopGoods().Count);
            Assert.All(items.Skip(2), item => Assert.Equal(0, _service.GetSpItem(item.Id).Upload_state));
        }

        // a shop on the blacklist (the service's answer from its data) uploads nothing
        [Fact]
        public void ABlacklistedShopUploadsNothing()
        {
            File.WriteAllText(Path.Combine(_dataDir, "blacklist.json"), "[\"demo_pdd\"]");
            Shop();
            Sp_pddItem item = Collect("纯棉连衣裙", "红色");
            using (Form form = new Form { Width = 1200, Height = 700 })
                Click(ItemToolTests.OpenTool(form), "tsUpload_Click", item);
            Assert.Equal(new[] { "店铺上传测试店已被列入黑名单，不能上传商品" }, _messages);
            Assert.Empty(ShopGoods());
            Assert.Equal(0, _service.GetSpItem(item.Id).Upload_state);
        }

        // 添加空商品 adds an item without a name or category: the platform refuses it and its error shows, as the check refuses
        // a title with a banned word and the category's rule an item without a required property; given its name and
        // category, 重新上传 uploads the failed item; a selected item that never failed is not re-uploaded nor counted
        [Fact]
        public void ARefusedItemKeepsItsErrorAndIsUploadedAgain()
        {
            Shop();
            ToolServer.ConfigData.SetUserConfig("PddCheck", "ContrabandWords", "ContrabandWords", "最好,第一");
            Sp_pddItem banned = Collect("全网最好的连衣裙", "红色");
            Sp_pddItem nuts = CollectIn("211", "原味夏威夷果");
            Sp_pddItem waiting = Collect("雪纺连衣裙", "白色");
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OrderListView view = ItemToolTests.OpenTool(form);
                ((ComboBox)typeof(OrderListView).GetField("cmbshop", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view)).SelectedValue = _shop.Id.ToString();
                Click(view, "tsAddEmptyItem_Click");
                Assert.Empty(_messages);
                Sp_pddItem empty = _service.GetItems(_shop.Id, 0, "").Single(i => i.Id != banned.Id && i.Id != nuts.Id && i.Id != waiting.Id);
                Click(view, "tsUpload_Click", empty, banned, nuts);
                empty = _service.GetSpItem(empty.Id);
                Assert.Equal(0, empty.Upload_state);
                Assert.Equal("类目不存在：", empty.ErrorMsg);
                Assert.Equal("标题含有违禁词：最好", _service.GetSpItem(banned.Id).ErrorMsg);
                Assert.Equal("类目属性保质期未填写", _service.GetSpItem(nuts.Id).ErrorMsg);

                empty.Goods_name = "补上名称的商品";
                empty.Cat_id = "111";
                _service.SaveItem(empty);
                _service.InsertPropertyList(new List<Sp_property> { new Sp_property { Itemid = empty.Id, Template_pid = "310", Vid = "3102", Value = "涤纶" } });
                Click(view, "TsRenewUpload_Click", empty, banned, nuts, waiting);
            }
            Assert.Equal(new[] { "上传完成：成功0条，失败3条。", "上传完成：成功1条，失败2条。" }, _messages);
            Assert.Equal("补上名称的商品", Assert.Single(ShopGoods()).GoodsName);
            Assert.Equal("", _service.GetSpItem(_service.GetItems(_shop.Id, 1, "").Single().Id).ErrorMsg);
            Assert.Equal(0, _service.GetSpItem(waiting.Id).Upload_state);
        }
    }
}
