namespace AppConfig;

internal static class GlobalSettings
{
	internal static string DefaultText;

	private static bool enabled;

	private static string serverPath;

	private static string configSection;

	private static string configKey;

	private static string configValue;

	private static string productName;

	private static string companyName;

	private static string version;


	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static bool GetEnabled()
	{
		return enabled;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetEnabled(bool value)
	{
		enabled = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetServerPath()
	{
		return serverPath;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetServerPath(string value)
	{
		serverPath = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetConfigSection()
	{
		return configSection;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetConfigSection(string value)
	{
		configSection = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetConfigKey()
	{
		return configKey;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetConfigKey(string value)
	{
		configKey = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetConfigValue()
	{
		return configValue;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetConfigValue(string value)
	{
		configValue = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetProductName()
	{
		return productName;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetProductName(string value)
	{
		productName = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetCompanyName()
	{
		return companyName;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetCompanyName(string value)
	{
		companyName = value;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static string GetVersion()
	{
		return version;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static void SetVersion(string value)
	{
		version = value;
	}

	/// <summary>
	/// 微店应用的 AppSecret（AppKey 为 productName）
	/// </summary>
	internal static string GetVdianAppSecret()
	{
		return global::Renrafen.ToolBox.Business.Service.Cache.VDianAppInfo.VDAppSecret;
	}

	internal static string GetAppSecret()
	{
		return GetVdianAppSecret();
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static GlobalSettings()
	{
		DefaultText = "";
		productName = global::Renrafen.ToolBox.Business.Service.Cache.VDianAppInfo.VDAppKey;
	}
}
