using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using jalrero.PDDZhuliCreatVideo.Common;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using jalrero.PDDZhuliCreatVideo.View;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using TELBEVEL;
using TELBEVEL.Request;
using Xunit;

namespace PddZhuli.Tests
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    // the CreatVideo tool (主图视频) as the host opens it: downloaded from the vendor's stand-in and installed, then, past the purchase check (ToolBoxPresenter.HomeViewPageLoad), created by ToolViewLocator,
    // InitialTool (its tables through the host's IUpgradeToolDb), OpenTool; a Pinduoduo shop authorized on the platforms'
    // stand-in; the sites' stand-in for source pages
    public class CreatVideoFixture : IDisposable
    {
        readonly HttpListener _platform;
        readonly HttpListener _sites;
        readonly HttpListener _vendor;
        public readonly string Root;
        public readonly string Token;
        public readonly int ShopId;
        public readonly ToolViewBase Tool;

        public CreatVideoFixture()
        {
            Root = new Uri(ApiConfig.Gateway).GetLeftPart(UriPartial.Authority) + "/";
            _platform = StandIn.Start(Root, new PlatformServer.Program(StandIn.CopyData("platform")).Serve);
            _sites = StandIn.Start(ConfigurationManager.AppSettings["CatchSites"] + "/", new SiteServer.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites")).Serve);
            _vendor = StandIn.Start(AppConfig.GetConfig("Url", "Host", "/Api"), new VendorServer.Program(StandIn.CopyData("data")).Serve);

            Assembly host = Assembly.Load("Renrafen");
            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
            object updater = Activator.CreateInstance(host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { Activator.CreateInstance(host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            updater.GetType().GetMethod("UpdateDb").Invoke(updater, new object[] { null, null });

            // the shop: its open-platform token (authorize page → code → token) and its merchant back-end cookie
            Token = Client("").Execute(new pddPopAuthTokenCreateRequest { code = AuthorizeCode() }).Response.access_token;
            string cookie = new LoginRequest { UserName = "demo_pdd", Password = "demo123" }.Login().cookie;
            using (Session session = new Session())
            {
                session.ReloadDbSchema();
                session.ExecuteNonQuery("delete from sys_shop where sysid=26");
                ShopId = session.Insert(new Sys_shop { Name = "演示拼多多店", Sysid = 26, Username = "demo_pdd", UserId = 700001, Appkey = Token, R2_expires_in = DateTime.Now.AddDays(1), Remark = cookie, Isdelete = 0 }).Id;
            }

            // the catalogue's tool, installed as NeedUpOrDown installs it (its related tool's folder is not loaded here: the
            // loader keeps what it has loaded for the process, and another test installs that tool afresh)
            using (Session session = new Session())
            {
                session.ExecuteNonQuery("delete from tool_productsinfo");
                session.ExecuteNonQuery("delete from tool_version");
                session.ExecuteNonQuery("delete from tool_rel");
                session.Insert(new Tool_productsInfo { Id = 2, Code = "ImgDealer", Name = "主图视频", Types = 0 });
            }
            object download = Resolve(host, "App.DownloadUpgrade.IDownloadUpgradePresenter");
            foreach (string code in new[] { "ImgDealer" })
            {
                string folder = Path.Combine(AppConfig.CurrentDomainDirectory, "WKTOOLS", code);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                object[] args = { code, null, null };
                Assert.True((bool)download.GetType().GetMethod("NeedDownloadOrUpgrade").Invoke(download, args));
                download.GetType().GetMethod("DownloadOrUpgradeTool").Invoke(download, new[] { code, code, args[1] });
                for (int i = 0; i < 600 && (bool)download.GetType().GetMethod("InDownloadOrUpgrade").Invoke(download, new object[] { code }); i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            using (Session session = new Session(AppConfig.DbType, CommonData.GetToolConnString("ImgDealer")))
                session.ExecuteNonQuery("drop table if exists sp_pdditem");

            object locator = Resolve(host, "ToolViewPresenter.IToolViewPresenter");
            Tool = (ToolViewBase)locator.GetType().GetMethod("GetToolView").Invoke(locator, new object[] { "ImgDealer" });
            Tool.Code = "ImgDealer";
            Tool.Caption = "主图视频处理";
            IList<ToolBaseDataTypeEnum> dataTypes;
            Tool.InitialTool(out dataTypes);
            Tool.OpenTool();
        }

        static object Resolve(Assembly host, string type)
        {
            return typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes).MakeGenericMethod(host.GetType(type)).Invoke(ObjectGetter.Container, null);
        }

        string AuthorizeCode()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Root + "open.html?response_type=code&client_id=YOUR_CLIENT_ID&state=1");
            request.Method = "POST";
            request.AllowAutoRedirect = false;
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes("owner_name=demo_pdd&password=demo123");
            request.GetRequestStream().Write(body, 0, body.Length);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                string location = response.Headers["Location"];
                return location.Substring(location.IndexOf("code=") + 5, 32);
            }
        }

        public static PDDClient Client(string token)
        {
            return (PDDClient)Assembly.Load("Renrafen").GetType("ShopTokenManager").GetMethod("CreateAppInfo").Invoke(null, new object[] { token });
        }

        public void Dispose()
        {
            _platform.Close();
            _sites.Close();
            _vendor.Close();
        }
    }

    [Collection("Database")]
    public class CreatVideoTests : IClassFixture<CreatVideoFixture>
    {
        readonly CreatVideoFixture _tool;
        readonly IOrderListPresenter _presenter = ObjectGetter.GetPresenter<IOrderListPresenter>();

        public CreatVideoTests(CreatVideoFixture tool)
        {
            _tool = tool;
        }

        // goods of the shop on Pinduoduo, with one SKU (¥29.90 unless given), pictures, and a Taobao source when given
        string AddGoods(string name, string taobaoId = null, int price = 2990)
        {
            PDDClient client = CreatVideoFixture.Client(_tool.Token);
            string goodsId = client.Execute(new GoodsEditGoodsCommitRequest
            {
                goods_name = name,
                carousel_gallery = "[\"https://img.pddpic.com/" + name + "/1.jpg\",\"https://img.pddpic.com/" + name + "/2.jpg\"]",
                detail_gallery = "[\"https://img.pddpic.com/" + name + "/d1.jpg\"]",
                skus_list = "[{\"multi_price\":" + price + ",\"price\":" + (price + 100) + ",\"quantity\":10,\"is_onsale\":1,\"limit_quantity\":10,\"weight\":100,\"out_sku_sn\":\"\",\"thumb_url\":\"\",\"spec_id_list\":\"[]\"}]"
            }).goods_update_response.goods_id;
            if (taobaoId != null)
                client.Execute(new GoodsRelationAddRequest { GoodsId = goodsId, outer_goods_id = taobaoId, source_type = "0" });
            return goodsId;
        }

        // 下载店铺商品 (ReflushItemsByShopId), then the row of the goods
        Sp_pddItem Download(string goodsId)
        {
            _presenter.ReflushItemsByShopId(_tool.ShopId, new string[] { "1", "0" });
            return _presenter.GetItemById(goodsId);
        }

        TELBEVEL.Response.GoodItem Online(string goodsId)
        {
            return CreatVideoFixture.Client(_tool.Token).Execute(new GetGoodsRequest { page = "1", pageSize = "100" }).Response.Goods.FirstOrDefault(g => g.GoodsId == goodsId);
        }

        // the shop's goods are downloaded into the tool's table (prices, video state, the Taobao source), replacing the
        // shop's rows, and listed by sale state, name and video state
        [Fact]
        public void ShopGoodsAreDownloadedAndFiltered()
        {
            string plain = AddGoods("下载用连衣裙");
            string sourced = AddGoods("下载用T恤", "620001");
            Sp_pddItem item = Download(sourced);
            Assert.Equal("下载用T恤", item.Goods_name);
            Assert.Equal(1, item.Is_onsale);
            Assert.Equal(29.9m, decimal.Parse(item.maxTeamPrice));
            Assert.Equal("100", item.VideoStatus);
            Assert.Equal("https://detail.taobao.com/item.htm?id=620001", item.CatchUrl);
            Assert.True(string.IsNullOrEmpty(_presenter.GetItemById(plain).CatchUrl));

            Download(sourced);
            Assert.Single(_presenter.GetItemsByInfo(_tool.ShopId, 1, "下载用T恤", ""));
            Assert.Equal(new[] { plain }, _presenter.GetItemsByInfo(_tool.ShopId, -1, "连衣裙", "100").Select(i => i.commitId));
            Assert.Empty(_presenter.GetItemsByInfo(_tool.ShopId, 0, "连衣裙", ""));
            Assert.Empty(_presenter.GetItemsByInfo(_tool.ShopId, -1, "连衣裙", "101"));
        }

        // 抓取源商品视频: the Taobao page's video is saved and uploaded; then the review state is refreshed and the approved
        // video bound to the goods, which the next download shows
        [Fact]
        public void SourceVideoIsFetchedUploadedReviewedAndBound()
        {
            string goodsId = AddGoods("视频T恤", "620001");
            Sp_pddItem item = Download(goodsId);
            _presenter.CatchVideo(new List<Sp_pddItem> { item });
            item = _presenter.GetItemById(goodsId);
            Assert.Equal("0", item.VideoStatus);
            Assert.False(string.IsNullOrEmpty(item.FileId));
            byte[] source = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites", "cloud.video.taobao.com", "play", "620001", "video.mp4"));
            Assert.Equal(source, new WebClient().DownloadData(item.Video));

            _presenter.FlushItemVideoStatus(new List<Sp_pddItem> { item });
            Assert.Equal("2", _presenter.GetItemById(goodsId).VideoStatus);
            _presenter.UpdateItem(new List<Sp_pddItem> { item });
            Assert.Equal("101", _presenter.GetItemById(goodsId).VideoStatus);
            Assert.Equal(item.Video, Download(goodsId).Video);
            Assert.Equal("101", _presenter.GetItemById(goodsId).VideoStatus);
        }

        // a source that is no Taobao page with a video leaves the goods as it is, with the code's message
        [Fact]
        public void SourceWithoutVideoIsReported()
        {
            string goodsId = AddGoods("无视频T恤", "620099");
            Sp_pddItem item = Download(goodsId);
            _presenter.CatchVideo(new List<Sp_pddItem> { item });
            item = _presenter.GetItemById(goodsId);
            Assert.Equal("100", item.VideoStatus);
            Assert.Equal("抓取失败，请检查链接是否正确或链接是否有视频", item.ErrorMsg);
        }

        // 主图生成视频: the carousel pictures with background music become a 400×400 video, uploaded for review
        [Fact]
        public void CarouselPicturesBecomeAnUploadedVideo()
        {
            string goodsId = AddGoods("生成视频T恤");
            Sp_pddItem item = Download(goodsId);
            string bgm = Path.Combine(Path.GetTempPath(), "bgm-" + Guid.NewGuid().ToString("N") + ".wav");
            File.WriteAllBytes(bgm, Wav(8000));
            _presenter.CreateVideo(new List<Sp_pddItem> { item }, bgm);
            item = _presenter.GetItemById(goodsId);
            Assert.Equal("", item.ErrorMsg);
            Assert.Equal("0", item.VideoStatus);
            Assert.False(string.IsNullOrEmpty(item.FileId));
            string made = Path.Combine(AppConfig.CurrentDomainDirectory, "videoPic", goodsId, goodsId + ".mp4");
            Assert.Equal(File.ReadAllBytes(made), new WebClient().DownloadData(item.Video));
        }

        // one second of silence
        static byte[] Wav(int rate)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + rate * 2); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(rate * 2); w.Write(new byte[rate * 2]);
            return stream.ToArray();
        }

        // 上传本地视频: the chosen file, of a few hundred KB, reaches the platform whole and is set as the goods' carousel video;
        // the local file is removed
        [Fact]
        public void LocalVideoIsUploadedAndSetOnTheGoods()
        {
            string goodsId = AddGoods("本地视频T恤");
            Sp_pddItem item = Download(goodsId);
            item.Video = Path.Combine(Path.GetTempPath(), "local-" + Guid.NewGuid().ToString("N") + ".mp4");
            byte[] video = new byte[300 * 1024];
            new Random().NextBytes(video);
            File.WriteAllBytes(item.Video, video);
            string local = item.Video;
            _presenter.UploadVideo(new List<Sp_pddItem> { item });
            item = _presenter.GetItemById(goodsId);
            Assert.Equal("上传成功", item.ErrorMsg);
            Assert.False(File.Exists(local));
            Assert.Equal(video, new WebClient().DownloadData(item.Video));
            Sp_pddItem again = Download(goodsId);
            Assert.Equal("101", again.VideoStatus);
            Assert.Equal(item.Video, again.Video);
        }

        // 下架 through the official API, 上架 and 下架 through the merchant back end's cookie: the table and the platform agree
        [Fact]
        public void GoodsGoOffAndOnSale()
        {
            string goodsId = AddGoods("上下架T恤");
            Sp_pddItem item = Download(goodsId);
            _presenter.OffSale(new List<Sp_pddItem> { item });
            Assert.Equal(0, _presenter.GetItemById(goodsId).Is_onsale);
            Assert.Equal("0", Online(goodsId).Is_Onsale);
            _presenter.OnSale(new List<Sp_pddItem> { item });
            Assert.Equal(1, _presenter.GetItemById(goodsId).Is_onsale);
            Assert.Equal("1", Online(goodsId).Is_Onsale);
            _presenter.OffSale((object)new List<Sp_pddItem> { item });
            Assert.Equal(0, Download(goodsId).Is_onsale);
        }

        // 删除: through the PDDZhuliItem tool's PDDZhuliUtil (the related tool), the goods leave the platform
        [Fact]
        public void GoodsAreDeleted()
        {
            string goodsId = AddGoods("删除T恤");
            Sp_pddItem item = Download(goodsId);
            Dictionary<string, string> errors = (Dictionary<string, string>)_presenter.DelGoods(new List<Sp_pddItem> { item }, "700001", "demo_pdd", "700001");
            Assert.Empty(errors);
            Assert.Equal(2, _presenter.GetItemById(goodsId).Is_onsale);
            Assert.Null(Online(goodsId));
        }

        // 全店推广 refuses a rate out of bounds and opens with a good one; 商品推广 creates the goods' unit, then changes its rate
        [Fact]
        public void MallAndGoodsCpsUnits()
        {
            Assert.StartsWith("开通失败", (string)_presenter.SetMallCpsUnit(_tool.ShopId, 5));
            Assert.Equal("", _presenter.SetMallCpsUnit(_tool.ShopId, 20));
            string goodsId = AddGoods("推广T恤");
            Sp_pddItem item = Download(goodsId);
            List<Sp_pddItem> list = new List<Sp_pddItem> { item };
            Assert.Empty((Dictionary<string, string>)_presenter.SetGoodsCpsUnit(list, 30));
            Assert.Equal("30", _presenter.GetItemById(goodsId).Rate);
            Assert.Empty((Dictionary<string, string>)_presenter.SetGoodsCpsUnit(list, 45));
            Assert.Equal("45", _presenter.GetItemById(goodsId).Rate);
        }

        // 价格合规: the source's price (here a VVIC page) caps the goods' SKU price, and the source is related to the goods
        [Fact]
        public void PriceIsCappedAtTheSourcesPrice()
        {
            string goodsId = AddGoods("合规T恤", null, 5990);
            Sp_pddItem item = Download(goodsId);
            item.CatchUrl = "https://www.vvic.com/item/5001";
            decimal minPrice, postPrice;
            decimal price = _presenter.GetPrice(item.CatchUrl, out minPrice, out postPrice);
            Assert.Equal(35m, minPrice);
            Assert.Equal(35m, price);
            item.CatchPrice = minPrice;
            item.UploadPrice = minPrice.ToString();
            _presenter.UpdateItem(item);

            _presenter.UploadItem(new List<string> { goodsId });
            Assert.Equal("修改成功", _presenter.GetItemById(goodsId).ErrorMsg);
            PDDClient client = CreatVideoFixture.Client(_tool.Token);
            Assert.Equal("3500", client.Execute(new pddGoodsDetailGetRequest { GoodsId = goodsId }).Response.sku_list[0].multi_price);
            TELBEVEL.Response.goods_relation relation = client.Execute(new pddGoodsGetRelationRequest { pdd_goods_id = "[" + goodsId + "]" }).Response.Single();
            Assert.Equal("5001", relation.out_goods_id);

            // another source: a Taobao item (its price and post fee)
            Assert.Equal(29.9m, _presenter.GetPrice("https://detail.taobao.com/item.htm?id=620001", out minPrice, out postPrice));
            Assert.Equal(8m, postPrice);
        }

        // a goods already not dearer than its source is only related to it (GoodsRelationAdd), then needs no more submitting
        [Fact]
        public void PriceBelowTheSourceIsOnlyRelatedOnce()
        {
            string goodsId = AddGoods("已合规T恤");
            Sp_pddItem item = Download(goodsId);
            item.CatchUrl = "https://www.vvic.com/item/5001";
            item.CatchPrice = 35m;
            item.UploadPrice = "价格合格";
            _presenter.UpdateItem(item);
            _presenter.UploadItem(new List<string> { goodsId });
            item = _presenter.GetItemById(goodsId);
            Assert.Equal("修改成功", item.ErrorMsg);
            Assert.Equal("5001", item.RelationStatus);
            PDDClient client = CreatVideoFixture.Client(_tool.Token);
            Assert.Equal("2990", client.Execute(new pddGoodsDetailGetRequest { GoodsId = goodsId }).Response.sku_list[0].multi_price);
            Assert.Equal("5001", client.Execute(new pddGoodsGetRelationRequest { pdd_goods_id = "[" + goodsId + "]" }).Response.Single().out_goods_id);

            _presenter.UploadItem(new List<string> { goodsId });
            Assert.Equal("当前商品已合规，无需再提交修改", _presenter.GetItemById(goodsId).ErrorMsg);
        }

        // a goods whose relation is set but whose source link is gone, and whose shop the platform cannot be asked for,
        // gets its failure in its row, and the batch goes on to the next goods
        [Fact]
        public void UploadWithoutSourceOrShopIsReportedAndTheBatchGoesOn()
        {
            string goodsId = AddGoods("无源T恤");
            string next = AddGoods("无源后T恤");
            Sp_pddItem item = Download(goodsId);
            item.CatchUrl = null;
            item.RelationStatus = "5001";
            item.UploadPrice = "价格合格";
            item.ShopId = 0;
            _presenter.UpdateItem(item);
            _presenter.UploadItem(new List<string> { goodsId, next });
            item = _presenter.GetItemById(goodsId);
            item.ShopId = _tool.ShopId;
            _presenter.UpdateItem(item);
            Assert.Equal("上传错误", item.ErrorMsg);
            Assert.Equal("请先填入商品抓取源链接并获取预提交价格", _presenter.GetItemById(next).ErrorMsg);
        }
    }
}
