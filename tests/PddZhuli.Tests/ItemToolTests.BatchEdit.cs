using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.DbEntity.ViewEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.Service;
using jalrero.PDDZhuliItem.View;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using Xunit;

namespace PddZhuli.Tests
{
    // the batch edits of the list's toolbar on the selected rows: the dialog each opens is answered as a user would,
    // then only the selected items have changed in the tool's tables
    public partial class ItemToolTests
    {
        static readonly OrderListService Service = new OrderListService(new OrderListDao());

        // the next dialog of type T is filled in, then closed with OK
        static void Answer<T>(Action<T> fill) where T : Form
        {
            EventHandler idle = null;
            idle = delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                fill(dialog);
                dialog.DialogResult = DialogResult.OK;
            };
            Application.Idle += idle;
        }

        static T Control<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls[name];
        }

        internal static void Choose(ComboBox combo, string text)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString() == text);
        }

        // a PDD shop with its categories: 服饰箱包 > 女装 > 连衣裙, T恤; 食品保健
        internal static Sys_shop ShopWithSorts(string name)
        {
            using (Session session = new Session())
            {
                Sys_shop shop = Shop(session, name);
                session.ExecuteNonQuery("update sys_shop set isdelete=0 where id=" + shop.Id);
                session.ExecuteNonQuery("delete from pdd_sort where shopid=" + shop.Id);
                foreach (object[] sort in new[] { new object[] { 1, "服饰箱包", 0, 1 }, new object[] { 11, "女装", 1, 2 }, new object[] { 111, "连衣裙", 11, 3 }, new object[] { 112, "T恤", 11, 3 }, new object[] { 2, "食品保健", 0, 1 } })
                    session.Insert(new Pdd_sort { Shopid = shop.Id, Cat_id = (int)sort[0], Cat_name = (string)sort[1], Parent_cat_id = (int)sort[2], Level = (int)sort[3] });
                return shop;
            }
        }

        static List<int> Select(DataGridView grid, params string[] names)
        {
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = names.Contains((string)row.Cells["colProductName"].Value);
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["colProductId"].Value).ToList();
        }

        // the list's own refresh after an edit (LoadDgvView), then the item's row
        static DataGridViewRow Refreshed(OrderListView view, DataGridView grid, Sp_pddItem item)
        {
            view.GetType().GetMethod("LoadDgvView", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { item.Id });
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["colProductId"].Value == item.Id);
        }

        // the platforms' stand-in on the gateway's address, with a copy of its data, a token of the mall 700001 and the
        // logistics templates given; a PDD shop of that token
        static HttpListener StartPlatform(Session session, string shopName, string templates, out Sys_shop shop)
        {
            string dataDir = StandIn.CopyData("platform");
            File.WriteAllText(Path.Combine(dataDir, "tokens.json"), "[{\"owner_id\":\"700001\",\"access_token\":\"batch-token\",\"expires_at\":4102444800}]");
            if (templates != null)
                File.WriteAllText(Path.Combine(dataDir, "logistics_templates.json"), templates);
            HttpListener listener = StandIn.Start(new Uri(TELBEVEL.ApiConfig.Gateway).GetLeftPart(UriPartial.Authority) + "/", new PlatformServer.Program(dataDir).Serve);
            session.ExecuteNonQuery("delete from sys_shop where name='" + shopName + "'");
            shop = session.Insert(new Sys_shop { Name = shopName, Sysid = 26, Username = shopName, Isdelete = 0, Istmall = 1, UserId = 700001, Appkey = "batch-token", R2_expires_in = DateTime.Now.AddDays(1) });
            return listener;
        }

        // the flags of the toolbar's menu items and the fields of the small dialogs (description, fabric, food, pre-sale, goods type)
        [Fact]
        public void FlagAndFieldEditsChangeOnlyTheSelectedItems()
        {
            StartHost();
            Sp_pddItem a = Item(3, "甲", 0, "10"), b = Item(3, "乙", 0, "10"), c = Item(3, "丙", 0, "10");
            Func<Sp_pddItem, object>[] fields = { i => i.Is_folt, i => i.Is_refundable, i => i.quan_guo_lian_bao, i => i.Shipment_limit_second, i => i.Goods_desc,
                i => i.fabric, i => i.fabric_content, i => i.shelf_life, i => i.production_license, i => i.production_standard_number, i => i.start_production_date,
                i => i.end_production_date, i => i.Is_pre_sale, i => i.Pre_sale_time, i => i.Goods_type };
            Sp_pddItem before = Service.GetSpItem(c.Id);
            DateTime preSale = new DateTime(2027, 1, 1, 8, 0, 0);
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OrderListView view = OpenTool(form);
                DataGridView grid = Field<DataGridView>(view, "dgvOrderList");
                List<int> ids = Select(grid, "甲", "乙");
                IOrderListPresenter presenter = view.OrderListPresenter;
                presenter.BatchEditIsFolt(ids, true);
                presenter.BatchEditIsRefundable(ids, true);
                presenter.BatchEditIsQuanguolianbao(ids, true);
                presenter.BatchEditSendTime(ids, "86400");
                Answer<BatchEditView>(v => Control<TextBox>(v, "txbDesc").Text = "批量的描述");
                presenter.BatchEditDesc(ids);
                Answer<BatchEditView>(v => { Choose(Control<ComboBox>(v, "cmbFabric"), "蚕丝"); Choose(Control<ComboBox>(v, "cmbFabricContent"), "30%及以下"); });
                presenter.BatchEditFabric(ids);
                Answer<BatchEditView>(v =>
                {
                    Control<NumericUpDown>(v, "txbShelf_life").Value = 180;
                    Control<TextBox>(v, "txbProduction_license").Text = "SC10144";
                    Control<TextBox>(v, "txbProduction_standard_number").Text = "GB 19300";
                    Control<DateTimePicker>(v, "dtpStart").Value = new DateTime(2026, 11, 1);
                    Control<DateTimePicker>(v, "dtpEnd").Value = new DateTime(2026, 12, 1);
                });
                presenter.BatchEditFoodInfo(ids);
                Answer<BatchEditView>(v => { Control<CheckBox>(v, "ckbis_pre_sale").Checked = true; Control<DateTimePicker>(v, "dtpPreSale").Value = preSale; });
                presenter.BatchEditPreSaleInfo(ids);
                Answer<BatchEditView>(v => Choose(Control<ComboBox>(v, "cmbGoodsType"), "直邮商品"));
                presenter.BatchEditGoodsType(ids);

                DataGridViewRow row = Refreshed(view, grid, a);
                Assert.Equal("24小时", row.Cells["colSendTime"].Value);
                Assert.Equal("是", row.Cells["colIsAllowReturn"].Value);
                Assert.Equal("是", row.Cells["colIsSale"].Value);
                Assert.Equal("直邮商品", row.Cells["colProductType"].Value);
            }
            string preSaleTime = ((long)(preSale.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            object[] expected = { "1", "1", "1", "86400", "批量的描述", "11", "7", 180, "SC10144", "GB 19300", new DateTime(2026, 11, 1), new DateTime(2026, 12, 1), "1", preSaleTime, "4" };
            foreach (Sp_pddItem edited in new[] { Service.GetSpItem(a.Id), Service.GetSpItem(b.Id) })
                Assert.Equal(expected, fields.Select(f => f(edited)).ToArray());
            Sp_pddItem after = Service.GetSpItem(c.Id);
            Assert.Equal(fields.Select(f => f(before)).ToArray(), fields.Select(f => f(after)).ToArray());
        }

        // 按SKU最高价/最低价: every SKU of an item takes its highest (lowest) single and group price
        [Fact]
        public void PriceBySkuEvensTheSelectedItemsSkus()
        {
            StartHost();
            Sp_pddItem a = Item(3, "甲", 0, "10", "30", "20"), b = Item(3, "乙", 0, "8", "5"), c = Item(3, "丙", 0, "1", "2");
            using (Form form = new Form())
            {
                OrderListView view = OpenTool(form);
                DataGridView grid = Field<DataGridView>(view, "dgvOrderList");
                view.OrderListPresenter.BatchEditPriceBySku(Select(grid, "甲"), true);
                view.OrderListPresenter.BatchEditPriceBySku(Select(grid, "乙"), false);
                Assert.Equal("30", Refreshed(view, grid, a).Cells["colProductPrice"].Value);
            }
            Func<Sp_pddItem, decimal[]> prices = i => Service.getSkuByItemId(i.Id).SelectMany(s => new[] { decimal.Parse(s.Price), decimal.Parse(s.Multi_price) }).ToArray();
            Assert.Equal(new decimal[] { 30, 30, 30, 30, 30, 30 }, prices(a));
            Assert.Equal(new decimal[] { 5, 5, 5, 5 }, prices(b));
            Assert.Equal(new decimal[] { 1, 1, 2, 2 }, prices(c));
        }

        // SKU库存: the number given goes to every SKU of the selected items
        [Fact]
        public void SkuStockGoesToEverySkuOfTheSelectedItems()
        {
            StartHost();
            Sp_pddItem a = Item(3, "甲", 0, "10", "20"), b = Item(3, "乙", 0, "8"), c = Item(3, "丙", 0, "1");
            using (Form form = new Form())
            {
                OrderListView view = OpenTool(form);
                List<int> ids = Select(Field<DataGridView>(view, "dgvOrderList"), "甲", "乙");
                Answer<BatchEditView>(v => Control<NumericUpDown>(v, "txbNum").Value = 88);
                view.OrderListPresenter.BatchEditSkuNums(ids);
            }
            Assert.Equal(new[] { "88", "88", "88" }, new[] { a, b }.SelectMany(i => Service.getSkuByItemId(i.Id)).Select(s => s.Quantity_delta));
            Assert.Equal("", Service.getSkuByItemId(c.Id).Single().Quantity_delta);
        }

        // 商品类目与上传店铺: a PDD shop and its categories, level by level, from the shop's stored PDD categories
        [Fact]
        public void ShopAndCategoryGoToTheSelectedItems()
        {
            StartHost();
            Sys_shop shop = ShopWithSorts("类目测试店");
            Sp_pddItem a = Item(3, "甲", 0, "10"), b = Item(3, "乙", 0, "10"), c = Item(3, "丙", 0, "10");
            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OrderListView view = OpenTool(form);
                DataGridView grid = Field<DataGridView>(view, "dgvOrderList");
                List<int> ids = Select(grid, "甲", "乙");
                Answer<BatchEditShopAndCatView>(v =>
                {
                    Choose(Control<ComboBox>(v, "cmbShop"), "类目测试店");
                    Choose(Control<ComboBox>(v, "cmbSort1"), "服饰箱包");
                    Choose(Control<ComboBox>(v, "cmbSort2"), "女装");
                    Choose(Control<ComboBox>(v, "cmbSort3"), "T恤");
                });
                view.OrderListPresenter.BatchEditShopAndCat(ids);
                DataGridViewRow row = Refreshed(view, grid, b);
                Assert.Equal("类目测试店", row.Cells["colShop"].Value);
                Assert.Equal("服饰箱包>>女装>>T恤", row.Cells["colProductCategory"].Value);
            }
            foreach (Sp_pddItem edited in new[] { Service.GetSpItem(a.Id), Service.GetSpItem(b.Id) })
                Assert.Equal(new object[] { shop.Id, "112", "服饰箱包", "女装", "T恤" }, new object[] { edited.ShopId, edited.Cat_id, edited.Category_name, edited.Category_name2, edited.Category_name3 });
            Sp_pddItem other = Service.GetSpItem(c.Id);
            Assert.Equal(new object[] { 3, "", "" }, new object[] { other.ShopId, other.Cat_id, other.Category_name });
        }

        // 一键补全 and 批量修改属性, by the category's property rule from the platforms' stand-in (cat 111: 材质 required, 风格 not)
        [Fact]
        public void PropertiesAreCompletedAndEditedByTheCategoryRule()
        {
            StartHost();
            Sys_shop shop;
            using (Session session = new Session())
            using (StartPlatform(session, "属性测试店", null, out shop))
            using (Form form = new Form())
            {
                IOrderListPresenter presenter = OpenTool(form).OrderListPresenter;
                Sp_pddItem a = Service.InsertOrUpdateSpItem(new Sp_pddItem { Goods_name = "甲", ShopId = shop.Id, Cat_id = "111" });
                Sp_pddItem b = Service.InsertOrUpdateSpItem(new Sp_pddItem { Goods_name = "乙", ShopId = shop.Id, Cat_id = "111" });
                Sp_pddItem c = Service.InsertOrUpdateSpItem(new Sp_pddItem { Goods_name = "丙", ShopId = shop.Id, Cat_id = "111" });
                Service.InsertPropertyList(new List<Sp_property> { new Sp_property { Itemid = a.Id, Template_pid = "0", Name_alias = "材质", Value = "涤纶" },
                    new Sp_property { Itemid = a.Id, Template_pid = "0", Name_alias = "产地", Value = "广州" } });
                Service.InsertPropertyList(new List<Sp_property> { new Sp_property { Itemid = c.Id, Template_pid = "0", Name_alias = "材质", Value = "棉" } });
                presenter.BatchSetProperty(new List<int> { a.Id, b.Id });

                Func<Sp_pddItem, string[]> props = i => Service.getPropertyByItemId(i.Id).Select(p => p.Template_pid + ":" + p.Name_alias + "=" + p.Vid + "/" + p.Value).OrderBy(p => p).ToArray();
                Assert.Equal(new[] { "0:产地=/广州", "310:材质=3102/涤纶" }, props(a));
                Assert.Equal(new[] { "310:材质=3101/棉" }, props(b));

                Answer<BatchEditView>(v => Choose(Control<ComboBox>(v, "cmbProperty311"), "复古"));
                presenter.BatchEditProperty(new Dictionary<int, BatchEditPropertyEntity> { { 111, new BatchEditPropertyEntity { CatID = 111, CatName = "服饰箱包>>女装>>连衣裙",
                    itemIdList = new List<int> { a.Id, b.Id }, shopIdList = new List<int> { shop.Id } } } });
                Assert.Equal(new[] { "0:产地=/广州", "310:材质=3102/涤纶", "311:风格=3112/复古" }, props(a));
                Assert.Equal(new[] { "310:材质=3101/棉", "311:风格=3112/复古" }, props(b));
                Assert.Equal(new[] { "0:材质=/棉" }, props(c));
            }
        }

        // 运费模板: refreshed from the stand-in page by page (pdd.goods.logistics.template.get), listed, one deleted, one picked
        // for the selected items, which move to the template's shop
        [Fact]
        public void CostTemplatesAreRefreshedListedDeletedAndPicked()
        {
            StartHost();
            string templates = "[" + string.Join(",", Enumerable.Range(1, 17).Select(n => "{\"owner_id\":\"700001\",\"template_id\":\"" + (9000 + n) + "\",\"template_name\":\"模板" + n + "\",\"cost_type\":0}"))
                + ",{\"owner_id\":\"700002\",\"template_id\":\"9999\",\"template_name\":\"别家模板\",\"cost_type\":0}]";
            Sys_shop shop;
            using (Session session = new Session())
            using (StartPlatform(session, "模板测试店", templates, out shop))
            {
                Sp_pddItem a = Item(shop.Id, "甲", 0, "10"), b = Item(3, "乙", 0, "10"), c = Item(3, "丙", 0, "10");
                int listed = 0;
                using (Form form = new Form())
                {
                    OrderListView view = OpenTool(form);
                    List<int> ids = Select(Field<DataGridView>(view, "dgvOrderList"), "甲", "乙");
                    Answer<ManageCastTemplateView>(v =>
                    {
                        ListView list = v.Controls.OfType<ListView>().Single();
                        Click(v, "btnReflush_Click");
                        listed = list.Items.Count;
                        list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "模板1").Selected = true;
                        Click(v, "btnDelete_Click");
                        list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "模板16").Selected = true;
                    });
                    view.OrderListPresenter.BatchEditTemplate(ids);
                }
                Assert.Equal(17, listed);
                IList<Pdd_template> stored = Service.GetTemplateListByShopId(shop.Id);
                Assert.Equal(Enumerable.Range(2, 16).Select(n => "模板" + n), stored.Select(t => t.Templatename).OrderBy(n => int.Parse(n.Substring(2))));
                foreach (Sp_pddItem edited in new[] { Service.GetSpItem(a.Id), Service.GetSpItem(b.Id) })
                    Assert.Equal(new object[] { shop.Id, "9016" }, new object[] { edited.ShopId, edited.templateid });
                Assert.Equal(new object[] { 3, "" }, new object[] { Service.GetSpItem(c.Id).ShopId, Service.GetSpItem(c.Id).templateid });
            }
        }
    }
}
