using System.Collections.Generic;
using Newtonsoft.Json; 

namespace TELBEVEL.Response
{
    ///<summary>
    /// mall.template.get key:values
    ///</summary>
        public class mall_template_get_values
    {
        		/// <summary>
		/// 属性可选值的集合，当input_type为INPUT_SEARCH或者 LIST_SELECT时取值为除属性id外所有参数均为null的一个数组，具体请参见示例
		///</summary>
		[JsonProperty("content")]
        public  IList<mall_template_get_show_values_content> content { get; set; }
        		/// <summary>
		/// 页面对象
		///</summary>
		[JsonProperty("pageable")]
        public  mall_template_get_show_values_pageable pageable { get; set; }

                /// <summary>
		/// 总条数
		///</summary>
		[JsonProperty("total")]
        public  string total { get; set; }
        		/// <summary>
		/// 总页数 * 说明：在总数据量大于10000条的情况下，前端展示的页码不能支持10000页以上 推荐 小于或等于 prev 条分页模型，优势是响应速度快
		///</summary>
		[JsonProperty("total_pages")]
        public  string total_pages { get; set; }
        		/// <summary>
		/// 是否首页 * 说明：后端返回，0（否，有前页），1（是，无前页）
		///</summary>
		[JsonProperty("first_page")]
        public  string first_page { get; set; }
        		/// <summary>
		/// 是否末页 * 说明：后端返回，0（否，有后页），1（是，无后页）
		///</summary>
		[JsonProperty("last_page")]
        public  string last_page { get; set; }
        		/// <summary>
		/// 页面大小
		///</summary>
		[JsonProperty("size")]
        public  string size { get; set; }
        		/// <summary>
		/// 页码 * 说明：从 0 开始
		///</summary>
		[JsonProperty("number")]
        public  string number { get; set; }
    }
}
