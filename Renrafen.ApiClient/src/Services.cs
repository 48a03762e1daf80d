namespace Renrafen.ApiClient.Photo
{
	/// <summary>
	/// 图片服务
	/// </summary>
	public static class PhotoService
	{
		public static string Domain { get; set; }
	}
}

namespace Renrafen.ApiClient.Item
{
	/// <summary>
	/// 商品服务
	/// </summary>
	public static class ItemService
	{
		public static string Domain { get; set; }
	}
}

namespace Renrafen.ApiClient.Shop
{
	/// <summary>
	/// 店铺服务
	/// </summary>
	public static class ShopService
	{
		public static string Domain { get; set; }
	}
}
