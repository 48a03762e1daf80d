using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 生成商家自定义的规格（pdd.goods.spec.id.get）
    /// </summary>
    public class pddGoodsSpecIdGetRequest : PDDRequest<pddGoodsSpecIdGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.spec.id.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
