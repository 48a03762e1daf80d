using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// The update result sits under "goods_update_response"; other fields come from PDDResponse.
    /// </summary>
    public class pddGoodsInformationUpdateResponse:PDDResponse
    {
        //商品信息更新响应
        [JsonProperty("goods_update_response")]
        public goods_update_response goods_update_response { get; set; }        //商品信息更新响应
    }
}
