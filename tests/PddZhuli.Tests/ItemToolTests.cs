using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.Presenter;
using jalrero.PDDZhuliItem.Service;
using jalrero.PDDZhuliItem.View;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace PddZhuli.Tests
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    // the PDDZhuliItem tool (商品管理) opened as ToolBoxPresenter.HomeViewPageLoad opens it once the purchase check has
    // passed: its assemblies in the folder the loader reads, ToolViewLocator finds the entry class, InitialTool, OpenTool
    [Collection("Database")]
    public class ItemToolTests
    {
        static readonly Assembly Host = Assembly.Load("Renrafen");
        static Autofac.IContainer container;

        static object Resolve(string name)
        {
            MethodInfo resolve = typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes);
            return resolve.MakeGenericMethod(Host.GetType(name, true)).Invoke(ObjectGetter.Container, null);
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        static void Click(object view, string handler)
        {
            view.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
        }

        static Sys_shop Shop(Session session, string name)
        {
            session.ExecuteNonQuery("delete from sys_shop where name='" + name + "'");
            return session.Insert(new Sys_shop { Name = name, Sysid = 26, Username = name });
        }

        static Sp_pddItem Item(int shopId, string name, int state, params string[] prices)
        {
            OrderListService service = new OrderListService(new OrderListDao());
            Sp_pddItem item = service.InsertOrUpdateSpItem(new Sp_pddItem { Goods_name = name, ShopId = shopId, Upload_state = state, Goods_type = "1" });
            service.InsertSkuList(prices.Select(p => new Sp_sku { Itemid = item.Id, Price = p, Multi_price = p }).ToList());
            return item;
        }

        static List<string> Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colProductName"].Value).ToList();
        }

        // the host's tables and container with its ToolServer facades (ProgramPresenter.InitBaseEngine), once; the tool's tables empty
        internal static void StartHost()
        {
            object updater = Activator.CreateInstance(Host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { Activator.CreateInstance(Host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            updater.GetType().GetMethod("UpdateDb").Invoke(updater, new object[] { null, null });
            if (container == null)
            {
                ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(Host).Build();
                object program = Resolve("Renrafen.ToolBox.IPresenter.IProgramPresenter");
                program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
                container = ObjectGetter.Container;
            }
            ObjectGetter.Container = container;
            PDDZhuliItemTests.StartTool();
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", "100");
        }

        internal static OrderListView OpenTool(Form form)
        {
            object loader = Resolve("ToolAssemblyServices.IToolAssemblyService");
            string toolPath = (string)loader.GetType().GetMethod("GetToolPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loader, new object[] { "PDDZHULIITEM" });
            Directory.CreateDirectory(toolPath);
            foreach (string dll in Directory.GetFiles(AppConfig.CurrentDomainDirectory, "jalrero.PDDZhuliItem.*.dll"))
                File.Copy(dll, Path.Combine(toolPath, Path.GetFileName(dll)), true);

            object locator = Resolve("ToolViewPresenter.IToolViewPresenter");
            ToolViewBase tool = (ToolViewBase)locator.GetType().GetMethod("GetToolView").Invoke(locator, new object[] { "PDDZHULIITEM" });
            tool.Code = "PDDZHULIITEM";
            tool.Caption = "商品管理";
            IList<ToolBaseDataTypeEnum> dataTypes;
            tool.InitialTool(out dataTypes);
            tool.Dock = DockStyle.Fill;
            form.Controls.Add(tool);
            form.Show();
            tool.OpenTool();
            Application.DoEvents();
            return (OrderListView)tool.GetCurrentDisplayView();
        }

        // the list shows the collected items of the state chosen, a page at a time, with their SKU price range;
        // the shop, state and keyword narrow it
        [Fact]
        public void TheToolOpensOnItsListWhichIsFilteredAndPaged()
        {
            StartHost();
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", "2");
            Sys_shop shopA, shopB;
            using (Session session = new Session())
            {
                shopA = Shop(session, "商品管理测试店A");
                shopB = Shop(session, "商品管理测试店B");
            }
            Item(shopA.Id, "纯棉T恤 男款", 0, "39.9", "41.9");
            Item(shopA.Id, "纯棉衬衫", 0, "59");
            Item(shopA.Id, "纯棉T恤 女款", 0, "29");
            Item(shopA.Id, "已上传T恤", 1, "19");
            Item(shopB.Id, "B店T恤", 0, "9.9");

            using (Form form = new Form { Width = 1200, Height = 700 })
            {
                OrderListView view = OpenTool(form);
                DataGridView grid = Field<DataGridView>(view, "dgvOrderList");
                Label pageMessage = Field<Label>(view, "lblPageMessage");
                Assert.Equal(new[] { "B店T恤", "纯棉T恤 女款" }, Names(grid));
                Assert.Equal("共2页4条商品信息,每页显示2条,当前第1页2条。", pageMessage.Text);
                Click(view, "btnNext_Click");
                Assert.Equal(new[] { "纯棉衬衫", "纯棉T恤 男款" }, Names(grid));
                Assert.Equal("39.9-41.9", grid.Rows[1].Cells["colProductPrice"].Value);
                Assert.Equal("商品管理测试店A", grid.Rows[1].Cells["colShop"].Value);

                Field<ComboBox>(view, "cmbshop").SelectedValue = shopA.Id.ToString();
                Field<TextBox>(view, "txtSearchCondition").Text = "纯棉 T恤";
                Click(view, "btnSearch_Click");
                Assert.Equal(new[] { "纯棉T恤 女款", "纯棉T恤 男款" }, Names(grid));
                Field<ComboBox>(view, "cmbState").SelectedValue = "1";
                Field<TextBox>(view, "txtSearchCondition").Text = "";
                Click(view, "btnSearch_Click");
                Assert.Equal("已上传", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["colUploadState"].Value);
            }
        }

        // 清除已提交商品: the worker the toolbar item runs removes the uploaded items, the others stay
        [Fact]
        public void DeletingCommittedItemsKeepsTheOthers()
        {
            StartHost();
            Item(3, "已上传", 1);
            Item(3, "待上传", 0);
            using (Form form = new Form())
            {
                OrderListView view = OpenTool(form);
                Assert.Equal(true, view.GetType().GetMethod("DeleteCommitItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new object[0] }));
                view.OrderListPresenter.Search(0, 1, "");
                Assert.Empty(Field<DataGridView>(view, "dgvOrderList").Rows);
                view.OrderListPresenter.Search(0, 0, "");
                Assert.Equal(new[] { "待上传" }, Names(Field<DataGridView>(view, "dgvOrderList")));
            }
        }

        // 删除选中商品: the selected rows' items go with their picture folders and the list is searched again
        [Fact]
        public void DeletingSelectedItemsTakesTheirPictureFolders()
        {
            StartHost();
            string picPath = Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic", "h20test");
            Directory.CreateDirectory(picPath);
            File.WriteAllText(Path.Combine(picPath, "1.jpg"), "");
            Sp_pddItem gone = Item(3, "删除的", 0, "10");
            gone.picPath = picPath;
            new OrderListService(new OrderListDao()).SaveItem(gone);
            Item(3, "留下的", 0);
            using (Form form = new Form())
            {
                OrderListView view = OpenTool(form);
                DataGridView grid = Field<DataGridView>(view, "dgvOrderList");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colProductName"].Value == "删除的").Selected = true;
                List<int> selected = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["colProductId"].Value).ToList();
                view.OrderListPresenter.delItemListByIds(selected);
                view.OrderListPresenter.Search(0, 0, "");
                Assert.Equal(new[] { "留下的" }, Names(grid));
                Assert.False(Directory.Exists(picPath));
                Assert.Empty(new OrderListService(new OrderListDao()).getSkuByItemId(gone.Id));
            }
        }

        // 编辑: a row's edit link opens the item in PDDItemView with the tool's PDDItemPresenter; the title, a SKU's price
        // and the carousel's order changed there are saved into the item's tables and the row shows the new title and prices
        [Fact]
        public void TheEditLinkSavesTitleSkuPriceAndPictureOrder()
        {
            StartHost();
            Sys_shop shop;
            using (Session session = new Session())
            {
                shop = Shop(session, "商品编辑测试店");
            }
            Sp_pddItem item = Item(shop.Id, "T恤", 0);
            PDDItemService edit = new PDDItemService(new PDDItemDao());
            edit.SaveNew(item, new List<Sp_img> { new Sp_img { Url = "a.jpg", Type = "1", Priority = 1 }, new Sp_img { Url = "b.jpg", Type = "1", Priority = 2 }, new Sp_img { Url = "d.jpg", Type = "2", Priority = 3 } },
                new List<Sp_sku> { new Sp_sku { Spec = "颜色:白色;尺码:L", Price = "39.9", Multi_price = "35" }, new Sp_sku { Spec = "颜色:黑色;尺码:L", Price = "41.9", Multi_price = "36" } },
                new List<Sp_property>(), new List<Sp_Props> { new Sp_Props { PropName = "颜色", PropVaule = "白色", GroupId = "1", SpecId = "7001" } });
            Exception error = null;
            using (Form form = new Form { Width = 1200, Height = 700 })
            using (Timer timer = new Timer { Interval = 100 })
            {
                OrderListView list = OpenTool(form);
                DataGridView grid = Field<DataGridView>(list, "dgvOrderList");
                timer.Tick += (s, e) =>
                {
                    PDDItemView view = Application.OpenForms.OfType<PDDItemView>().FirstOrDefault();
                    if (view == null)
                        return;
                    timer.Stop();
                    try
                    {
                        TabControl tabs = Field<TabControl>(view, "tabControl1");
                        Field<TextBox>(view, "txbGoodName").Text = "纯棉T恤 新款";
                        tabs.SelectedIndex = 1;
                        DataGridView skus = Field<DataGridView>(view, "dgvSellPro");
                        Assert.Equal(new[] { "白色", "黑色" }, skus.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["规格一"].Value));
                        skus.Rows[1].Cells["单买价"].Value = "45.5";
                        tabs.SelectedIndex = 2;
                        LinkLabel right = Field<FlowLayoutPanel>(view, "flpLunbo").Controls[0].Controls.OfType<LinkLabel>().Single(l => l.Text == "→");
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(right, new object[] { new LinkLabelLinkClickedEventArgs(right.Links[0]) });
                        Field<Button>(view, "btnOk").PerformClick();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        view.Close();
                    }
                };
                timer.Start();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["colProductId"].Value == item.Id);
                list.GetType().GetMethod("dgvOrderList_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["colEdit"].Index, row.Index) });
                if (error != null)
                    throw error;
                Assert.Equal("纯棉T恤 新款", row.Cells["colProductName"].Value);
                Assert.Equal("39.9-45.5", row.Cells["colProductPrice"].Value);
            }

            Assert.Equal("纯棉T恤 新款", edit.GetSpItem(item.Id).Goods_name);
            Assert.Equal(new[] { "颜色:白色;尺码:L 39.9", "颜色:黑色;尺码:L 45.5" }, edit.getSkuByItemId(item.Id).Select(s => s.Spec + " " + s.Price).OrderBy(s => s, StringComparer.Ordinal));
            Assert.Equal(new[] { "b.jpg", "a.jpg", "d.jpg" }, edit.getImgByItemId(item.Id).Select(i => i.Url));
            Assert.Equal("7001", edit.getSpecByItemId(item.Id).Single(p => p.PropVaule == "白色").SpecId);
        }

        // the rule the edit screen checks (PDDZhuliUtil.RuleLimitGet: the mobile site with the shop's back-end cookie): a food
        // category must have its shelf life and licence, so EditItem shows the food page; a clothing category has no limits
        [Fact]
        public void RuleLimitGetShowsTheFoodPageForAFoodCategory()
        {
            using (new PlatformServerTests())
            {
                StartHost();
                Sys_shop shop;
                using (Session session = new Session())
                {
                    session.ExecuteNonQuery("delete from sys_shop where name='规则测试店'");
                    shop = session.Insert(new Sys_shop { Name = "规则测试店", Sysid = 26, Username = "demo_pdd", UserId = 700001,
                        Remark = new TELBEVEL.LoginRequest { UserName = "demo_pdd", Password = "demo123" }.Login().cookie });
                }
                TELBEVEL.RuleLimit food = PDDZhuliUtil.RuleLimitGet(shop.Id, "211").ruleLimit;
                Assert.Equal("true", food.shelf_life);
                Assert.Equal("true", food.production_license);
                Assert.Null(PDDZhuliUtil.RuleLimitGet(shop.Id, "111").ruleLimit.shelf_life);

                OrderListService service = new OrderListService(new OrderListDao());
                Sp_pddItem item = Item(shop.Id, "坚果", 0, "20");
                ToolServer.ConfigData.SetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", "true");
                try
                {
                    foreach (string catId in new[] { "211", "111" })
                    {
                        item.Cat_id = catId;
                        service.SaveItem(item);
                        using (PDDItemView view = new PDDItemView(null))
                        {
                            view.EditItem(service.GetSpItem(item.Id), service.getSkuByItemId(item.Id), service.getImgByItemId(item.Id));
                            Assert.Equal(catId == "211", Field<TabControl>(view, "tabControl1").TabPages.Contains(Field<TabPage>(view, "tabPage4")));
                        }
                    }
                }
                finally
                {
                    ToolServer.ConfigData.SetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", "false");
                }
            }
        }

        // the edit screen's lists come from the shop's platform (ToolServer.Pdd with the shop's token): the shop's categories
        // with the item's chosen, the category's properties with the item's values; a value chosen there is saved with the others
        [Fact]
        public void TheEditScreenShowsTheShopsCategoriesAndTheCategorysProperties()
        {
            using (PlatformServerTests platform = new PlatformServerTests())
            {
                StartHost();
                Sys_shop shop;
                using (Session session = new Session())
                {
                    session.ExecuteNonQuery("delete from sys_shop where name='类目测试店'");
                    shop = session.Insert(new Sys_shop { Name = "类目测试店", Sysid = 26, Isdelete = 0, Username = "demo_pdd", Appkey = platform.Token(), R2_expires_in = DateTime.Now.AddDays(1) });
                }
                Sp_pddItem item = Item(shop.Id, "连衣裙", 0);
                item.Cat_id = "111";
                item.Category_name = "服饰箱包";
                item.Category_name2 = "女装";
                item.Category_name3 = "连衣裙";
                PDDItemService edit = new PDDItemService(new PDDItemDao());
                edit.SaveNew(item, new List<Sp_img>(), new List<Sp_sku>(), new List<Sp_property> { new Sp_property { Template_pid = "310", Vid = "3101", Value = "棉" } }, new List<Sp_Props>());

                using (PDDItemView view = new PDDItemView(null) { Presenter = new PDDItemPresenter(edit, new OrderListService(new OrderListDao())) })
                {
                    view.Show();
                    view.EditItem(edit.GetSpItem(item.Id), edit.getSkuByItemId(item.Id), edit.getImgByItemId(item.Id), edit.getPropertyByItemId(item.Id));
                    Assert.Equal(new[] { "服饰箱包", "女装", "连衣裙" }, new[] { "cmbSortFirst", "cmbSortSecond", "cmbSortThird" }.Select(c => Field<ComboBox>(view, c).Text));
                    ComboBox[] properties = Field<FlowLayoutPanel>(view, "flpProperty").Controls.Cast<Control>().Select(c => c.Controls.OfType<ComboBox>().Single()).ToArray();
                    Assert.Equal(new[] { "棉", "" }, properties.Select(c => c.Text));
                    properties[1].SelectedIndex = 2;
                    Field<Button>(view, "btnOk").PerformClick();
                }
                Assert.Equal(new[] { "310 3101 棉", "311 3112 复古" }, edit.getPropertyByItemId(item.Id).Select(p => p.Template_pid + " " + p.Vid + " " + p.Value));
            }
        }

        // the price columns sort by their numbers (the hidden sort columns), not as text; a title column's width is kept
        [Fact]
        public void PriceColumnsSortByNumberAndColumnWidthsAreKept()
        {
            StartHost();
            Item(3, "九块九", 0, "9.9");
            Item(3, "一百", 0, "100");
            Item(3, "五十九", 0, "59");
            using (Form form = new Form())
            {
                OrderListView view = OpenTool(form);
                DataGridView grid = Field<DataGridView>(view, "dgvOrderList");
                int price = grid.Columns["colProductPrice"].Index;
                view.GetType().GetMethod("dgvOrderList_ColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { grid, new DataGridViewCellMouseEventArgs(price, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Equal(new[] { "一百", "五十九", "九块九" }, Names(grid));

                grid.Columns["colProductName"].Width = 321;
                Assert.Equal("321", ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDItem", "colProductName", ""));
            }
        }

        // the dialogs keep their choices where the code reads them: the page size, the collect settings, the banned words
        [Fact]
        public void SettingsDialogsKeepTheirChoicesInTheUserConfig()
        {
            StartHost();
            PageSizeView pageSize = new PageSizeView();
            Field<NumericUpDown>(pageSize, "txtPageSize").Value = 30;
            Click(pageSize, "btnOk_Click");
            Assert.Equal("30", ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", ""));

            CatchSetView catchSet = new CatchSetView();
            Field<NumericUpDown>(catchSet, "txbJDNum").Value = 50;
            Field<NumericUpDown>(catchSet, "txbImgLenght").Value = 2;
            Field<CheckBox>(catchSet, "ckbNotCheckImg").Checked = true;
            Click(catchSet, "btnOk_Click");
            Assert.Equal("50", ToolServer.ConfigData.GetUserConfig("PddCatch", "JDNum", "JDNum", ""));
            Assert.Equal("2", ToolServer.ConfigData.GetUserConfig("PddCheck", "txbImgLenght", "txbImgLenght", ""));
            Assert.True(Renrafen.CommonUtil.DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCheck", "ckbNotCheckImg", "ckbNotCheckImg", "")));

            ContrabandWordsView words = new ContrabandWordsView();
            Field<TextBox>(words, "txtWords").Lines = new[] { "最好", "第一" };
            Click(words, "btnOk_Click");
            Assert.Equal("最好,第一", ToolServer.ConfigData.GetUserConfig("PddCheck", "ContrabandWords", "ContrabandWords", ""));
        }

        // 导出: the selected items' titles and source URLs go to an Excel sheet under its title row
        [Fact]
        public void ExportWritesTitlesAndSourceUrls()
        {
            string file = Path.GetTempFileName();
            new ExportView { ItemList = new List<Sp_pddItem> { new Sp_pddItem { Goods_name = "纯棉T恤", CatchUrl = "https://item.example/1" } } }.Export(file);
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("商品源链接", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("抓取源链接", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("纯棉T恤", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("https://item.example/1", sheet.GetRow(2).GetCell(1).StringCellValue);
            }
        }

        // 清理图片缓存: "Uploaded" takes the picture folders made before the time chosen, "All" empties the cache
        [Fact]
        public void ClearingThePictureCache()
        {
            StartHost();
            string cache = Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic");
            Directory.CreateDirectory(Path.Combine(cache, "item1"));
            File.WriteAllText(Path.Combine(cache, "item1", "1.jpg"), "12345");
            using (Form form = new Form())
            {
                OrderListView view = OpenTool(form);
                MethodInfo uploaded = view.GetType().GetMethod("ClearPicUploaded", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal(0L, uploaded.Invoke(view, new object[] { new object[] { DateTime.Now.AddHours(-1) } }));
                Assert.True(Directory.Exists(Path.Combine(cache, "item1")));
                Assert.Equal(5L, uploaded.Invoke(view, new object[] { new object[] { DateTime.Now.AddHours(1) } }));
                Assert.False(Directory.Exists(Path.Combine(cache, "item1")));

                File.WriteAllText(Path.Combine(cache, "2.jpg"), "");
                Assert.Equal(true, view.GetType().GetMethod("ClearPic", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new object[0] }));
                Assert.Empty(Directory.GetFileSystemEntries(cache));
            }
        }
    }
}
