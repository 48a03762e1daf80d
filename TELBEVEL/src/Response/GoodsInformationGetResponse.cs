using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    public class GoodsInformationGetResponse : PDDResponse
    {
        private GoodsInfoGetResponse m_goods_info_get_response;
        [JsonProperty("goods_info_get_response")]
        public GoodsInfoGetResponse GoodsInfoGetResponse
        {
            get { return m_goods_info_get_response; }
            set { m_goods_info_get_response = value; }
        }

        /// <summary>
        /// Body has no JsonProperty name, so it is not part of the goods_info_get_response mapping.
        /// </summary>
        private string m_body;
        /// <summary>
        /// 返回内容
        /// </summary>
        public string Body
        {
            get { return m_body; }
            set { m_body = value; }
        }
    }

    /// <summary>
    /// Mirrors the nested goods_info_get_response object; GoodsInfo stays null when goods_info is
    /// absent.
    /// </summary>
    public class GoodsInfoGetResponse
    {
        private GoodItem m_goods_info;

        [JsonProperty("goods_info")]
        public GoodItem GoodsInfo
        {
            get { return m_goods_info; }
            set { m_goods_info = value; }
        }
    }
}
