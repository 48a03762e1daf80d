using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 修改推广单元佣金（pdd.goods.cps.unit.change）
    /// </summary>
    public class pddGoodsCpsUnitChangeRequest : PDDRequest<pddGoodsCpsUnitChangeResponse>
    {
        public string goods_id { get; set; }

        public string rate { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.cps.unit.change";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("goods_id", goods_id);
            parameters.Add("rate", rate);
        }
    }
}
