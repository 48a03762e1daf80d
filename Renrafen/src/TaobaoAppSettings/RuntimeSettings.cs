using System.Configuration;

namespace TaobaoAppSettings {
	/// <summary>
	/// 淘宝开放平台应用的 AppKey（PrimaryValue）和 AppSecret（SecondaryValue），读自 App.config 的 appSettings
	/// </summary>
	internal static class RuntimeSettings {
		public static string PrimaryValue() {
			return ConfigurationManager.AppSettings["TbAppKey"];
		}

		public static string SecondaryValue() {
			return ConfigurationManager.AppSettings["TbAppSecret"];
		}
	}
}
