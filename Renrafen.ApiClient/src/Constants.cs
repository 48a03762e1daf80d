namespace Renrafen.ApiClient
{
	public static class Constants
	{
		/// <summary>
		/// 服务端成功返回数据的前缀
		/// </summary>
		public const string sgeSuccessTip = "SUCCESS:";
	}
}
