using System;
using Renrafen.ToolBox.Business.Service.ToolServer.Taobao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using StringResources;
using ShopStoreData;
using ShopAuthentication;
using TopApi;
using TaobaoAppSettings;
using Renrafen.CommonUtil;

namespace ShopLookup {
	internal static class ShopLookup2 {
		private static IShopStoreDao shopDao;

		private static Sys_shop GetShop(int shopId) {
			if (shopDao == null) {
				shopDao = ObjectGetter.GetDao<IShopStoreDao>();
			}
			return shopDao.GetShopById(shopId);
		}

		public static TopApiClient CreateToolInfo(int shopId) {
			return CreateToolInfoWithOptions(shopId, false, false);
		}

		public static TopApiClient CreateToolInfoWithOptions(int shopId, bool firstOption, bool secondOption) {
			return BuildToolInfo(shopId, firstOption, secondOption, true, false);
		}

		public static TopApiClient BuildToolInfo(int shopId, bool firstOption, bool secondOption, bool preferPrimary, bool forceSecondary) {
			string timestamp = BuildTimestamp();
			TopApiClient client = null;
			if (shopId > 0) {
				Sys_shop shop = GetShop(shopId);
				if (shop != null && (shop.Sysid == 1 || shop.Sysid == 11)) {
					string appKey = RuntimeSettings.PrimaryValue();
					string appSecret = StringTable.Get(17668);
					if (!String.IsNullOrEmpty(shop.Appkey)) {
						appKey = shop.Appkey;
					}
					if (appKey == RuntimeSettings.PrimaryValue()) {
						appSecret = RuntimeSettings.SecondaryValue();
					}
					string sessionToken = BuildSessionToken(shop, firstOption, secondOption, timestamp);
					if (preferPrimary) {
						if (forceSecondary) {
							client = new TopApiClient(StringTable.Get(17688), appKey, appSecret, timestamp, sessionToken);
						} else {
							client = new TopApiClient(StringTable.Get(17826), appKey, appSecret, timestamp, sessionToken);
						}
					} else {
						client = new TopApiClient(StringTable.Get(17688), appKey, appSecret, timestamp, sessionToken);
					}
				}
			}
			if (client == null) {
				if (preferPrimary) {
					client = new TopApiClient(StringTable.Get(17826), RuntimeSettings.PrimaryValue(), StringTable.Get(17668), timestamp, null);
				} else {
					client = new TopApiClient(StringTable.Get(17688), RuntimeSettings.PrimaryValue(), StringTable.Get(17668), timestamp, null);
				}
			}
			return client;
		}

		private static string BuildTimestamp() {
			string prefix = StringTable.Get(2384);
			string dateText = DateTime.Now.ToString(StringTable.Get(2420)) + StringTable.Get(2444);
			DateTime baseTime = DateTime.Parse(dateText);
			TimeSpan elapsed = DateTime.Now.Subtract(baseTime);
			return String.Concat(prefix, elapsed.TotalMinutes);
		}

		private static string BuildSessionToken(Sys_shop shop, bool firstOption, bool secondOption, string timestamp) {
			string token = null;
			if (shop != null) {
				TopContext context = ShopSessionCache.GetTopContext(shop, firstOption, secondOption);
				if (context != null) {
					token = context.SessionKey;
				}
			}
			token += timestamp;
			token = Base16.Byte2HEX(System.Text.Encoding.UTF8.GetBytes(token));
			return token;
		}
	}
}
