using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商家可发布的类目（pdd.goods.authorization.cats）
    /// </summary>
    public class pddGoodsAuthorizationCatsRequest : PDDRequest<pddGoodsAuthorizationCatsResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.authorization.cats";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
