using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 类目属性值（pdd.goods.template.property.value.search）
    /// </summary>
    public class pddGoodsTemplatePropertyValueSearchRequest : PDDRequest<pddGoodsTemplatePropertyValueSearchResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.template.property.value.search";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
