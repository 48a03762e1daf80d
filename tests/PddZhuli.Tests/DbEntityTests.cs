using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using Xunit;

namespace PddZhuli.Tests
{
	[Collection("Database")]
	public class DbEntityTests
	{
		static readonly Assembly Host = Assembly.Load("Renrafen");

		// the program's DB update at start (DbUpdatePresenter -> ToolDbUpdater.UpdateDb) creates the host's tables from its
		// schema on an empty database, and again on a database that has them; then a shop keeps its fields through Session
		[Fact]
		public void StartUpdateCreatesTheHostTablesAndAShopIsSavedAndRead()
		{
			string schema = StringResources.StringTable.s3p17td4mM(50540);
			using (Session session = new Session())
			{
				foreach (Match m in Regex.Matches(schema, @"CREATE TABLE IF NOT EXISTS `(\w+)`"))
					session.ExecuteNonQuery("drop table if exists `" + m.Groups[1].Value + "`");
			}

			object dao = Activator.CreateInstance(Host.GetType("DbSchemaUpdater.DbUpdater"), true);
			object updater = Activator.CreateInstance(Host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dao }, null);
			MethodInfo updateDb = updater.GetType().GetMethod("UpdateDb");
			Assert.True((bool)updateDb.Invoke(updater, new object[] { null, null }));
			Assert.True((bool)updateDb.Invoke(updater, new object[] { null, null }));

			using (Session session = new Session())
			{
				session.ReloadDbSchema();
				Sys_shop shop = session.Insert(new Sys_shop { Name = "拼多多小店", Sysid = 9, Username = "pdd123", UserId = 9876543210L, Istmall = 1, Autologin = true, OrderDeadLine = new DateTime(2030, 1, 2, 3, 4, 5) });
				Assert.True(shop.Id > 0);

				Sys_shop read = session.GetFristEntityByWhere<Sys_shop>("username={0}", "pdd123");
				Assert.Equal(shop.Id, read.Id);
				Assert.Equal("拼多多小店", read.Name);
				Assert.Equal(9876543210L, read.UserId);
				Assert.True(read.Autologin);
				Assert.Equal(new DateTime(2030, 1, 2, 3, 4, 5), read.OrderDeadLine);
				Assert.Equal(0, read.Isdelete);
			}
		}

		// the product-category picker (SortService2 over SortDao): leaves are the sorts no other sort points at, and the
		// new picker lists under a parent only the categories the PDD shop is authorized for (pdd_sort)
		[Fact]
		public void SortDaoFindsLeavesAndTheShopsAuthorizedSorts()
		{
			object dbDao = Activator.CreateInstance(Host.GetType("DbSchemaUpdater.DbUpdater"), true);
			object updater = Activator.CreateInstance(Host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dbDao }, null);
			Assert.True((bool)updater.GetType().GetMethod("UpdateDb").Invoke(updater, new object[] { null, null }));
			using (Session session = new Session())
			{
				session.ReloadDbSchema();
				session.ExecuteNonQuery("delete from sys_sysSort where sysid=99");
				session.ExecuteNonQuery("delete from pdd_sort where shopid=99");
				session.Insert(new Sys_sysSort { Id = 9901, Sysid = 99, Name = "服装", Parentid = 0 });
				session.Insert(new Sys_sysSort { Id = 9902, Sysid = 99, Name = "女装", Parentid = 9901 });
				session.Insert(new Sys_sysSort { Id = 9903, Sysid = 99, Name = "男装", Parentid = 9901 });
				session.Insert(new Pdd_sort { Shopid = 99, Cat_id = 9903, Cat_name = "男装", Parent_cat_id = 9901, Level = 2 });
			}

			object dao = Activator.CreateInstance(Host.GetType("SortStore.SortDao"), true);
			var leaves = (System.Collections.Generic.IList<int>)dao.GetType().GetMethod("GetAllSortIdWhichHasNoChild").Invoke(dao, new object[] { 99 });
			Assert.Equal(new[] { 9902, 9903 }, leaves);
			var all = (System.Collections.Generic.IList<Sys_sysSort>)dao.GetType().GetMethod("GetSortList").Invoke(dao, new object[] { 99, 9901 });
			Assert.Equal(2, all.Count);
			var shops = (System.Collections.Generic.IList<Sys_sysSort>)dao.GetType().GetMethod("GetSortListNew").Invoke(dao, new object[] { 99, 9901, 99 });
			Assert.Equal("男装", Assert.Single(shops).Name);

