using TELBEVEL.Request;
using Newtonsoft.Json;
namespace TELBEVEL.Response
{
    #region 推广单元查询
      /// <summary>
      /// 推广单元
      /// </summary>
      public class pddGoodsCpsUnitQueryResponse : PDDResponse
      {
          /// <summary>
          /// 	推广单元ID
          /// </summary>
          [JsonProperty("unit_id")]
          public string unit_id { get; set; }
          /// <summary>
          /// 商品ID
          /// </summary> 
          [JsonProperty("goods_id")]
          public string goods_id { get; set; }

          /// <summary>
          /// 	佣金比例，单位为千分比（小数点后一位有效），例：200代表佣金比例为20%
          /// </summary>  
          [JsonProperty("rate")]
          public string rate { get; set; }
          /// <summary>
          /// 	佣金比例调整后的值，单位同rate（如果为空，表示没有佣金比例调整操作正在生效）
          /// </summary>  
          [JsonProperty("rate_to_be")]
          public string rate_to_be { get; set; }

          /// <summary>
          ///0 未生效,1 生效,2 待生效,3 作废
          /// </summary>  
          [JsonProperty("status")]
          public string status { get; set; }

          /// <summary>
          /// 状态调整，待生效 （如果为空，表示没有状态调整操作正在生效）
          /// </summary>  
          [JsonProperty("status_to_be")]
          public string status_to_be { get; set; }
          /// <summary>
          /// 优惠券信息
          /// </summary>
          [JsonProperty("coupon_vo")]
          public coupon_vo coupon_vo { get; set; }
      }
    
    #endregion
    #region 优惠券信息
    /// <summary>
    /// 优惠券信息
    /// </summary>
    public class coupon_vo
    {
        /// <summary>
        /// 优惠券批次号
        /// </summary>
        [JsonProperty("coupon_id")]
        public string coupon_id { get; set; }
        /// <summary>
        /// 优惠券生效开始时间（UTC时间，精确到日，表示当日0时）
        /// </summary>
        [JsonProperty("coupon_start_time")]
        public string coupon_start_time { get; set; }
        /// <summary>
        /// 优惠券生效结束时间
        /// </summary>
        [JsonProperty("coupon_end_time")]
        public string coupon_end_time { get; set; } 
        /// <summary>
        /// 优惠券折扣百分比（SKU内折扣对应的百分比，取值范围为0~100，例：98代表9.8折）
        /// </summary>
        [JsonProperty("discount")]
        public string discount { get; set; } 
        /// <summary>
        /// 优惠券原始剩余总量
        /// </summary>
        [JsonProperty("init_quantity")]
        public string init_quantity { get; set; }

        /// <summary>
        /// 优惠券当前剩余量
        /// </summary>
        [JsonProperty("remain_quantity")]
        public string remain_quantity { get; set; } 
    }
    #endregion
}
