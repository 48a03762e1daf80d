using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品标准类目（pdd.goods.cats.get）
    /// </summary>
    public class pddGoodsCatsGetRequest : PDDRequest<pddGoodsCatsGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.cats.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
