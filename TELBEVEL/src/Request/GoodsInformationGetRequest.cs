using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品详情（pdd.goods.information.get）
    /// </summary>
    public class GoodsInformationGetRequest : PDDRequest<GoodsInformationGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.information.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
