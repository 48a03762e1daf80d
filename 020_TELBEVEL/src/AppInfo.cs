namespace TELBEVEL
{
	public class AppInfo
	{
		static AppInfo()
		{
			AppInfo.RenrafenRequestUrl = "";
			AppInfo.RequestNewUrl = kVN05BA65OJavnrq2J.zBULjBgwh1utbLPY4e.U2GRmcJyv5(17736);
			AppInfo.RequestUrl = kVN05BA65OJavnrq2J.zBULjBgwh1utbLPY4e.U2GRmcJyv5(17812);
		}

		public static string RenrafenRequestUrl;

		public static string RequestNewUrl;

		public static string RequestUrl;
	}
}
