using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Xunit;

namespace PddZhuli.Tests
{
    // the sites' stand-in, started on the address that App.config's CatchSites names, with the program's ToolServer facades
    public class SitesFixture : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();

        public SitesFixture()
        {
            _listener.Prefixes.Add(ConfigurationManager.AppSettings["CatchSites"] + "/");
            _listener.Start();
            string sites = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites");
            new Thread(() => new SiteServer.Program(sites).Serve(_listener)) { IsBackground = true }.Start();
            Assembly host = Assembly.Load("Renrafen");
            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    [Collection("Database")]
    public class CollectTests : IClassFixture<SitesFixture>
    {
        static void AssertItem(CatchEntity item, string name, int skus)
        {
            Assert.Equal(name, item.goodsName);
            Assert.Equal(skus, item.skuList.Count);
            Assert.NotEmpty(item.imgList);
            Assert.NotEmpty(item.SkuPropertyDic);
        }

        [Fact]
        public void Pinduoduo()
        {
            GetPddItemFromUrlResponse item = new CatchPDD().GetPDDEntity("1001");
            Assert.Equal("纯棉短袖T恤 男款", item.goodInfo.goods_name);
            Assert.Equal("http://img.pddpic.example/1001/1.jpg", item.goodInfo.topGallery[0]);
            Assert.Equal(2, item.goodInfo.skus.Count);
        }

        [Fact]
        public void Weidian()
        {
            CatchEntity item = new CatchWD().GetWDEntity("https://weidian.com/item.html?itemID=2001");
            AssertItem(item, "手工编织草帽", 2);
            Assert.Equal(2, item.goodsContentImgList.Count);
        }

        [Fact]
        public void Zwd17()
        {
            CatchEntity item = new Catch17ZWD().Get17ZWDEntity("https://gz.17zwd.com/item.htm?GID=3001");
            AssertItem(item, "韩版宽松卫衣", 2);
            Assert.Equal("颜色:白色;尺码:M", item.skuList[0].specs);
            Assert.Equal(2, item.propList.Count);
        }

        [Fact]
        public void Kaola()
        {
            CatchEntity item = new CatchKL().GetKLEntity("https://goods.kaola.com/product/7001.html");
            AssertItem(item, "进口燕麦片1kg", 2);
            Assert.Equal(59m, item.skuList[0].price);
            Assert.Equal("产地", item.propList.Single().Name);
        }

        [Fact]
        public void Vvic()
        {
            CatchEntity item = new jalrero.PDDZhuliCreatVideo.Common.CatchVVIC().GetVVICEntity("https://www.vvic.com/item/5001");
            AssertItem(item, "雪纺连衣裙", 4);
            Assert.Equal("颜色:红色;尺码:S", item.skuList[0].specs);
        }

        [Fact]
        public void Jd()
        {
            CatchEntity item = new CatchJD().GetJDEntity("https://item.jd.com/8001.html");
            AssertItem(item, "男士商务皮带 真皮自动扣", 2);
            Assert.Equal(92m, item.skuList[1].price);
            Assert.Equal(2, item.propList.Count);
        }

        [Fact]
        public void Wsy()
        {
            CatchEntity item = new CatchWSY().GetWSYEntity("https://www.wsy.com/item/9001.html");
            AssertItem(item, "真丝睡衣套装", 2);
        }

        [Fact]
        public void Taobao()
        {
            string price = null, desc = null;
            long num = 0;
            var items = SSItemUtil.getItemGetListFromSSItem("https://item.taobao.com/item.htm?id=4001", ref price, ref num, ref desc);
            Assert.Equal("针织开衫 女", items.Single().Data.ItemInfoModel.Title);
            Assert.Equal(2, items.Single().SkuList.Count);
            Assert.Equal("5.00", items.Single().Data.ItemInfoModel.PostFee);
        }

        [Fact]
        public void Alibaba()
        {
            CatchAliSDK.ItemAlibabaEntity item = new CatchAliSDK.CatchAli().GetItemResponse("6001", "https://detail.1688.com/offer/6001.html");
            Assert.Equal("加厚保温杯 500ml", item.Subject);
            Assert.Equal(2, item.imgList.Count);
            Assert.Contains("d1.jpg", item.SpContent);
            Assert.Equal(2, item.SkuMap.Count);
        }
    }
}
