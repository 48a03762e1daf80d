using System.Collections.Generic;
using Newtonsoft.Json;
namespace TELBEVEL.Response
{
	/// <summary>
	/// 订单信息类
	/// </summary>
	public class OrderNumberListIncrementGetResponse : PDDResponse
	{

		/// <summary>
		/// JSON结果
		/// </summary>
		[JsonProperty("order_list_get_response")]
		public OrderSnIncrementGetResponse IncrementResponse { get; set; }

		/// <summary>
		/// Json.NET fills this only from a key named Body, ignoring case. The order data comes
		/// under order_list_get_response instead.
		/// </summary>
		public string Body { get; set; }
	}

	/// <summary>
	/// 订单列表
	/// </summary>
	public class OrderSnIncrementGetResponse
	{
		/// <summary>
		/// 总记录数
		/// </summary>
		[JsonProperty("total_count")]
		public int TotalCount { get; set; }

		/// <summary>
		/// 记录列表
		/// </summary>
		[JsonProperty("order_list")]
		public List<OrderIN> OrderList { get; set; }
	}
}