			// the picker opened for the shop (SortPresenter over SortService2) offers the same categories when it searches by name
			object service = Activator.CreateInstance(Host.GetType("Sort.Wrappers.SortService2"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dao }, null);
			using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(Host.GetType("SortPicker.SortPickerForm"), true))
			{
				Activator.CreateInstance(Host.GetType("App.Sorting.SortPresenter"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { service, form }, null);
				Func<string, FieldInfo> field = name => form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				field("_sysId").SetValue(form, 99);
				field("_shopId").SetValue(form, 99);
				((System.Windows.Forms.TextBox)field("_search").GetValue(form)).Text = "装";
				form.GetType().GetMethod("Search", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
				Assert.Equal("男装", Assert.Single(((System.Windows.Forms.TreeView)field("_tree").GetValue(form)).Nodes.Cast<System.Windows.Forms.TreeNode>()).Text);
			}
		}

		// the message centre's store (MessagePoller saves, MessagePresenter reads through IMessageDao = MessageRepository):
		// the latest are the unread messages of the last week that are not the logistics polling ones; deleted ones go
		[Fact]
		public void MessageRepositoryKeepsLatestPollingAndDeletedMessagesApart()
		{
			object dbDao = Activator.CreateInstance(Host.GetType("DbSchemaUpdater.DbUpdater"), true);
			object updater = Activator.CreateInstance(Host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dbDao }, null);
			Assert.True((bool)updater.GetType().GetMethod("UpdateDb").Invoke(updater, new object[] { null, null }));
			using (Session session = new Session())
			{
				session.ReloadDbSchema();
				session.ExecuteNonQuery("delete from sys_msg");
			}
			object dao = Activator.CreateInstance(Host.GetType("Messaging.MessageRepository"), true);
			Func<string, object[], object> call = (name, args) => dao.GetType().GetMethod(name).Invoke(dao, args);
			call("InsertOrUpdateMsg", new object[] { new Sys_msg { Id = 1, Title = "新", Receiver = "pdd123", Crtdate = DateTime.Now, Isread = 0, Isdo = 0 } });
			call("InsertOrUpdateMsg", new object[] { new Sys_msg { Id = 2, Title = "旧", Receiver = "pdd123", Crtdate = DateTime.Now.AddDays(-10), Isread = 0, Isdo = 0 } });
			call("InsertOrUpdateMsg", new object[] { new Sys_msg { Id = 3, Title = "物流", Receiver = "Logistics", Crtdate = DateTime.Now, Isread = 0, Isdo = 0 } });

			var latest = (System.Collections.Generic.IList<Sys_msg>)call("GetLatestMsg", null);
			Assert.Equal("新", Assert.Single(latest).Title);
			Assert.Equal("物流", Assert.Single((System.Collections.Generic.IList<Sys_msg>)call("GetMsgPollingLatestMsg", null)).Title);
			call("DelMsg", new object[] { latest });
			Assert.Empty((System.Collections.Generic.IList<Sys_msg>)call("GetLatestMsg", null));
		}

		// the shop list and the save's duplicate check (IShopStoreDao = ShopDao): deleted shops drop out of the list and of
		// the account lookup
		[Fact]
		public void ShopStoreListsLiveShopsAndFindsThemByAccount()
		{
			object dbDao = Activator.CreateInstance(Host.GetType("DbSchemaUpdater.DbUpdater"), true);
			object updater = Activator.CreateInstance(Host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { dbDao }, null);
			Assert.True((bool)updater.GetType().GetMethod("UpdateDb").Invoke(updater, new object[] { null, null }));
			Sys_shop shop;
			using (Session session = new Session())
			{
				session.ReloadDbSchema();
				session.ExecuteNonQuery("delete from sys_shop where sysid=98");
				shop = session.Insert(new Sys_shop { Name = "店一", Sysid = 98, Username = "acc98", Isdelete = 0 });
				session.Insert(new Sys_shop { Name = "店二", Sysid = 98, Username = "gone98", Isdelete = 1 });
			}
			object dao = Activator.CreateInstance(Host.GetType("ShopService.ShopDao"), true);
			Func<string, object[], object> call = (name, args) => dao.GetType().GetMethod(name).Invoke(dao, args);
			var shops = (System.Collections.Generic.IList<Sys_shop>)call("GetShops", null);
			Assert.Contains(shops, s => s.Username == "acc98");
			Assert.DoesNotContain(shops, s => s.Username == "gone98");
			Assert.Equal(shop.Id, ((Sys_shop)call("GetShopBySysIdAndAcount", new object[] { 98, "acc98" })).Id);
			Assert.Null(call("GetShopBySysIdAndAcount", new object[] { 98, "gone98" }));
			call("DeleteShop", new object[] { shop.Id });
			Assert.Null(call("GetShopByName", new object[] { "acc98" }));
		}
	}
}
