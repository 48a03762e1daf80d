using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 店铺推广协议状态（pdd.mall.cps.protocol.status.query）
    /// </summary>
    public class pddMallCpsProtocolStatusQueryRequest : PDDRequest<pddMallCpsProtocolStatusQueryResponse>
    {
        public override string GetApiName()
        {
            return "pdd.mall.cps.protocol.status.query";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
