using Renrafen.ToolBox.Tool.SysAPI;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 拼多多api操作接口
    /// </summary>
	public interface IAPIPDD
	{
		/// <summary>
		/// 拼多多商品API接口
		/// </summary>
		IAPIPDDItem Item { get; set; }

		/// <summary>
		/// SSFXAPI接口
		/// </summary>
		IAPISSFX SSFX { get; set; }
	}
}
