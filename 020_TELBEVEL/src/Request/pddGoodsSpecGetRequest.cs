using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 类目商品规格（pdd.goods.spec.get）
    /// </summary>
    public class pddGoodsSpecGetRequest : PDDRequest<pddGoodsSpecGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.spec.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
