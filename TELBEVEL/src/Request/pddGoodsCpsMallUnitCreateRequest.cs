using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 开通全店推广（pdd.goods.cps.mall.unit.create）
    /// </summary>
    public class pddGoodsCpsMallUnitCreateRequest : PDDRequest<pddGoodsCpsMallUnitCreateResponse>
    {
        public string rate { get; set; }

        public string erp_code { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.cps.mall.unit.create";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("rate", rate);
            parameters.Add("erp_code", erp_code);
        }
    }
}
