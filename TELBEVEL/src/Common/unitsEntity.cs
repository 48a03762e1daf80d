using Newtonsoft.Json;

namespace TELBEVEL.Common
{
    /// <summary>
    /// 推广单元：商品和佣金比例（千分比）
    /// </summary>
    public class unitsEntity
    {
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("rate")]
        public string rate { get; set; }
    }
}
