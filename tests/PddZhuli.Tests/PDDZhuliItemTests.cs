using System.Collections.Generic;
using System.Linq;
using System.Xml;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.Service;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Tool;
using Xunit;

namespace PddZhuli.Tests
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    using ToolDao = jalrero.PDDZhuliItem.Dao.ToolDao;
    using ToolService = jalrero.PDDZhuliItem.Service.ToolService;

    [Collection("Database")]
    public class PDDZhuliItemTests
    {
        class ItemToolView : ToolViewBase
        {
            public override void InitialTool(out IList<ToolBaseDataTypeEnum> dataTypes) { dataTypes = null; }
            public override void OpenTool() { }
            public override void CloseTool(bool closing, out bool cancel, params string[] parms) { cancel = false; }
            public override void OpenAdvert() { }
        }

        // the tool's start: its connection kept by ToolServer, UpdateDbSql's tables run as the host's upgrader runs
        // them, then ToolService adds the later columns
        internal static void StartTool()
        {
            CommonData.Initial(new ItemToolView { Code = "PDDZHULIITEM" }, AppConfig.MySql_Conn);
            using (Session session = new Session(AppConfig.DbType, CommonData.ConnString))
            {
                foreach (string table in new[] { "sp_pdditem", "sp_sku", "sp_img", "sp_property", "sp_props", "pdd_template", "pdd_uploadinfo" })
                    session.ExecuteNonQuery("drop table if exists " + table);
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(UpdateDbSql.GetUpdateSql());
                foreach (XmlNode sql in xml.SelectNodes("//Table/mycreatesql"))
                    session.ExecuteNonQuery(sql.InnerText.Trim());
                session.ReloadDbSchema();
            }
            ToolService tool = new ToolService(new ToolDao());
            tool.AddTemplateIdString();
            tool.AddEdition();
            tool.AddDeliveryType();
            tool.AddBadFruitClaim();
            tool.CreateSpProps();
        }

        static Sp_pddItem Collect(OrderListService service, string name, int state)
        {
            Sp_pddItem item = service.InsertOrUpdateSpItem(new Sp_pddItem { Goods_name = name, ShopId = 3, Upload_state = state, CatchUrl = "https://item.example/1", Edition = "1" });
            service.InsertSkuList(new List<Sp_sku> { new Sp_sku { Itemid = item.Id, Spec = "白色 L", Price = "39.9" }, new Sp_sku { Itemid = item.Id, Spec = "黑色 L", Price = "41.9" } });
            service.InsertImgList(new List<Sp_img> { new Sp_img { Itemid = item.Id, Url = "b.jpg", Type = "1", Priority = 2 }, new Sp_img { Itemid = item.Id, Url = "a.jpg", Type = "1", Priority = 1 }, new Sp_img { Itemid = item.Id, Url = "" } });
            service.InsertPropertyList(new List<Sp_property> { new Sp_property { Itemid = item.Id, Template_pid = "101", Value = "棉" } });
            service.InsertPropertyList(new List<Sp_property> { new Sp_property { Itemid = item.Id, Template_pid = "101", Value = "纯棉" } });
            return item;
        }

        // a collected item is stored, found by the list screen's search (a keyword may hold "?") and read back by the edit screen
        [Fact]
        public void CollectedItemIsListedAndReadBackForEditing()
        {
            StartTool();
            OrderListService orderList = new OrderListService(new OrderListDao());
            Sp_pddItem item = Collect(orderList, "纯棉T恤 男款", 0);

            Assert.Equal(item.Id, orderList.GetItems(3, 0, "T恤 纯棉").Single().Id);
            Assert.Empty(orderList.GetItems(3, 1, ""));
            Assert.Empty(orderList.GetItems(3, 0, "衬衫"));
            Sp_pddItem oats = Collect(orderList, "Oats? 燕麦片", 0);
            Assert.Equal(oats.Id, orderList.GetItems(3, 0, "Oats?").Single().Id);

            PDDItemService edit = new PDDItemService(new PDDItemDao());
            Assert.Equal("纯棉T恤 男款", edit.GetSpItem(item.Id).Goods_name);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, edit.getImgByItemId(item.Id).Select(i => i.Url));
            Assert.Equal(new[] { "39.9", "41.9" }, edit.getSkuByItemId(item.Id).Select(s => s.Price).OrderBy(p => p));
            Assert.Equal("纯棉", edit.getPropertyByItemId(item.Id).Single().Value);
        }

        // saving the edit screen replaces the item's images, SKUs, properties and specs
        [Fact]
        public void SavingAnEditedItemReplacesItsParts()
        {
            StartTool();
            Sp_pddItem item = Collect(new OrderListService(new OrderListDao()), "T恤", 0);
            PDDItemService edit = new PDDItemService(new PDDItemDao());
            item.Goods_name = "新T恤";
            edit.SaveNew(item, new List<Sp_img> { new Sp_img { Url = "c.jpg", Type = "1", Priority = 1 } },
                new List<Sp_sku> { new Sp_sku { Spec = "红色 M", Price = "45" } },
                new List<Sp_property>(), new List<Sp_Props> { new Sp_Props { PropName = "颜色", PropVaule = "红色", GroupId = "1" } });

            Assert.Equal("新T恤", edit.GetSpItem(item.Id).Goods_name);
            Assert.Equal("c.jpg", edit.getImgByItemId(item.Id).Single().Url);
            Assert.Equal("红色 M", edit.getSkuByItemId(item.Id).Single().Spec);
            Assert.Empty(edit.getPropertyByItemId(item.Id));
            Assert.Equal("红色", edit.getSpecByItemId(item.Id).Single().PropVaule);
        }

        // clearing committed items keeps the others; deleting selected items takes their parts; the upload log keeps its newest rows
        [Fact]
        public void DeletingItemsAndTrimmingTheUploadLog()
        {
            StartTool();
            OrderListService orderList = new OrderListService(new OrderListDao());
            Sp_pddItem waiting = Collect(orderList, "待上传", 0);
            Collect(orderList, "已上传", 1);
            orderList.DeleteCommitItem();
            Assert.Empty(orderList.GetItems(0, 1, ""));

            orderList.delItemListByIds(new List<int> { waiting.Id });
            Assert.Empty(orderList.GetItems(0, 0, ""));
            Assert.Empty(orderList.getSkuByItemId(waiting.Id));
            Assert.Empty(orderList.getImgByItemId(waiting.Id));

            for (int i = 1; i <= 3; i++)
                orderList.InsertPddUploadInfo(new Pdd_uploadInfo { Shopid = 3, Sysid = "1", Itemonlinekey = "k" + i, Modifytime = System.DateTime.Now });
            ToolDao dao = new ToolDao();
            dao.deleteUploadInfo(2);
            Assert.Equal(1, dao.GetUploadInfoCount());
            Assert.Single(orderList.GetUploadInfoList(3, "1", "k3"));
        }
    }
}
