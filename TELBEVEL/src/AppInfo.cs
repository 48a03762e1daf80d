namespace TELBEVEL
{
	public class AppInfo
	{
		static AppInfo()
		{
			AppInfo.RenrafenRequestUrl = "";
			AppInfo.RequestNewUrl = TELBEVEL.Internal.StringTable.GetString(17736);
			AppInfo.RequestUrl = TELBEVEL.Internal.StringTable.GetString(17812);
		}

		public static string RenrafenRequestUrl;

		public static string RequestNewUrl;

		public static string RequestUrl;
	}
}
