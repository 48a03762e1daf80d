using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商家商品模板（pdd.goods.mall.template.get）
    /// </summary>
    public class pddGoodsMallTemplateGetRequest : PDDRequest<pddGoodsMallTemplateGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.mall.template.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
