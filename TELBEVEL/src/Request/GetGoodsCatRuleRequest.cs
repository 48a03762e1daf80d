using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 类目发布规则（pdd.goods.cat.rule.get）
    /// </summary>
    public class GetGoodsCatRuleRequest : PDDRequest<GetGoodsCatRuleResponse>
    {
        /// <summary>
        /// 叶子类目id
        /// </summary>
        public string cat_id { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.cat.rule.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("cat_id", cat_id);
        }
    }
}
