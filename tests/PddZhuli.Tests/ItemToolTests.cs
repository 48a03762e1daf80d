using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.Service;
using jalrero.PDDZhuliItem.View;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Xunit;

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
