using System.Collections.Generic;
using Newtonsoft.Json; 

namespace TELBEVEL.Response
{
    ///<summary>
    /// mall.template.get key:property
    ///</summary>
    public  class mall_template_get_property
        
    {
        		/// <summary>
		/// 属性ID
		///</summary>
		[JsonProperty("id")]
        public  string id { get; set; }
        		/// <summary>
		/// 属性别名
		///</summary>
		[JsonProperty("name_alias")]
        public  string name_alias { get; set; }
        		/// <summary>
		/// 属性名称
		///</summary>
		[JsonProperty("name")]
        public  string name { get; set; }
        		/// <summary>
		/// 属性pid
		///</summary>
		[JsonProperty("pid")]
        public  string pid { get; set; }
        		/// <summary>
		/// 父属性pid，顶级为0
		///</summary>
		[JsonProperty("parent_pid")]
        public  string parent_pid { get; set; }
        		/// <summary>
		/// 录入控件类型，枚举值：  SELECT（下拉单选）、MULTISELECT（下拉多选）、INPUT（手写）、FEATURE_SELECT（特征型单选）、FEATURE_MULTISELECT（特征型多选） 注意：如果control_type是SELECT、MULTISELECT或FEATURE_MULTISELECT或FEATURE_SELECT，请注意新版properties下的values里对应的取值，而非adapt_values取值
		///</summary>
		[JsonProperty("control_type")]
        public  string control_type { get; set; }
        		/// <summary>
		/// 属性值类型，枚举值：STRING（文本）、NUMBER（数值）
		///</summary>
		[JsonProperty("value_type")]
        public  string value_type { get; set; }
        		/// <summary>
		/// 数值单位
		///</summary>
		[JsonProperty("value_unit")]
        public  string value_unit { get; set; }
        		/// <summary>
		/// 数值小数点
		///</summary>
		[JsonProperty("value_precision")]
        public  string value_precision { get; set; }
        		/// <summary>
		/// 属性最大值
		///</summary>
		[JsonProperty("max_value")]
        public  string max_value { get; set; }
        		/// <summary>
		/// 属性最小值
		///</summary>
		[JsonProperty("min_value")]
        public  string min_value { get; set; }
        		/// <summary>
		/// 提示信息
		///</summary>
		[JsonProperty("top_tip")]
        public  string top_tip { get; set; }
        		/// <summary>
		/// 提示信息
		///</summary>
		[JsonProperty("bottom_tip")]
        public  string bottom_tip { get; set; }
        		/// <summary>
		/// 排序
		///</summary>
		[JsonProperty("sort_order")]
        public  string sort_order { get; set; }
        		/// <summary>
		/// 是否必填，枚举值：1（必填）、0（不必填）
		///</summary>
		[JsonProperty("required")]
        public  string required { get; set; }
        		/// <summary>
		/// 状态，枚举值：OPEN（开启）、CLOSE（关闭）
		///</summary>
		[JsonProperty("status")]
        public  string status { get; set; }
        		/// <summary>
		/// 属性类型，枚举值：SELECT（颜色尺码）、MULTISELECT（组合商品）、FEATURE_SELECT（特征详情）、FEATURE_MULTISELECT（特征详情）、 INPUT（文本）、IMAGE（图片）、HTML（富文本）、RADIO（单选）、CHECKBOX（多选）、SELECTBOX（下拉选择框）
		///</summary>
		[JsonProperty("show_type")]
        public  string show_type { get; set; }
        		/// <summary>
		/// 特征型单选属性可选择的特征数上限
		///</summary>
		[JsonProperty("choose_max_num")]
        public  string choose_max_num { get; set; }
        		/// <summary>
		/// 属性关联父属性pid
		///</summary>
		[JsonProperty("ref_pid")]
        public  string ref_pid { get; set; }
        		/// <summary>
		/// 录入方式，枚举值：INPUT（手写）、KEYBOARD（键盘）、INPUT_SEARCH（下拉检索）、LIST_SELECT（列表选择）
		///</summary>
		[JsonProperty("input_type")]
        public  string input_type { get; set; }
        		/// <summary>
		/// 输入值格式正则表达式
		///</summary>
		[JsonProperty("value_format")]
        public  string value_format { get; set; }
        		/// <summary>
		/// 属性可选值的集合，当input_type为INPUT_SEARCH或者 LIST_SELECT时取值为除属性id外所有参数均为null的一个数组，具体请参见示例
		///</summary>
		[JsonProperty("values")]
        public  mall_template_get_values mall_template_get_values { get; set; }

                /// <summary>
		/// 录入控件为下拉单选或多选时，说明下拉选项，格式为[[123,"男"],[124,"女"]]，其中每组数组第一个值为选中的取值，第二个值是取值名称。 如果control_type为下拉单选、下拉多选或者特征型单选、特征多选时，请根据此数组下取值录入，而不是adapt_values参数。另外， 推荐使用返回的show_values，此参数均有返回，可忽略此参数。
		///</summary>
		[JsonProperty("show_values")]
        public  IList<mall_template_get_show_values> show_values { get; set; }
        		/// <summary>
		/// 录入控件为组合商品时，配置的商品列表（仅特征模板下才会返回）。此字段返回商品参考信息，关于商品详细信息请调用pdd.goods.information.get获取
		///</summary>
		[JsonProperty("goods_properties")]
        public  IList<mall_template_get_goods_properties> goods_properties { get; set; }
    }
}
