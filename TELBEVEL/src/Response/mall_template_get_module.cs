using System.Collections.Generic;
using Newtonsoft.Json; 

namespace TELBEVEL.Response
{
    ///<summary>
    /// mall.template.get key:module
    ///</summary>
    public  class mall_template_get_module
        
    {
        		/// <summary>
		/// 模块ID
		///</summary>
		[JsonProperty("id")]
        public  string id { get; set; }
        		/// <summary>
		/// 模块ID，和模板无关，与顶象相关
		///</summary>
		[JsonProperty("module_id")]
        public  string module_id { get; set; }
        		/// <summary>
		/// 人机模块名称
		///</summary>
		[JsonProperty("name")]
        public  string name { get; set; }
        		/// <summary>
		/// 模块排序，从小到大
		///</summary>
		[JsonProperty("sort_order")]
        public  string sort_order { get; set; }
        		/// <summary>
		/// 状态，枚举值：OPEN（开启）、CLOSE（关闭）
		///</summary>
		[JsonProperty("status")]
        public  string status { get; set; }
        		/// <summary>
		/// 属性列表
		///</summary>
		[JsonProperty("propertys")]
        public  IList<mall_template_get_property> propertys { get; set; }
    }
}
