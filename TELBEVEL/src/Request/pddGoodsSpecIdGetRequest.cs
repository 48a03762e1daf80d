using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 生成商家自定义的规格（pdd.goods.spec.id.get）
    /// </summary>
    public class pddGoodsSpecIdGetRequest : PDDRequest<pddGoodsSpecIdGetResponse>
    {
        public string parent_spec_id { get; set; }

        public string spec_name { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.spec.id.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("parent_spec_id", parent_spec_id);
            parameters.Add("spec_name", spec_name);
        }
    }
}
