using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    public class pddGoodsAddResponse : PDDResponse
    {
        private goods_add_response goods_add_response_;

        [JsonProperty("goods_add_response")]
        public goods_add_response goods_add_response
        {
            get { return this.goods_add_response_; }
            set { this.goods_add_response_ = value; }
        }
    }

    public class goods_add_response
    {
        private string goods_id_;

        /// <summary>
        /// 新增的商品ID
        /// </summary>
        [JsonProperty("goods_id")]
        public string goods_id
        {
            get { return this.goods_id_; }
            set { this.goods_id_ = value; }
        }
    }
}
