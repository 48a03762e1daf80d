using System;
using System.Reflection;
using Renrafen.ToolBox.ViewEntity;
using Xunit;

namespace PddZhuli.Tests
{
	public class ShopServiceTests
	{
		static readonly Assembly Host = Assembly.Load("Renrafen");

		// adding a Taobao shop (ShopEditPresenter.OnSave -> ShopCheckService.CheckShop): a sub-account or a missing
		// authorization code is refused before the Taobao API is asked, with the error on the field to mend
		[Fact]
		public void TaobaoShopCheckRefusesSubAccountsAndMissingAuthCode()
		{
			object shopDao = Activator.CreateInstance(Host.GetType("ShopService.ShopDao"), true);
			object checker = Activator.CreateInstance(Host.GetType("ShopCheck.ShopCheckService"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { shopDao }, null);
			// CheckShop first asks the shop DAO for duplicates (ShopSaverBase.ValidateShop), then runs these rules
			MethodInfo checkShop = checker.GetType().GetMethod("CheckShopInfo", BindingFlags.Instance | BindingFlags.NonPublic);

			ShopViewEntity sub = new ShopViewEntity { SysId = 1, Acount = "tbcheck:客服", ShopName = "tbcheck店", AuthCode = "x" };
			Assert.Equal("配置淘宝/天猫网店时，只能用主账号，不能用子账号", checkShop.Invoke(checker, new object[] { sub }));
			object field = null;
			sub.GetError(ref field);
			Assert.Equal("Acount", field);

			ShopViewEntity noCode = new ShopViewEntity { SysId = 1, Acount = "tbcheck", ShopName = "tbcheck店" };
			Assert.Equal("请获取并填写授权码", checkShop.Invoke(checker, new object[] { noCode }));
			noCode.GetError(ref field);
			Assert.Equal("AuthCode", field);
		}
	}
}
