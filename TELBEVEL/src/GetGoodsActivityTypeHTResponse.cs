using System.Collections.Generic;

namespace TELBEVEL
{
	//商品营销素材活动类型
	public class GetGoodsActivityTypeHTResponse
	{
		/// <summary>
		/// No JsonProperty, so Json.NET binds this by member name, ignoring case.
		/// </summary>
		public string Body { get; set; }
		/// <summary>
		/// A value beyond int range fails deserialization.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("server_time")]
		public int server_time { get; set; }

		[Newtonsoft.Json.JsonProperty("list")]
		public List<GetGoodsActivityTypeHT_ListItem> list { get; set; }

		[Newtonsoft.Json.JsonProperty("name")]
		public string name { get; set; }

		[Newtonsoft.Json.JsonProperty("style")]
		public int style { get; set; }
	}
}
