namespace TELBEVEL
{
    /// <summary>
    /// subject_id, column_num and style are non-nullable ints: a missing key leaves 0, and a JSON
    /// null makes Newtonsoft throw during deserialization.
    /// </summary>
    public class GetGoodsActivityTypeHT_ListItem
    {
        /// <summary>
        /// 活动类型id 
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subject_id")]
        public int subject_id { get; set; }

        /// <summary>
        /// 活动类型名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subject")]
        public string subject { get; set; }

        /// <summary>
        /// 活动备注说明
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "desc")]
        public string desc { get; set; }

        /// <summary>
        /// 活动图片
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "share_image")]
        public string share_image { get; set; }

        /// <summary>
        /// 图片排列列数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "column_num")]
        public int column_num { get; set; }

        /// <summary>
        /// 图片排列方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "style")]
        public int style { get; set; }
        

    }
}
