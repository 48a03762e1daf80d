using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using StringResources;

namespace App.Alibaba.Config
{
	internal static class ShopCredentials
	{
		private static string taobaoGatewayUrl;

		private static string alibabaGatewayUrl;

		private static string signatureMethod;

		private static string defaultFormat;

		private static string defaultAppKey;

		private static string defaultAppSecret;

		private static string extraSecret;

		private static string extraToken;

		internal static string GetTaobaoGatewayUrl()
		{
			return taobaoGatewayUrl;
		}

		internal static void SetTaobaoGatewayUrl(string value)
		{
			taobaoGatewayUrl = value;
		}

		internal static string GetAlibabaGatewayUrl()
		{
			return alibabaGatewayUrl;
		}

		internal static void SetAlibabaGatewayUrl(string value)
		{
			alibabaGatewayUrl = value;
		}

		internal static string GetSignatureMethod()
		{
			return signatureMethod;
		}

		internal static void SetSignatureMethod(string value)
		{
			signatureMethod = value;
		}

		internal static string GetDefaultFormat()
		{
			return defaultFormat;
		}

		internal static void SetDefaultFormat(string value)
		{
			defaultFormat = value;
		}

		internal static string GetDefaultAppKey()
		{
			return defaultAppKey;
		}

		internal static void SetDefaultAppKey(string value)
		{
			defaultAppKey = value;
		}

		internal static string GetDefaultAppSecret()
		{
			return defaultAppSecret;
		}

		internal static void SetDefaultAppSecret(string value)
		{
			defaultAppSecret = value;
		}

		internal static string GetExtraSecret()
		{
			return extraSecret;
		}

		internal static void SetExtraSecret(string value)
		{
			extraSecret = value;
		}

		internal static string GetExtraToken()
		{
			return extraToken;
		}

		internal static void SetExtraToken(string value)
		{
			extraToken = value;
		}

		public static string GetAppKeyOrDefault(string appKey)
		{
			if (!string.IsNullOrEmpty(appKey))
			{
				return appKey;
			}
			return GetDefaultAppKey();
		}

		public static string GetShopAppKey(Sys_shop shop)
		{
			if (shop != null)
			{
				return shop.Appkey;
			}
			return GetDefaultAppKey();
		}

		public static string GetShopAppSecret(Sys_shop shop)
		{
			if (shop != null)
			{
				if (!string.IsNullOrEmpty(shop.Appsecret) && shop.Appsecret.Length == 11)
				{
					return shop.Appsecret;
				}
				return RijndaelCrypt.DecryptTo(shop.Appsecret);
			}
			return GetDefaultAppSecret();
		}

		public static string ResolveAppSecret(string appSecret)
		{
			if (!string.IsNullOrEmpty(appSecret))
			{
				if (appSecret.Length == 11)
				{
					return appSecret;
				}
				return RijndaelCrypt.DecryptTo(appSecret);
			}
			return GetDefaultAppSecret();
		}

		static ShopCredentials()
		{
			taobaoGatewayUrl = Renrafen.ToolBox.Service.Cache.AlibabaAppInfo.OrdiRequestUrl;
			alibabaGatewayUrl = Renrafen.ToolBox.Service.Cache.AlibabaAppInfo.RequestUrl;
			signatureMethod = StringTable.GetString(91156);
			defaultFormat = StringTable.GetString(91230);
		}
	}
}
