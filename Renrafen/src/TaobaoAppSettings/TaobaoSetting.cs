using System.Configuration;
using StringResources;

namespace TaobaoAppSettings {
	/// <summary>
	/// 淘宝开放平台的地址：接口网关（Url）和授权页（PreInstallAuthUrl，后接 AppKey）
	/// </summary>
	internal static class TaobaoSetting {
		public static string Url {
			get {
				return StringTable.Get(17688);
			}
		}

		public static string PreInstallAuthUrl {
			get {
				return ConfigurationManager.AppSettings["TbAuthUrl"];
			}
		}
	}
}
