using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 店铺信息（pdd.mall.info.get）
    /// </summary>
    public class mallInfoGetRequest : PDDRequest<mallInfoGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.mall.info.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
