using Newtonsoft.Json;
 
namespace TELBEVEL
{
    /// <summary>
    /// An int field absent from the JSON stays 0, so 0 and missing look the same.
    /// </summary>
    public  class GetGoodsActivityMiaoShaRanking_Data
    {
        #region Properties
		
		/// <summary>
		/// goods_id is long, but the other numbers are int, so a JSON value above 2147483647 fails
		/// deserialization.
		/// </summary>
		private long mgoods_id; 
		[JsonProperty("goods_id")]		
		public long goods_id
		{
			get{return mgoods_id;} 
			set{mgoods_id = value;}
		}
		private string mgoods_name; 
		[JsonProperty("goods_name")]		
		public string goods_name
		{
			get{return mgoods_name;} 
			set{mgoods_name = value;}
		}
		/// <summary>
		/// Prices are int, so a JSON value must be a whole number in int range.
		/// </summary>
		private int mprice; 
		[JsonProperty("price")]		
		public int price
		{
			get{return mprice;} 
			set{mprice = value;}
		}
		private int mmarket_price; 
		[JsonProperty("market_price")]		
		public int market_price
		{
			get{return mmarket_price;} 
			set{mmarket_price = value;}
		}
		private int mstart_time; 
		[JsonProperty("start_time")]		
		public int start_time
		{
			get{return mstart_time;} 
			set{mstart_time = value;}
		}
		private int mquantity; 
		[JsonProperty("quantity")]		
		public int quantity
		{
			get{return mquantity;} 
			set{mquantity = value;}
		}
		private string mthumb_url; 
		[JsonProperty("thumb_url")]		
		public string thumb_url
		{
			get{return mthumb_url;} 
			set{mthumb_url = value;}
		}
		private string mhd_thumb_url; 
		[JsonProperty("hd_thumb_url")]		
		public string hd_thumb_url
		{
			get{return mhd_thumb_url;} 
			set{mhd_thumb_url = value;}
		}
		/// <summary>
		/// is_onsale and is_app are kept as int, not bool, so any number that arrives is kept as it
		/// is.
		/// </summary>
		private int mis_onsale; 
		[JsonProperty("is_onsale")]		
		public int is_onsale
		{
			get{return mis_onsale;} 
			set{mis_onsale = value;}
		}
		private int msold_quantity; 
		[JsonProperty("sold_quantity")]		
		public int sold_quantity
		{
			get{return msold_quantity;} 
			set{msold_quantity = value;}
		}
		private int mall_quantity; 
		[JsonProperty("all_quantity")]		
		public int all_quantity
		{
			get{return mall_quantity;} 
			set{mall_quantity = value;}
		}
		private int mnormal_price; 
		[JsonProperty("normal_price")]		
		public int normal_price
		{
			get{return mnormal_price;} 
			set{mnormal_price = value;}
		}
		private int mcustomer_num; 
		[JsonProperty("customer_num")]		
		public int customer_num
		{
			get{return mcustomer_num;} 
			set{mcustomer_num = value;}
		}
		private string mshort_name; 
		[JsonProperty("short_name")]		
		public string short_name
		{
			get{return mshort_name;} 
			set{mshort_name = value;}
		}
		private int mis_app; 
		[JsonProperty("is_app")]		
		public int is_app
		{
			get{return mis_app;} 
			set{mis_app = value;}
		}
		private int mapp_new; 
		[JsonProperty("app_new")]		
		public int app_new
		{
			get{return mapp_new;} 
			set{mapp_new = value;}
		}
        #endregion
    }
}
