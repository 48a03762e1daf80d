using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 以授权码获取access_token（pdd.pop.auth.token.create）
    /// </summary>
    public class pddPopAuthTokenCreateRequest : PDDRequest<pddPopAuthTokenCreateResponse>
    {
        public string code { get; set; }

        public override string GetApiName()
        {
            return "pdd.pop.auth.token.create";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("code", code);
        }
    }
}
