using Newtonsoft.Json; 

namespace TELBEVEL.Response
{
    ///<summary>
    /// mall.template.get key:show_values_content
    ///</summary>
    public  class mall_template_get_show_values_content
        
    {
        		/// <summary>
		/// 属性可选值的集合，当input_type为INPUT_SEARCH或者LIST_SELECT时，取值为除属性id外所有参数均为null的一个数组，具体请看示例
		///</summary>
		[JsonProperty("id")]
        public  string id { get; set; }
        		/// <summary>
		/// 属性值ID
		///</summary>
		[JsonProperty("vid")]
        public  string vid { get; set; }
        		/// <summary>
		/// 属性值名称
		///</summary>
		[JsonProperty("value")]
        public  string value { get; set; }
    }
}
