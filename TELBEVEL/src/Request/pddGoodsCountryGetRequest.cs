using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 地区/国家列表（pdd.goods.country.get）
    /// </summary>
    public class pddGoodsCountryGetRequest : PDDRequest<pddGoodsCountryGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.country.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
